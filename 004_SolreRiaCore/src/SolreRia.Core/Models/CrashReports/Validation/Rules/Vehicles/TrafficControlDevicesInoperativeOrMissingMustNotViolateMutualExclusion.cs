/*
 * Plugs the vehicle's inoperative or missing traffic control devices into the shared
 * mutual-exclusion rule for TrafficControlDeviceType lists. FieldName names the property, and
 * GetList returns the list the base class checks.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports.ReferenceData;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class TrafficControlDevicesInoperativeOrMissingMustNotViolateMutualExclusion : MutualExclusionValidationRuleBase<Vehicle, TrafficControlDeviceType>
    {
        public TrafficControlDevicesInoperativeOrMissingMustNotViolateMutualExclusion(IMetadataProvider<Vehicle> metadataProvider)
            : base(metadataProvider)
        { }

        /// <summary>
        /// nameof keeps this field name in step with the property if the property is renamed.
        /// </summary>
        protected override string FieldName
        { get { return nameof(Vehicle.TrafficControlDevicesInoperativeOrMissing); } }

        protected override IList<TrafficControlDeviceType> GetList(Vehicle target)
        { return target.TrafficControlDevicesInoperativeOrMissing; }
    }
}
