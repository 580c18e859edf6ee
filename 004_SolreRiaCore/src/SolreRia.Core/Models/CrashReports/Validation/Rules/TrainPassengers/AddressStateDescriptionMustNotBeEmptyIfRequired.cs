/*
 * Reports a Warning when a train passenger's chosen AddressState has RequiresDescription set but
 * AddressStateDescription is blank; it is the counterpart of the Error rule that forbids a
 * description when none is required.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.TrainPassengers
{
	public class AddressStateDescriptionMustNotBeEmptyIfRequired : ValidationRuleBase<TrainPassenger>
	{
		public AddressStateDescriptionMustNotBeEmptyIfRequired(
			IMetadataProvider<TrainPassenger> metadataProvider)
			: base(metadataProvider)
		{
		}

		protected override void ValidateCore(TrainPassenger target, ValidationReport report,
			IDictionary<string, object> context)
		{
			// With no state chosen nothing is demanded; this return must come first or the next
			// line would dereference null.
			if (target.AddressState == null)
				return;

			if (!target.AddressState.RequiresDescription)
				return;

			// Whitespace counts as missing, so "  " draws this Warning, whose message names the
			// passenger through GetHumanReadableDescription.
			if (string.IsNullOrWhiteSpace(target.AddressStateDescription))
			{
				report.AddRecord(ValidationStatus.Warning).ForRule(this)
					.AddTarget(target, "AddressStateDescription").Append("You must describe the state from the address of " +
					                                                     MetadataProvider
						                                                     .GetHumanReadableDescription(
							                                                     target) + ".");
			}
		}
	}
}
