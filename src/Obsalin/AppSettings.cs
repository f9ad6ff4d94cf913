/*
 * Holds user-editable settings: login credentials, phone format and filter text, a URL filter, a
 * flag for saving only entries with a phone, and paired minimum and maximum intervals for list,
 * next-page and detail steps. The constructor fills in the defaults.
 */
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
        /// Each Min/Max pair bounds one interval, and nothing here checks that Min is at most Max.
        /// </summary>
        public int IntervalListMin { get; set; }

        public int IntervalListMax { get; set; }

        public int IntervalNextPageMin { get; set; }

        public int IntervalNextPageMax { get; set; }

        public int IntervalDetailMin { get; set; }

        public int IntervalDetailMax { get; set; }

        public string FilterUrls { get; set; }

        /// <summary>
        /// Username and Password get no default, so they stay null until set.
        /// </summary>
        public AppSettings()
        {
            // The three string defaults come from Module1.SERT, each called with a literal and a
            // number.
            PhoneFormat = global::Module1.SERT("", 785660498);
            FilterPhoneInitial = global::Module1.SERT("䎫", 1803961245);
            IsSaveOnlyHasPhone = false;
            // All three interval pairs default to 1 and 5.
            IntervalListMin = 1;
            IntervalListMax = 5;
            IntervalNextPageMin = 1;
            IntervalNextPageMax = 5;
            IntervalDetailMin = 1;
            IntervalDetailMax = 5;
            FilterUrls = global::Module1.SERT("❼❿❳✰❰❬✳❺❿❪❿✰❰❻❪❢❽❬❷❪❻❱✰❽❱❳❢❺❱❫❼❲❻❽❲❷❽❵✰❰❻❪❢❸❿❽❻❼❱❱❵✰❰❻❪❢❸❽❹✳❿❮❷✰❻❦❮❱❰❻❿✰❽❱❳❢❹❱❱❹❲❻✳❿❰❿❲❧❪❷❽❭✰❽❱❳❢❹❱❱❹❲❻❿❺❭❻❬❨❷❽❻❭✰❽❱❳❢❹❱❱❹❲❻❭❧❰❺❷❽❿❪❷❱❰✰❽❱❳❢❹❱❱❹❲❻❫❭❻❬❽❱❰❪❻❰❪✰❽❱❳❢❹❭❪❿❪❷❽✰❽❱❳❢❳❹❷❺✰❽❱❳❢❪❷❵❪❱❵✰❽❱❳❢❪❬❿❽❵❷❰❹✰❗❰❭❪❿❹❬❿❳✳❭❪✰❽❱❳❢❩❤❬❵❪✰❽❱❳", 1746216734);
        }
    }
}
