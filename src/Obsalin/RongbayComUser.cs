/*
 * Wraps one RongbayComUserData in a property named data, so the user fields sit one level down.
 */
namespace Obsalin
{
    public class RongbayComUser
    {
        public RongbayComUserData data { get; set; }
    }
}
