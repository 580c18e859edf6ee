/*
 * Connects the vehicle's present traffic control device list to the shared mutual exclusion base
 * rule. It supplies the field name used for reporting and an accessor that returns the list to
 * check.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Validation;
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles {
	public class TrafficControlDevicesPresentMustNotViolateMutualExclusion : MutualExclusionValidationRuleBase<Vehicle, TrafficControlDeviceType> {
		public TrafficControlDevicesPresentMustNotViolateMutualExclusion(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider) { }

		/// <summary>
		/// nameof keeps this string in step with the property if the property is renamed.
		/// </summary>
		protected override string FieldName => nameof(Vehicle.TrafficControlDevicesPresent);

		/// <summary>
		/// Hands back the vehicle's own list instance rather than a copy.
		/// </summary>
		protected override IList<TrafficControlDeviceType> GetList(Vehicle target) {
			return target.TrafficControlDevicesPresent;
		}
	}
}
