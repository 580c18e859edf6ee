/*
 * Reference-data entry for a hazardous material class, with one tag, DescribeInNarrative. A
 * same-named flag tests Tags on read and calls SetTagPresence on write.
 */
namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class HazardousMaterialClass : ECrash.Core.Models.ReferenceData.ReferenceDataBase
    {
        #region Tag values

        public const string DescribeInNarrativeTag = "DescribeInNarrative";

        #endregion Tag values

        public HazardousMaterialClass(int id, ECrash.Core.RowVersion version)
            : base(id, version)
        { }


        #region Tags

        [Newtonsoft.Json.JsonIgnore]
        public bool DescribeInNarrative
        {
            get { return Tags.Contains(DescribeInNarrativeTag); }
            set { SetTagPresence(DescribeInNarrativeTag, value); }
        }

        #endregion Tags
    }
}
