/*
 * Requires every driver to have at least one driver action selected, adding a Required record on
 * DriverActions when the list is empty.
 */
using System;
using System.Collections.Generic;
using ECrash.Core.Models.Document;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
	public class DriverActionsMustNotBeEmpty : ValidationRuleBase<Driver> 
	{
		public DriverActionsMustNotBeEmpty(IMetadataProvider<Driver> metadataProvider) : base(metadataProvider)
		{

			
		}
		protected override void ValidateCore(Driver target, ValidationReport report, IDictionary<string, object> context)
		{
			// Only the count matters, with no license-status precondition; one action of any kind
			// satisfies it.
			if (target.DriverActions.Count == 0) {
				report.AddRecord(ValidationStatus.Required)
					.ForRule(this)
					.AddTarget(target, "DriverActions")
					.Append(String.Format("You must select the actions that {0} performed at the time of the crash.", MetadataProvider.GetHumanReadableDescription(target)));
			}


		}
	}
}
