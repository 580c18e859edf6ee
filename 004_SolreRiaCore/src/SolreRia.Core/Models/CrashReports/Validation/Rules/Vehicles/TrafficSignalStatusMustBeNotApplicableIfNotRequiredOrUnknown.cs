/*
 * Requires the traffic signal status to carry the NotApplicable flag when no present traffic
 * control device asks for a signal status and none is Unknown. An empty device list also counts as
 * needing NotApplicable. A missing status counts as not NotApplicable, so it produces an Error
 * instead of being skipped.
 */
using System.Collections.Generic;
using System.Linq;
using ECrash.Core.Models.Validation;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles {
	public class TrafficSignalStatusMustBeNotApplicableIfNotRequiredOrUnknown : ValidationRuleBase<Vehicle> {
		public TrafficSignalStatusMustBeNotApplicableIfNotRequiredOrUnknown(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider) {
		}

		protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context) {
			// A null status becomes false here, which makes the rule fail rather than skip when no
			// status is selected.
			var notApplicable = target.TrafficSignalStatus?.IsNotApplicable ?? false;
			var requiresTrafficSignalStatus = target.TrafficControlDevicesPresent.Any(x => x.RequiresTrafficSignalStatus);
			var unknown = target.TrafficControlDevicesPresent.Any(x => x.IsUnknown);

			// Example: a list holding one No entry and a null status give false, false and false,
			// so an Error is added. An Unknown entry anywhere in the list suppresses the Error.
			if (!requiresTrafficSignalStatus && !unknown && !notApplicable) {
				report.AddRecord(ValidationStatus.Error)
							.ForRule(this)
							.AddTarget(target, nameof(target.TrafficSignalStatus))
							.Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.TrafficSignalStatus)} must have the NotApplicable tag if no {nameof(target.TrafficControlDevicesPresent)} value has the RequiresTrafficSignalStatus tag or the Unknown tag.");
			}
		}
	}
}
