/*
 * Reference-data entry for crash severity, with Fatal and Injury tags shown as IsFatal and
 * IsInjury. The getters test Tags, and the setters call SetTagPresence.
 */
namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class CrashSeverity : ECrash.Core.Models.ReferenceData.ReferenceDataBase
    {
        #region Tag values

        /// <summary>
        /// The two tags are separate strings, so an entry may carry both, either or neither.
        /// Nothing here ties them together.
        /// </summary>
        public const string FatalTag = "Fatal";
        public const string InjuryTag = "Injury";

        #endregion Tag values

        public CrashSeverity(int id, ECrash.Core.RowVersion version)
            : base(id, version)
        { }


        #region Tags

        [Newtonsoft.Json.JsonIgnore]
        public bool IsFatal
        {
            get { return Tags.Contains(FatalTag); }
            set { SetTagPresence(FatalTag, value); }
        }

        [Newtonsoft.Json.JsonIgnore]
        public bool IsInjury
        {
            get { return Tags.Contains(InjuryTag); }
            set { SetTagPresence(InjuryTag, value); }
        }

        #endregion Tags
    }
}
