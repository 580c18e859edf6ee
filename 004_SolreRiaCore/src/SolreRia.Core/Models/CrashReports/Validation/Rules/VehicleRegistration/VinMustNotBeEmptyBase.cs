/*
 * Generic rule requiring a VIN on IHasVehicleRegistration types. The check is skipped when the VIN
 * is marked unknown, and also when the tag is missing.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.VehicleRegistration
{
    public abstract class VinMustNotBeEmptyBase<T> : ValidationRuleBase<T> where T : IHasVehicleRegistration
    {
        protected VinMustNotBeEmptyBase(IMetadataProvider<T> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(T target, ValidationReport report, IDictionary<string, object> context)
        {
            // IsTagMissing excuses the VIN just as it excuses the tag number and state. With both
            // flags off, null, empty and whitespace-only VINs all give a Failure.
            if (!target.IsTagMissing &&
                !target.IsVinUnknown &&
                string.IsNullOrWhiteSpace(target.Vin))
            {
                report.AddRecord(ValidationStatus.Failure)
                    .ForRule(this)
                    .AddTarget(target, nameof(IHasVehicleRegistration.Vin))
                    .Append($"You must enter the VIN of {MetadataProvider.GetHumanReadableDescription(target)}.")
                    ;
            }
        }
    }
}
