/*
 * Records an Error when the report's SchoolBusRelation is null, so that whether a school bus was
 * involved must be answered. VehiclesMustHaveAtLeastOneSchoolBusIfCrashIsDirectlySchoolBusRelated
 * skips its check while this value is null.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.ReferenceData;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules {
    /// <summary>
    /// Validate:
    ///   RC3203 mandatory (DR)
    /// </summary>
    public class SchoolBusRelationMustNotBeEmpty : ValidationRuleBase<CrashReport> {
        /// <summary>Initializes a new instance of the <see cref="SchoolBusRelationMustNotBeEmpty" /> class.</summary>
        /// <param name="metadataProvider">An <see cref="IMetadataProvider{TModel}" /> instance.</param>
        public SchoolBusRelationMustNotBeEmpty(IMetadataProvider<CrashReport> metadataProvider)
            : base(metadataProvider) {
        }

        /// <inheritdoc />
        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context) {
            // Only null counts as missing. Any selected relation, including one meaning no
            // involvement, passes.
            if(target.SchoolBusRelation == null) {
                // The single record targets the SchoolBusRelation property on the report itself.
                report
                    .AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(CrashReport.SchoolBusRelation))
                    .Append("You must indicate whether a school bus was involved in the crash.");
            }
        }
    }
}
