namespace Obsalin
{
    /// <summary>An ad still to process: its id, title, url and the seller's user id.</summary>
    public class LeadTarget
    {
        public string AdId { get; set; }
        public string Title { get; set; }
        public string Url { get; set; }
        public string UserId { get; set; }
    }
}
