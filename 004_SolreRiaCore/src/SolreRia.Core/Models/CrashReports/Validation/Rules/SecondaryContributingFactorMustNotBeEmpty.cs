/*
 * Records an Error when SecondaryContributingFactor is null. A null here also keeps the
 * traffic-control and vehicle-condition rules from matching on the secondary factor, because they
 * only look at it when it is non-null.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.ReferenceData;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules {
    /// <summary>
    /// Validate:
    ///   RC201 mandatory (DR)
    /// </summary>
    public class SecondaryContributingFactorMustNotBeEmpty : ValidationRuleBase<CrashReport> {
        /// <summary>Initializes a new instance of the <see cref="SecondaryContributingFactorMustNotBeEmpty" /> class.</summary>
        /// <param name="metadataProvider">An <see cref="IMetadataProvider{TModel}" /> instance.</param>
        public SecondaryContributingFactorMustNotBeEmpty(IMetadataProvider<CrashReport> metadataProvider)
            : base(metadataProvider) {
        }

        /// <inheritdoc />
        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context) {
            // Only null counts as missing. Any selected factor passes this rule.
            if(target.SecondaryContributingFactor == null) {
                // The record targets the SecondaryContributingFactor property of the report, so
                // the message is shown against that field.
                report
                    .AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(CrashReport.SecondaryContributingFactor))
                    .Append("You must select the secondary contributing factor for the crash.");
            }
        }
    }
}
