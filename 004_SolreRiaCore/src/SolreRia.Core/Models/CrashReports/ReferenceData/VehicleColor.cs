/*
 * Represents a vehicle color entry with two string fields, NcicCode and TranciteColor, kept in
 * Fields with null fallbacks. IsMatchByNameOrNcicCode checks a free-text color against the entry's
 * Name and then its NcicCode, ignoring case.
 */
using ECrash.Core.Models.ReferenceData;
using Newtonsoft.Json;

using System;

namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class VehicleColor : ReferenceDataBase
    {
        public const string NcicCodeField = "NcicCode";

        public const string TranciteColorField = "TranciteColor";

        public VehicleColor(int id, ECrash.Core.RowVersion version)
            : base(id, version) { }

        [JsonIgnore]
        public string NcicCode
        {
            get
            {
                return GetFieldValue<string>(NcicCodeField, null);
            }

            set
            {
                Fields[NcicCodeField] = value;
            }
        }

        [JsonIgnore]
        public string TranciteColor
        {
            get
            {
                return GetFieldValue<string>(TranciteColorField, null);
            }

            set
            {
                Fields[TranciteColorField] = value;
            }
        }

        /// <summary>
        /// Returns false for null, empty or whitespace-only input. Otherwise it returns true if the
        /// input equals Name or NcicCode under a case-insensitive invariant-culture comparison. The
        /// input is not trimmed: "red" matches a Name of "Red", but " Red" does not.
        /// </summary>
        public bool IsMatchByNameOrNcicCode(string color)
        {
            if (string.IsNullOrWhiteSpace(color))
            {
                return false;
            }

            if (Name.Equals(color, StringComparison.InvariantCultureIgnoreCase))
            {
                return true;
            }

            // The null-conditional call with "?? false" treats a missing NcicCode as no match
            // instead of calling Equals on null.
            if(NcicCode?.Equals(color, StringComparison.InvariantCultureIgnoreCase) ?? false)
            {
                return true;
            }            

            return false;
        }
    }
}
