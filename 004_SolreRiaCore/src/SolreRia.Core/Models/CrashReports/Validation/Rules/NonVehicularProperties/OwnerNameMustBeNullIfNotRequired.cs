/*
 * Flags an owner name as Disallowed on a non-vehicular property when IsOwnerNameUnknown is true,
 * so a name and the unknown marker never stand together. It is the reverse of the rule that
 * requires a name unless unknown.
 */
using System.Collections.Generic;

using ECrash.Core.Models.ReferenceData;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.NonVehicularProperties
{
    public class OwnerNameMustBeNullIfNotRequired : ValidationRuleBase<NonVehicularProperty>
    {
        public OwnerNameMustBeNullIfNotRequired(IMetadataProvider<NonVehicularProperty> metadataProvider)

            : base(metadataProvider)

        {
        }

        protected override void ValidateCore(NonVehicularProperty target, ValidationReport report, IDictionary<string, object> context)
        {
            // Only a null name passes. The test is against null rather than whitespace, so an
            // empty or whitespace name with the unknown flag set is still reported.
            if (target.OwnerName == null) return;
            if (target.IsOwnerNameUnknown)
                report.AddRecord(ValidationStatus.Disallowed)
                    .ForRule(this)
                    .AddTarget(target, nameof(NonVehicularProperty.OwnerName))
                    .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(NonVehicularProperty.OwnerName)} must be null if {nameof(NonVehicularProperty.IsOwnerNameUnknown)} is true.");
        }
    }
}
