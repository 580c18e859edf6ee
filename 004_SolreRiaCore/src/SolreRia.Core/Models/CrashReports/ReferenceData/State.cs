/*
 * Represents a state reference entry and declares three country names as category constants. No
 * property in this class reads them.
 */
using ECrash.Core.Models.ReferenceData;
using Newtonsoft.Json;


namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class State : ReferenceDataBase
    {
        public const string UnitedStatesCategory = "United States of America";

        public const string CanadaCategory = "Canada";

        public const string MexicoCategory = "Mexico";


        public State(int id, ECrash.Core.RowVersion version)
            : base(id, version)
        { }
    }
}
