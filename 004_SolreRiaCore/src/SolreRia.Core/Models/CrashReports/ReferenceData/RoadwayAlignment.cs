/*
 * Roadway-alignment lookup entry with one flag, IsNotOnTrafficway, read from Tags and written
 * through SetTagPresence.
 */
using ECrash.Core;
using ECrash.Core.Models.ReferenceData;
using Newtonsoft.Json;

namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class RoadwayAlignment : ReferenceDataBase
    {
        #region Tags

        /// <summary>
        /// Same text as RoadwayGrade.NotOnTrafficwayTag, declared separately so each class tests
        /// its own Tags.
        /// </summary>
        public const string NotOnTrafficwayTag = "NotOnTrafficway";

        #endregion Tags

        #region JsonIgnored Properties

        [JsonIgnore]
        public bool IsNotOnTrafficway
        {
            get { return Tags.Contains(NotOnTrafficwayTag); }
            set { SetTagPresence(NotOnTrafficwayTag, value); }
        }

        #endregion JsonIgnored Properties

        public RoadwayAlignment(int id, RowVersion version) : base(id, version) { }
    }
}
