/*
 * Checks the length of a vehicle's model description through the shared maximum-length base, which
 * is given the property name and reads the value from GetValue.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class ModelDescriptionMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<Vehicle>
    {
        public ModelDescriptionMustBeWithinMaximumLength(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider, nameof(Vehicle.ModelDescription))
        {
        }

        /// <summary>
        /// Returns the raw value; the base class decides how a null value is treated.
        /// </summary>
        protected override string GetValue(Vehicle target)
        {
            return target.ModelDescription;
        }
    }
}
