/*
 * Reference-data entry for a distraction action, with a single Inattentive tag. IsInattentive
 * tests Tags for the tag, and its setter passes the tag and the value to SetTagPresence.
 */
namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class DistractionAction : ECrash.Core.Models.ReferenceData.ReferenceDataBase
    {
        #region Tag values

        public const string InattentiveTag = "Inattentive";

        #endregion Tag values

        public DistractionAction(int id, ECrash.Core.RowVersion version)
            : base(id, version)
        { }


        #region Tags

        [Newtonsoft.Json.JsonIgnore]
        public bool IsInattentive
        {
            get { return Tags.Contains(InattentiveTag); }
            set { SetTagPresence(InattentiveTag, value); }
        }

        #endregion Tags
    }
}
