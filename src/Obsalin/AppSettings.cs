/*
 * Holds mutable configuration: login credentials, a phone prefix and phone filter, a flag, three
 * min/max integer pairs and a URL filter string. The constructor gives every property a default,
 * so a new instance never has null strings. Two of the defaults come from Module1.SERT, called
 * with a literal and an integer when the object is built, rather than from plain string literals.
 */
using Newtonsoft.Json;

namespace Obsalin
{
    public class AppSettings
    {
        public string PhoneFormat { get; set; }
        public string FilterPhoneInitial { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }

        public bool IsSaveOnlyHasPhone { get; set; }

        /// <summary>
        /// Each Min/Max pair is stored independently, and nothing here checks that Min does not
        /// exceed Max.
        /// </summary>
        public int IntervalListMin { get; set; }
        public int IntervalListMax { get; set; }

        public int IntervalNextPageMin { get; set; }
        public int IntervalNextPageMax { get; set; }

        public int IntervalDetailMin { get; set; }
        public int IntervalDetailMax { get; set; }

        public string FilterUrls { get; set; }

        public AppSettings()
        {
            this.Username = "";
            this.Password = "";

            this.PhoneFormat = "+639";
            this.FilterPhoneInitial = global::Module1.SERT("ᬼ᬴ᬺ᬴ᬸ᬴ᬷ᬴ᬶ", 1774066447);
            this.IsSaveOnlyHasPhone = false;

            // All three pairs start at 1 and 5.
            this.IntervalListMin = 1;
            this.IntervalListMax = 5;

            this.IntervalNextPageMin = 1;
            this.IntervalNextPageMax = 5;

            this.IntervalDetailMin = 1;
            this.IntervalDetailMax = 5;

            this.FilterUrls = global::Module1.SERT("ࢀࢃ࢏࣌ࢌ\u0890࣏ࢆࢃ\u0896ࢃ࣌ࢌࢇ\u0896࢞ࢁ\u0890ࢋ\u0896ࢇࢍ࣌ࢁࢍ࢏࢞ࢆࢍࢗࢀࢎࢇࢁࢎࢋࢁࢉ࣌ࢌࢇ\u0896࢞ࢄࢃࢁࢇࢀࢍࢍࢉ࣌ࢌࢇ\u0896࢞ࢄࢁࢅ࣏ࢃ\u0892ࢋ࣌ࢇ࢚\u0892ࢍࢌࢇࢃ࣌ࢁࢍ࢏࢞ࢅࢍࢍࢅࢎࢇ࣏ࢃࢌࢃࢎ࢛\u0896ࢋࢁ\u0891࣌ࢁࢍ࢏࢞ࢅࢍࢍࢅࢎࢇࢃࢆ\u0891ࢇ\u0890\u0894ࢋࢁࢇ\u0891࣌ࢁࢍ࢏࢞ࢅࢍࢍࢅࢎࢇ\u0891࢛ࢌࢆࢋࢁࢃ\u0896ࢋࢍࢌ࣌ࢁࢍ࢏࢞ࢅࢍࢍࢅࢎࢇࢗ\u0891ࢇ\u0890ࢁࢍࢌ\u0896ࢇࢌ\u0896࣌ࢁࢍ࢏࢞ࢅ\u0891\u0896ࢃ\u0896ࢋࢁ࣌ࢁࢍ࢏࢞࢏ࢅࢋࢆ࣌ࢁࢍ࢏࢞\u0896ࢋࢉ\u0896ࢍࢉ࣌ࢁࢍ࢏࢞\u0896\u0890ࢃࢁࢉࢋࢌࢅ࣌ࢰࢍࢌࢅࢀࢃ࢛ࢡࢍ࢏࣏\u0891\u0896࣌ࢁࢍ࢏࢞\u0895࢘\u0890ࢉ\u0896࣌ࢁࢍ࢏", 2000357602);
        }
    }
}
