using Newtonsoft.Json;
using ECrash.Core;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    /// <summary>
    ///     Whether a particular type of crash is FMCSA-reportable based on VIN
    /// </summary>
    public class VehicleFmcsaReportabilityRule : ReferenceDataBase
    {
        /// <summary>
        ///     A key for the VIN specification field
        /// </summary>
        public const string VinRegexKey = "VinRegex";

        /// <summary>
        ///     A key for the reportability field
        /// </summary>
        public const string ReportabilityKey = "Reportability";

        /// <summary>
        ///     Constructs a new instance
        /// </summary>
        public VehicleFmcsaReportabilityRule(int id, RowVersion version)
            : base(id, version)
        {
        }

        /// <summary>
        ///     Regex matching VIN identifiers for vehicles to which this rule applies
        /// </summary>
        [JsonIgnore]
        public string VinRegex
        {
            // A missing field reads as null. The pattern is stored as given and is not checked as
            // a valid regex when set.
            get => GetFieldValue(VinRegexKey, (string)null);
            set => Fields[VinRegexKey] = value;
        }

        /// <summary>
        ///     Gets or sets whether crashes of vehicles matching this rule are reportable
        /// </summary>
        [JsonIgnore]
        public VehicleFmcsaReportability Reportability
        {
            // An absent or unparsable value falls back to NotReportable instead of throwing. The
            // parse is case-sensitive and also accepts numeric strings.
            get => System.Enum.TryParse(GetFieldValue(ReportabilityKey, (string)null),
                out VehicleFmcsaReportability reportability)
                ? reportability
                : VehicleFmcsaReportability.NotReportable;
            // Stored as the member name, so renaming an enum member makes stored rules read back
            // as NotReportable.
            set => Fields[ReportabilityKey] = value.ToString();
        }
    }
}
