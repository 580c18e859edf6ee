/*
 * Requires every driver to have an avoidance maneuver selected, with no precondition such as
 * license status.
 */
using System;
using System.Collections.Generic;
using ECrash.Core.Models.Document;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
	public class AvoidanceManeuverMustNotBeEmpty : ValidationRuleBase<Driver> 
	{
		public AvoidanceManeuverMustNotBeEmpty(IMetadataProvider<Driver> metadataProvider) : base(metadataProvider)
		{

			
		}
		protected override void ValidateCore(Driver target, ValidationReport report, IDictionary<string, object> context)
		{
			// Only null fails; any selected value passes, and the description rules then decide
			// whether text is also needed.
			if (target.AvoidanceManeuver == null) {
				report.AddRecord(ValidationStatus.Required)
					.ForRule(this)
					.AddTarget(target, "AvoidanceManeuver")
					.Append(String.Format("You must select the avoidance maneuver that {0} performed at the time of the crash, if any.", MetadataProvider.GetHumanReadableDescription(target)));
			}


		}
	}
}
