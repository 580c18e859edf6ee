/*
 * Reference-data entry for endorsement compliance. Its one tag, EndorsementsRequired, is shown as
 * AreEndorsementsRequired: a Tags check on read and a SetTagPresence call on write.
 */
namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class EndorsementCompliance : ECrash.Core.Models.ReferenceData.ReferenceDataBase
    {
        #region Tag values

        public const string EndorsementsRequiredTag = "EndorsementsRequired";

        #endregion Tag values

        [Newtonsoft.Json.JsonIgnore]
        public bool AreEndorsementsRequired
        {
            get { return Tags.Contains(EndorsementsRequiredTag); }
            set { SetTagPresence(EndorsementsRequiredTag, value); }
        }

        public EndorsementCompliance(int id, ECrash.Core.RowVersion version)
            : base(id, version)
        { }
    }
}
