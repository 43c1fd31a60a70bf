/*
 * Holds the interface texts as one shared object, made on first use through
 * BaseConfig<CT>.Current. FrmRongbayCom reads its captions in TranslateForm and its counter words
 * in ShowData, so a changed property shows in those windows at their next refresh.
 */
using Sunny.UI;

namespace Obsalin
{
    /// <summary>The texts the windows show.</summary>
    public class CT : BaseConfig<CT>
    {
        public string Options { get; set; } = "Options";
        public string Filters { get; set; } = "Filters";
        public string Login { get; set; } = "Login";
        public string Username { get; set; } = "Username";
        public string Password { get; set; } = "Password";
        public string IsSaveOnlyHasPhone { get; set; } = "Save only ads with a phone";
        public string Interval { get; set; } = "Interval";
        public string GetList { get; set; } = "Get list";
        public string NextPage { get; set; } = "Next page";
        public string GetDetail { get; set; } = "Get detail";
        public string Seconds { get; set; } = "seconds";
        public string FilterBlockedUrls { get; set; } = "Blocked URLs";
        public string ResetDefault { get; set; } = "Reset default";
        public string PhoneInitial { get; set; } = "Phone initial";
        public string Category { get; set; } = "Category URL";
        public string TargetLimit { get; set; } = "Target";
        /// <summary>
        /// Captions the IsDebug checkbox, which in FrmRongbayCom switches the random waits between
        /// requests on; while it is unchecked, Delay returns at once.
        /// </summary>
        public string IsDebug { get; set; } = "Delay per action";
        public string Start { get; set; } = "Start";
        public string Stop { get; set; } = "Stop";
        /// <summary>
        /// Inserted, Updated and Ignored prefix the three counters in ShowData, giving for example
        /// "Inserted: 5  Updated: 0  Ignored: 1".
        /// </summary>
        public string Inserted { get; set; } = "Inserted";
        public string Updated { get; set; } = "Updated";
        public string Ignored { get; set; } = "Ignored";
    }
}
