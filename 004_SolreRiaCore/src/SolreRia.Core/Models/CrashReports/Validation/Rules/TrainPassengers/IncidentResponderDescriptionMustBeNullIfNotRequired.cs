/*
 * Reports an Error when a train passenger has an IncidentResponderDescription although
 * IncidentResponder is missing or not tagged RequiresDescription; the requiring case is left to
 * the companion Warning rule.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.TrainPassengers
{
	public class
		IncidentResponderDescriptionMustBeNullIfNotRequired : ValidationRuleBase<TrainPassenger>
	{
		public IncidentResponderDescriptionMustBeNullIfNotRequired(
			IMetadataProvider<TrainPassenger> metadataProvider)
			: base(metadataProvider)
		{
		}

		protected override void ValidateCore(TrainPassenger target, ValidationReport report,
			IDictionary<string, object> context)
		{
			// A null responder is grouped with untagged ones; short-circuiting keeps the flag read
			// from running on null.
			if (target.IncidentResponder == null || !target.IncidentResponder.RequiresDescription)
			{
				// Checked against null only, so an empty or whitespace description is still
				// reported as an Error here.
				if (target.IncidentResponderDescription != null)
				{
					report.AddRecord(ValidationStatus.Error).ForRule(this)
						.AddTarget(target, "IncidentResponderDescription").Append(
							$"{MetadataProvider.GetCodeDescription(target)}.IncidentResponderDescription must be null if IncidentResponder does not have the RequiresDescription tag.");
				}
			}
		}
	}
}
