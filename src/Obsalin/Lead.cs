namespace Obsalin
{
    /// <summary>An ad kept as a lead: its id, title and url, and the seller's name and phone.</summary>
    public class Lead
    {
        public string AdId { get; set; }
        public string Title { get; set; }
        public string Url { get; set; }
        public string Name { get; set; }
        public string Phone { get; set; }
    }
}
