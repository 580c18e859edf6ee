/*
 * Non-motorist-location lookup entry with one flag, IsIntersection, read from Tags and written
 * through SetTagPresence.
 */
using ECrash.Core;
using ECrash.Core.Models.ReferenceData;
using Newtonsoft.Json;

namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class NonMotoristLocation : ReferenceDataBase
    {
        #region Tags

        /// <summary>
        /// Only this tag is surfaced as a property; any other tag strings stored on the entry stay
        /// reachable only through Tags.
        /// </summary>
        public const string IntersectionTag = "Intersection";

        #endregion Tags

        #region JsonIgnored Properties

        [JsonIgnore]
        public bool IsIntersection
        {
            get { return Tags.Contains(IntersectionTag); }
            set { SetTagPresence(IntersectionTag, value); }
        }

        #endregion JsonIgnored Properties

        public NonMotoristLocation(int id, RowVersion version) : base(id, version) { }
    }
}
