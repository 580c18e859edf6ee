/*
 * Roadway-surface-condition lookup entry with one flag, IsDry, read from Tags and written through
 * SetTagPresence.
 */
using ECrash.Core;
using ECrash.Core.Models.ReferenceData;
using Newtonsoft.Json;

namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class RoadwaySurfaceCondition : ReferenceDataBase
    {
        #region Tags

        /// <summary>
        /// Only Dry is exposed; IsDry being false does not by itself name any other surface
        /// condition.
        /// </summary>
        public const string DryTag = "Dry";

        #endregion Tags

        #region JsonIgnored Properties

        [JsonIgnore]
        public bool IsDry
        {
            get { return Tags.Contains(DryTag); }
            set { SetTagPresence(DryTag, value); }
        }

        #endregion JsonIgnored Properties

        public RoadwaySurfaceCondition(int id, RowVersion version) : base(id, version) { }
    }
}
