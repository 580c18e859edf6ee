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
    ///     A description of a vehicle model
    /// </summary>
    public class VehicleModel : ReferenceDataBase
    {
        /// <summary>
        ///     The field containing the name of the make for this model
        /// </summary>
        public const string MakeField = "Make";

        /// <summary>
        ///     Key for storing the NHTSA make code in fields
        /// </summary>
        public const string MakeCodeField = "MakeCode";

        /// <summary>
        ///     Key for storing the FARS code in fields
        /// </summary>
        public const string FarsCodesField = "FarsCodes";

        /// <summary>
        ///     The field containing the NHTSA value id for this model
        /// </summary>
        public const string NhtsaValueIdsField = "NhtsaValueIds";

        /// <summary>
        ///     The field containing the model abbreviations
        /// </summary>
        public const string AbbreviationField = "Abbreviation";

        /// <summary>
        ///     Constructs a new instance
        /// </summary>
        public VehicleModel(int id, RowVersion version)
            : base(id, version)
        {
        }

        /// <summary>
        ///     Gets or sets the vehicle make
        /// </summary>
        [JsonIgnore]
        public string Make
        {
            // The make name stored as text. IsModelOf compares MakeCode instead, so this value
            // plays no part there.
            get => GetFieldValue(MakeField, (string)null);
            set => Fields[MakeField] = value;
        }

        /// <summary>
        ///     Gets or sets the NHTSA make code for this vehicle make
        /// </summary>
        [JsonIgnore]
        public string MakeCode
        {
            // A missing field reads as null.
            get => GetFieldValue(MakeCodeField, (string)null);
            set => Fields[MakeCodeField] = value;
        }

        /// <summary>
        ///     Gets or sets the FARS codes for this model
        /// </summary>
        [JsonIgnore]
        public IEnumerable<string> FarsCodes
        {
            // Stored as a JSON array under "FarsCodes". Null is written as an empty array, so the
            // getter then returns an empty sequence.
            get => GetFieldValues<string>(FarsCodesField);
            set => Fields[FarsCodesField] = JArray.FromObject(value ?? Array.Empty<string>());
        }

        /// <summary>
        ///     True is this vehicle model is a model of the make provided
        /// </summary>
        /// <param name="make">Candidate make</param>
        /// <returns>True if this model corresponds to the make</returns>
        public bool IsModelOf(VehicleMake make)
        {
            // Matches the make's Code against this model's MakeCode, not the make's name or
            // abbreviations.
            return make?.Code == MakeCode;
        }

        /// <summary>
        ///     Gets or sets the list of NHTSA value ids for vehicle decoding.
        /// </summary>
        [JsonIgnore]
        public IEnumerable<string> NhtsaValueIds
        {
            get => GetFieldValues<string>(NhtsaValueIdsField);
            // Null is stored as an empty array, so the getter then returns an empty sequence.
            set => Fields[NhtsaValueIdsField] = JArray.FromObject(value ?? Array.Empty<string>());
        }

        /// <summary>
        ///     Gets or sets the vehicle model abbreviations
        /// </summary>
        [JsonIgnore]
        public IEnumerable<string> Abbreviation
        {
            // Unlike VehicleMake.Abbreviation, read failures are not caught here and propagate.
            get => GetFieldValues<string>(AbbreviationField);
            set => Fields[AbbreviationField] = JArray.FromObject(value ?? Array.Empty<string>());
        }

        /// <summary>
        ///     Determines if a vehicle model matches by name or abbreviation
        /// </summary>
        /// <param name="model">Supplied vehicle model</param>
        /// <returns>True if model name or abbreviation matches the model</returns>
        public bool IsMatchByNameOrAbbreviation(string model)
        {
            // Blank input returns false instead of throwing, unlike VehicleMake.
            if (string.IsNullOrWhiteSpace(model))
                return false;
            // The name is compared ignoring case, with no digit substitution.
            if (Name.Equals(model, StringComparison.InvariantCultureIgnoreCase))
                return true;
            // Every '0' becomes 'O' on both sides before a case-insensitive compare, so "X0"
            // matches abbreviation "xo".
            if (Abbreviation?.Any(x => x.Replace('0', 'O').Equals(model.Replace('0', 'O'), StringComparison.InvariantCultureIgnoreCase)) == true)
                return true;
            return false;
        }

    }
}
