/*
 * Generic rule for IHasVehicleRegistration types that reports an Error when the VIN is marked
 * unknown yet text is present. The message is built from code-level names.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.VehicleRegistration
{
    public abstract class VinMustBeEmptyWhenUnknownBase<T> : ValidationRuleBase<T> where T : IHasVehicleRegistration
    {
        protected VinMustBeEmptyWhenUnknownBase(IMetadataProvider<T> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(T target, ValidationReport report, IDictionary<string, object> context)
        {
            // Whitespace is treated as absent, so an unknown VIN with " " passes even though the
            // message speaks of null; "1ABC" with the flag set is reported.
            if (target.IsVinUnknown && !string.IsNullOrWhiteSpace(target.Vin))
            {
                report.AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(IHasVehicleRegistration.Vin))
                    .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(IHasVehicleRegistration.Vin)} must be null when {nameof(IHasVehicleRegistration)}.{nameof(IHasVehicleRegistration.IsVinUnknown)} is true.");
            }
        }
    }
}
