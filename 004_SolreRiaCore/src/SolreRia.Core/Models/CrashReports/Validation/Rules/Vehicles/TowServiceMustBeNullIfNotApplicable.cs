/*
 * Rejects a tow service name when none should be recorded. Once a name is present, a null tow
 * status, a status without the Yes tag, or the tow service marked unknown each add a fatal-error
 * record.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class TowServiceMustBeNullIfNotApplicable : ValidationRuleBase<Vehicle>
    {
        public TowServiceMustBeNullIfNotApplicable(IMetadataProvider<Vehicle> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            if (target.TowService == null)
            {
                return;
            }
            // ?.IsYes != true folds a null tow status into the not-towed case. For example, a name
            // with IsYes true and the unknown flag set still fails.
            if (target.TowStatus?.IsYes != true || target.IsTowServiceUnknown == true)
            {
                report
                .AddRecord(ValidationStatus.FatalError)
                .ForRule(this)
                .AddTarget(target, nameof(target.TowService))
                .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.TowService)} must be null when {nameof(target.TowStatus)} does not have the Yes tag and/or {nameof(target.IsTowServiceUnknown)} is true.");
            }
        }
    }
}
