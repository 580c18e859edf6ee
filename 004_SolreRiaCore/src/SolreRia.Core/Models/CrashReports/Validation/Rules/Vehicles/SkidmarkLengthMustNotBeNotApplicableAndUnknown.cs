/*
 * Reports an error when a vehicle's skidmark length is marked both unknown and not applicable,
 * because the two flags exclude each other.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class SkidmarkLengthMustNotBeNotApplicableAndUnknown : ValidationRuleBase<Vehicle>
    {
        public SkidmarkLengthMustNotBeNotApplicableAndUnknown(IMetadataProvider<Vehicle> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            // Either flag alone passes. The rules that require null lengths under each flag deal
            // with the length values themselves.
            if (target.IsSkidmarkLengthUnknown && target.IsSkidmarkLengthNotApplicable)
            {
                // Both flags are added as targets, so the record points at each of them.
                report.AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.IsSkidmarkLengthUnknown))
                    .AddTarget(target, nameof(target.IsSkidmarkLengthNotApplicable))
                    .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.IsSkidmarkLengthUnknown)} and {nameof(target.IsSkidmarkLengthNotApplicable)} must not both be true.");
            }
        }
    }
}
