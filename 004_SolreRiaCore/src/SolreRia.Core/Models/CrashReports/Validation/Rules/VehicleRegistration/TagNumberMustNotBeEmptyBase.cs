/*
 * Generic rule requiring a license plate number on any type implementing IHasVehicleRegistration.
 * It is excused when the tag is missing or the number is unknown.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.VehicleRegistration
{
    public abstract class TagNumberMustNotBeEmptyBase<T> : ValidationRuleBase<T> where T : IHasVehicleRegistration
    {
        protected TagNumberMustNotBeEmptyBase(IMetadataProvider<T> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(T target, ValidationReport report, IDictionary<string, object> context)
        {
            // All three must hold. A missing tag or an unknown number skips the check, and
            // whitespace-only text such as " " counts as empty, giving a Failure.
            if (!target.IsTagMissing &&
                !target.IsTagNumberUnknown &&
                string.IsNullOrWhiteSpace(target.TagNumber))
            {
                report.AddRecord(ValidationStatus.Failure)
                    .ForRule(this)
                    .AddTarget(target, nameof(IHasVehicleRegistration.TagNumber))
                    .Append($"You must enter the license plate number for {MetadataProvider.GetHumanReadableDescription(target)}.")
                    ;
            }
        }
    }
}
