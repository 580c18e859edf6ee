/*
 * Runs the shared maximum-length check on the description of present traffic control devices. The
 * base class gets the property name, and GetValue supplies the text it measures.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class TrafficControlDevicesPresentDescriptionMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<Vehicle>
    {
        public TrafficControlDevicesPresentDescriptionMustBeWithinMaximumLength(IMetadataProvider<Vehicle> metadataProvider)
            : base(metadataProvider, nameof(Vehicle.TrafficControlDevicesPresentDescription))
        {
        }

        protected override string GetValue(Vehicle target)
        { return target.TrafficControlDevicesPresentDescription; }
    }
}
