/*
 * Reports a Warning when the passenger's IncidentResponder requires a description yet
 * IncidentResponderDescription is null, empty or whitespace, and names the passenger in the
 * message.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.TrainPassengers
{
	public class
		IncidentResponderDescriptionMustNotBeEmptyIfRequired : ValidationRuleBase<TrainPassenger>
	{
		public IncidentResponderDescriptionMustNotBeEmptyIfRequired(
			IMetadataProvider<TrainPassenger> metadataProvider)
			: base(metadataProvider)
		{
		}

		protected override void ValidateCore(TrainPassenger target, ValidationReport report,
			IDictionary<string, object> context)
		{
			// No responder, or one without RequiresDescription, ends the check early; the null
			// return must stay ahead of the flag read.
			if (target.IncidentResponder == null)
				return;

			if (!target.IncidentResponder.RequiresDescription)
				return;

			// Whitespace-only text such as " " is treated as absent and produces the Warning.
			if (string.IsNullOrWhiteSpace(target.IncidentResponderDescription))
			{
				report.AddRecord(ValidationStatus.Warning).ForRule(this)
					.AddTarget(target, "IncidentResponderDescription").Append(
						"You must describe what type of incident responder " +
						MetadataProvider
							.GetHumanReadableDescription(target) + " was.");
			}
		}
	}
}
