/*
 * Connects the barrier type description to the shared maximum length base rule, giving the base
 * constructor the property name and reading the value through GetValue.
 */
using ECrash.Core.Models.Validation;
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles {
	public class TrafficwayBarrierTypeDescriptionMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<Vehicle> {
		public TrafficwayBarrierTypeDescriptionMustBeWithinMaximumLength(IMetadataProvider<Vehicle> metadataProvider)
			: base(metadataProvider, nameof(Vehicle.TrafficwayBarrierTypeDescription)) {
		}

		/// <summary>
		/// This can be null when no description was entered, as the null-description rule allows.
		/// </summary>
		protected override string GetValue(Vehicle target) {
			return target.TrafficwayBarrierTypeDescription;
		}
	}
}
