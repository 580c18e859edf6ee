/*
 * Generic maximum-length rule for the tag number of anything implementing IHasVehicleRegistration.
 * It supplies the field name and the value, and the inherited rule does the length check.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.VehicleRegistration
{
    public abstract class TagNumberMustBeWithinMaximumLengthBase<T> : MaximumLengthValidationRuleBase<T> where T : IHasVehicleRegistration
    {
        protected TagNumberMustBeWithinMaximumLengthBase(IMetadataProvider<T> metadataProvider) : base(metadataProvider, nameof(IHasVehicleRegistration.TagNumber))
        {
        }

        /// <summary>
        /// A null tag number is handed on as is; the base decides how null is treated.
        /// </summary>
        protected override string? GetValue(T target)
        {
            return target.TagNumber;
        }
    }
}
