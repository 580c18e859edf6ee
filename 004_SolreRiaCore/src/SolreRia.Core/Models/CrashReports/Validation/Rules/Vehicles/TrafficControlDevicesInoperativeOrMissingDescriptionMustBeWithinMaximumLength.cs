/*
 * Applies the shared maximum-length rule to the description of inoperative or missing traffic
 * control devices. The constructor hands the base class the property name, and GetValue returns
 * the text to measure.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class TrafficControlDevicesInoperativeOrMissingDescriptionMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<Vehicle>
    {
        public TrafficControlDevicesInoperativeOrMissingDescriptionMustBeWithinMaximumLength(IMetadataProvider<Vehicle> metadataProvider)
            : base(metadataProvider, nameof(Vehicle.TrafficControlDevicesInoperativeOrMissingDescription))
        {
        }

        protected override string GetValue(Vehicle target)
        { return target.TrafficControlDevicesInoperativeOrMissingDescription; }
    }
}
