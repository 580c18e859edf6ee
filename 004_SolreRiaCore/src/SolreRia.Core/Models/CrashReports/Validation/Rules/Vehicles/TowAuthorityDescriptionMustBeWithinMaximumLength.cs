/*
 * Applies the shared maximum-length check to a vehicle's tow authority description. The property
 * name goes to the base class, and GetValue returns the text to measure.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class TowAuthorityDescriptionMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<Vehicle>
    {
        public TowAuthorityDescriptionMustBeWithinMaximumLength(IMetadataProvider<Vehicle> metadataProvider)
            : base(metadataProvider, nameof(Vehicle.TowAuthorityDescription))
        {
        }

        protected override string GetValue(Vehicle target)
        { return target.TowAuthorityDescription; }
    }
}
