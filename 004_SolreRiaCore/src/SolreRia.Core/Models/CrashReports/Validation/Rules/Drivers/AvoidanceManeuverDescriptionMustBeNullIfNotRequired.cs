/*
 * Reports an Error when a driver has an avoidance maneuver description but no maneuver, or has a
 * maneuver that lacks the RequiresDescription flag.
 */
using System;
using System.Collections.Generic;
using ECrash.Core.Models.Document;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
	public class AvoidanceManeuverDescriptionMustBeNullIfNotRequired : ValidationRuleBase<Driver> 
	{
		public AvoidanceManeuverDescriptionMustBeNullIfNotRequired(IMetadataProvider<Driver> metadataProvider) : base(metadataProvider)
		{

			
		}
		protected override void ValidateCore(Driver target, ValidationReport report, IDictionary<string, object> context)
		{
			// The null test comes first, so RequiresDescription is never read on a missing
			// maneuver; a null maneuver counts as not requiring text.
			if (target.AvoidanceManeuver == null || !target.AvoidanceManeuver.RequiresDescription) {
				// Only null passes; an empty or whitespace string still counts as present and is
				// reported.
				if (target.AvoidanceManeuverDescription != null) {
					report.AddRecord(ValidationStatus.Error)
						.ForRule(this)
						.AddTarget(target, "AvoidanceManeuverDescription")
						.Append(String.Format("{0}.{1} must be null if {2} does not have the RequiresDescription tag.", MetadataProvider.GetCodeDescription(target), "AvoidanceManeuverDescription", "AvoidanceManeuver"));
				}
			}


		}
	}
}
