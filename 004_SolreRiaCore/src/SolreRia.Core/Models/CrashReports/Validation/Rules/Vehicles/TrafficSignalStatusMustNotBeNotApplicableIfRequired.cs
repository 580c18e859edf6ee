/*
 * Rejects a NotApplicable traffic signal status when at least one present traffic control device
 * needs a signal status. This is the converse of the rule that demands NotApplicable when no
 * device needs one.
 */
using System.Collections.Generic;
using System.Linq;
using ECrash.Core.Models.Validation;
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles {
	public class TrafficSignalStatusMustNotBeNotApplicableIfRequired : ValidationRuleBase<Vehicle> {
		public TrafficSignalStatusMustNotBeNotApplicableIfRequired(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider) {
		}

		protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context) {
			// An unselected status returns here; the empty-status rule reports that case.
			if (target.TrafficSignalStatus == null) { return; }

			var notApplicable = target.TrafficSignalStatus?.IsNotApplicable ?? false;
			// Both operands are evaluated every time. The record is added only when some device
			// requires a status and the status is NotApplicable.
			if (target.TrafficControlDevicesPresent.Any(x => x.RequiresTrafficSignalStatus) & notApplicable) {
				report.AddRecord(ValidationStatus.Error)
							.ForRule(this)
							.AddTarget(target, nameof(target.TrafficSignalStatus))
							.Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.TrafficSignalStatus)} must not have the NotApplicable tag if any {nameof(target.TrafficControlDevicesPresent)} value has the RequiresTrafficSignalStatus tag.");				
			}
		}
	}
}
