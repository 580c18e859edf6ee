/*
 * Warns when a driver's license class is not valid for the license state, as decided by the
 * class's own IsValidForState check.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Document;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
	public class DriverLicenseClassMustBeValidForState : ValidationRuleBase<Driver> 
	{
		public DriverLicenseClassMustBeValidForState(IMetadataProvider<Driver> metadataProvider) : base(metadataProvider)
		{

			
		}
		protected override void ValidateCore(Driver target, ValidationReport report, IDictionary<string, object> context)
		{
			// Either value missing skips the rule; missing values are left to the Required rules.
			if (target.DriverLicenseState == null || target.DriverLicenseClass == null) {
				return;
			}

			if (!target.DriverLicenseClass.IsValidForState(target.DriverLicenseState)) {
				// Uses Warning status, not Error or Required, and names the state by its Name
				// property in the message.
				report.AddRecord(ValidationStatus.Warning)
					.ForRule(this)
					.AddTarget(target, "DriverLicenseClass")
					.Append(string.Format("The driver license class you have entered for {0} is not valid for {1}.", MetadataProvider.GetHumanReadableDescription(target), target.DriverLicenseState.Name));
			}


		}
	}
}
