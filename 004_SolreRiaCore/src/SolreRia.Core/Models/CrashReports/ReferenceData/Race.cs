/*
 * Race lookup entry holding a regular-expression pattern in Fields and testing input strings
 * against it.
 */
using System.Text.RegularExpressions;

using ECrash.Core;
using ECrash.Core.Models.ReferenceData;
using Newtonsoft.Json;

namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class Race : ReferenceDataBase
    {
        #region Field Keys

        public const string RegexKey = "Regex";

        #endregion Field Keys

        [JsonIgnore]
        public string Regex
        {
            get { return GetFieldValue<string>(RegexKey); }
            set { Fields[RegexKey] = value; }
        }

        public bool IsMatchFor(string race)
        {
            var regex = Regex;
            // The type is fully qualified because the Regex property hides it. A null pattern
            // returns false, an unanchored pattern matches anywhere in the input, and a null input
            // throws.
            return regex != null && System.Text.RegularExpressions.Regex.IsMatch(race, regex);
        }

        public Race(int id, RowVersion version) : base(id, version) { }
    }
}
