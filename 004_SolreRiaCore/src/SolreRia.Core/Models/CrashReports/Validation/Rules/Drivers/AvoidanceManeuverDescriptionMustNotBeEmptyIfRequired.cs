/*
 * When the selected avoidance maneuver has the RequiresDescription flag, a missing description
 * yields a Required record on AvoidanceManeuverDescription; a null maneuver or one that needs no
 * text is skipped.
 */
using System;
using System.Collections.Generic;
using ECrash.Core.Models.Document;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
	public class AvoidanceManeuverDescriptionMustNotBeEmptyIfRequired : ValidationRuleBase<Driver> 
	{
		public AvoidanceManeuverDescriptionMustNotBeEmptyIfRequired(IMetadataProvider<Driver> metadataProvider) : base(metadataProvider)
		{

			
		}
		protected override void ValidateCore(Driver target, ValidationReport report, IDictionary<string, object> context)
		{
			// A missing maneuver is not reported here; AvoidanceManeuverMustNotBeEmpty adds the
			// record for that case.
			if (target.AvoidanceManeuver == null) {
				return;
			}
			if (!target.AvoidanceManeuver.RequiresDescription) {
				return;
			}

			// Whitespace-only text, such as three spaces, fails the same as null or an empty
			// string.
			if (string.IsNullOrWhiteSpace(target.AvoidanceManeuverDescription)) {
				report.AddRecord(ValidationStatus.Required)
					.ForRule(this)
					.AddTarget(target, "AvoidanceManeuverDescription")
					.Append(String.Format("You must describe the avoidance maneuver that {0} performed at the time of the crash.", MetadataProvider.GetHumanReadableDescription(target)));
			}


		}
	}
}
