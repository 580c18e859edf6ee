/*
 * Light-condition lookup entry that exposes three tag strings as boolean properties. Each getter
 * checks whether Tags contains its string and each setter passes the flag to SetTagPresence, so
 * the properties hold no state of their own.
 */
using ECrash.Core;
using ECrash.Core.Models.ReferenceData;
using Newtonsoft.Json;

namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class LightCondition : ReferenceDataBase
    {
        #region Tags

        public const string DaylightTag = "Daylight";
        public const string DarkTag = "Dark";
        public const string DawnDuskTag = "DawnDusk";

        #endregion Tags

        #region JsonIgnored Properties

        /// <summary>
        /// JsonIgnore keeps Json.NET from writing or reading this view; the tag string in Tags
        /// carries the value, and the three flags are independent of one another.
        /// </summary>
        [JsonIgnore]
        public bool IsDaylight
        {
            get { return Tags.Contains(DaylightTag); }
            set { SetTagPresence(DaylightTag, value); }
        }

        [JsonIgnore]
        public bool IsDark
        {
            get { return Tags.Contains(DarkTag); }
            set { SetTagPresence(DarkTag, value); }
        }

        [JsonIgnore]
        public bool IsDawnDusk
        {
            get { return Tags.Contains(DawnDuskTag); }
            set { SetTagPresence(DawnDuskTag, value); }
        }

        #endregion JsonIgnored Properties

        public LightCondition(int id, RowVersion version) : base(id, version) { }
    }
}
