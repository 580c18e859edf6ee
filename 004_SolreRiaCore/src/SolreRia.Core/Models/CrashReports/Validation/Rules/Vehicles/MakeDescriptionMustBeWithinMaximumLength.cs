/*
 * Applies the shared maximum-length check to a vehicle's make description, naming the property for
 * the base class and returning its value from GetValue.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class MakeDescriptionMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<Vehicle>
    {
        public MakeDescriptionMustBeWithinMaximumLength(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider, nameof(Vehicle.MakeDescription))
        {
        }

        /// <summary>
        /// Returns the raw value, which may be null.
        /// </summary>
        protected override string GetValue(Vehicle target)
        {
            return target.MakeDescription;
        }
    }
}
