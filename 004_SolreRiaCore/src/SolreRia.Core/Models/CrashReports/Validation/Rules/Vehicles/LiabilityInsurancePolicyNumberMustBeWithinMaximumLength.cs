/*
 * Applies the shared maximum-length check to a vehicle's liability policy number by passing that
 * property's name to the base constructor and its value through GetValue.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class LiabilityInsurancePolicyNumberMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<Vehicle>
    {
        public LiabilityInsurancePolicyNumberMustBeWithinMaximumLength(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider, nameof(Vehicle.LiabilityInsurancePolicyNumber))
        {
        }

        /// <summary>
        /// Returns the raw value, which may be null.
        /// </summary>
        protected override string GetValue(Vehicle target)
        {
            return target.LiabilityInsurancePolicyNumber;
        }
    }
}
