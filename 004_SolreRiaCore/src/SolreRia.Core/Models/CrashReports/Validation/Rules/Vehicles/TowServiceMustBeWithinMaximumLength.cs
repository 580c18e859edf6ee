/*
 * Runs the shared maximum-length check on a vehicle's tow service name. The base class gets the
 * property name, and GetValue returns TowService.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class TowServiceMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<Vehicle>
    {
        public TowServiceMustBeWithinMaximumLength(IMetadataProvider<Vehicle> metadataProvider)
            : base(metadataProvider, nameof(Vehicle.TowService))
        {
        }

        protected override string GetValue(Vehicle target)
        { return target.TowService; }
    }
}
