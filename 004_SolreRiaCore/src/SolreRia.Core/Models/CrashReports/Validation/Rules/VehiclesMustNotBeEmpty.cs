/*
 * Records an Error when the report has no vehicles.
 * VehiclesMustHaveAtLeastOneSchoolBusIfCrashIsDirectlySchoolBusRelated exits early on an empty
 * list and relies on this rule for that case.
 */
using System.Collections.Generic;
using System.Linq;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules {
    /// <summary>
    /// Validate:
    ///   R5132 mandatory (DR)
    /// </summary>
    public class VehiclesMustNotBeEmpty : ValidationRuleBase<CrashReport> {
        /// <summary>Initializes a new instance of the <see cref="VehiclesMustNotBeEmpty" /> class.</summary>
        /// <param name="metadataProvider">An <see cref="IMetadataProvider{TModel}" /> instance.</param>
        public VehiclesMustNotBeEmpty(IMetadataProvider<CrashReport> metadataProvider)
            : base(metadataProvider) {
        }

        /// <inheritdoc />
        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context) {
            // Only an empty list fails. The list is read through Count, so this check expects it
            // to be non-null.
            if(target.Vehicles.Count == 0) {
                // The record targets the Vehicles collection on the report as a whole.
                report
                    .AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(CrashReport.Vehicles))
                    .Append("A crash report must have at least one vehicle.");
            }
        }
    }
}
