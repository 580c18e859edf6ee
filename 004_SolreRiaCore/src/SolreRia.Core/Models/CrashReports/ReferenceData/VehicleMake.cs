using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ECrash.Core;
using System.Collections.Generic;
using System.Linq;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    /// <summary>
    ///     A description of a vehicle make.
    /// </summary>
    public class VehicleMake : ReferenceDataBase
    {
        /// <summary>
        /// The abbreviation field
        /// </summary>
        public const string AbbreviationField = "Abbreviation";

        /// <summary>
        ///     Key for storing FARS code in fields
        /// </summary>
        public const string FarsCodesField = "FarsCode";

        /// <summary>
        ///     Key for storing NHTSA value ids in fields
        /// </summary>
        public const string NhtsaValueIdsField = "NhtsaValueIds";

        /// <summary>
        ///     Constructs a new instance
        /// </summary>
        public VehicleMake(int id, RowVersion version)
            : base(id, version)
        {
        }

        /// <summary>
        ///     Gets or sets the abbreviation value
        /// </summary>
        [JsonIgnore]
        public IEnumerable<string> Abbreviation
        {
            get
            {
                try
                {
                    // May fail if old (invalid) format, but is recoverable by setter.
                    return GetFieldValues<string>(AbbreviationField);
                }
                catch (InvalidOperationException)
                {
                    // Only InvalidOperationException is swallowed; any other exception from the
                    // read still propagates.
                    return Array.Empty<string>();
                }
            }
            // Null is stored as an empty JSON array, so the getter then returns an empty sequence.
            set => Fields[AbbreviationField] = JArray.FromObject(value ?? Array.Empty<string>());
        }

        /// <summary>
        ///     Gets or sets the FARS code for this vehicle make
        /// </summary>
        [JsonIgnore]
        public string FarsCode
        {
            // Holds a single string under the key "FarsCode", whereas VehicleModel stores an array
            // under "FarsCodes".
            get => GetFieldValue(FarsCodesField, (string)null);
            set => Fields[FarsCodesField] = value;
        }

        /// <summary>
        ///     Gets or sets the list of important values for vehicle decoding.
        /// </summary>
        [JsonIgnore]
        public IEnumerable<string> NhtsaValueIds
        {
            // Unlike Abbreviation, read failures are not caught here.
            get => GetFieldValues<string>(NhtsaValueIdsField);
            set => Fields[NhtsaValueIdsField] = JArray.FromObject(value ?? Array.Empty<string>());
        }

        /// <summary>
        ///     Determines if a vehicle make matches by name or abbreviation
        /// </summary>
        /// <param name="make">Supplied vehicle make</param>
        /// <returns>True if make name or abbreviation matches the model</returns>
        public bool IsMatchByNameOrAbbreviation(string make)
        {
            // Null, empty or whitespace input throws, whereas
            // VehicleModel.IsMatchByNameOrAbbreviation returns false.
            if (string.IsNullOrWhiteSpace(make))
                throw new ArgumentNullException();
            // The name is compared ignoring case, with no digit substitution.
            if (Name.Equals(make, StringComparison.InvariantCultureIgnoreCase))
                return true;
            // Both sides turn every '0' into 'O' before a case-insensitive compare, so input "A0"
            // matches abbreviation "ao".
            if (Abbreviation?.Any(x => x.Replace('0', 'O').Equals(make.Replace('0', 'O'), StringComparison.InvariantCultureIgnoreCase)) == true)
                return true;
            return false;
        }
    }
}
