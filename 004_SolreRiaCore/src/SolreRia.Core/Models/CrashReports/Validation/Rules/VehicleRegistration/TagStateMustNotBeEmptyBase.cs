/*
 * Generic rule requiring the license plate's issuing state for any IHasVehicleRegistration type.
 * The check is skipped when the tag is missing or its state is marked unknown.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.VehicleRegistration
{
    public abstract class TagStateMustNotBeEmptyBase<T> : ValidationRuleBase<T> where T : IHasVehicleRegistration
    {
        protected TagStateMustNotBeEmptyBase(IMetadataProvider<T> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(T target, ValidationReport report, IDictionary<string, object> context)
        {
            // Only null counts as empty here. A missing tag or an unknown state excuses the field,
            // so both flags off with no state is the only failing case.
            if (!target.IsTagMissing &&
                !target.IsTagStateUnknown &&
                target.TagState == null)
            {
                report.AddRecord(ValidationStatus.Failure)
                    .ForRule(this)
                    .AddTarget(target, nameof(IHasVehicleRegistration.TagState))
                    .Append($"You must select the state that issued the license plate for {MetadataProvider.GetHumanReadableDescription(target)}.")
                    ;
            }
        }
    }
}
