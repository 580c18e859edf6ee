/*
 * Records an Error when TrafficwayCharacteristics is null. The two property-ownership rules skip
 * their checks while this value is null, so this rule is what reports the missing field.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.ReferenceData;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules {
    /// <summary>
    /// Validate:
    ///   RC3001 mandatory (DR)
    /// </summary>
    public class TrafficwayCharacteristicsMustNotBeEmpty : ValidationRuleBase<CrashReport> {
        /// <summary>Initializes a new instance of the <see cref="TrafficwayCharacteristicsMustNotBeEmpty" /> class.</summary>
        /// <param name="metadataProvider">An <see cref="IMetadataProvider{TModel}" /> instance.</param>
        public TrafficwayCharacteristicsMustNotBeEmpty(IMetadataProvider<CrashReport> metadataProvider)
            : base(metadataProvider) {
        }

        /// <inheritdoc />
        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context) {
            // Only null counts as missing. Both trafficway and non-trafficway selections pass.
            if(target.TrafficwayCharacteristics == null) {
                // The record targets the TrafficwayCharacteristics property of the report.
                report
                    .AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(CrashReport.TrafficwayCharacteristics))
                    .Append("You must select the trafficway characteristics at the location of the crash.");
            }
        }
    }
}
