/*
 * Reference-data entry for drug test status, with one TestRefused tag. The TestRefused property
 * tests Tags on read, calls SetTagPresence on write, and is skipped by JSON serialization.
 */
namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class DrugTestStatus : ECrash.Core.Models.ReferenceData.ReferenceDataBase
    {
        #region Tag values

        public const string TestRefusedTag = "TestRefused";

        #endregion Tag values

        public DrugTestStatus(int id, ECrash.Core.RowVersion version)
            : base(id, version)
        { }


        #region Tags

        [Newtonsoft.Json.JsonIgnore]
        public bool TestRefused
        {
            get { return Tags.Contains(TestRefusedTag); }
            set { SetTagPresence(TestRefusedTag, value); }
        }

        #endregion Tags
    }
}
