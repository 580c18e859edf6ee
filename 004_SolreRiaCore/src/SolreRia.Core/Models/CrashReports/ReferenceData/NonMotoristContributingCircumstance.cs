/*
 * Non-motorist contributing-circumstance lookup entry with one flag, IsCyclist, backed by the
 * Cyclist tag: reading tests Tags.Contains and writing calls SetTagPresence.
 */
using ECrash.Core;
using ECrash.Core.Models.ReferenceData;
using Newtonsoft.Json;

namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class NonMotoristContributingCircumstance : ReferenceDataBase
    {
        #region Tags

        /// <summary>
        /// Same text as NonMotoristType.CyclistTag but a separate constant, so each class checks
        /// its own Tags.
        /// </summary>
        public const string CyclistTag = "Cyclist";

        #endregion Tags

        #region JsonIgnored Properties

        [JsonIgnore]
        public bool IsCyclist
        {
            get { return Tags.Contains(CyclistTag); }
            set { SetTagPresence(CyclistTag, value); }
        }

        #endregion JsonIgnored Properties

        public NonMotoristContributingCircumstance(int id, RowVersion version) : base(id, version) { }
    }
}
