/*
 * Declares an empty public class with no members in the Obsalin namespace.
 */
namespace Obsalin
{
    public class RongbayComShowroomAddress
    {
    }
}
