/*
 * When the driver license status requires license information, a null license class adds a
 * Required record on DriverLicenseClass.
 */
using System;
using System.Collections.Generic;
using ECrash.Core.Models.Document;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
	public class DriverLicenseClassMustNotBeEmptyIfRequired : ValidationRuleBase<Driver> 
	{
		public DriverLicenseClassMustNotBeEmptyIfRequired(IMetadataProvider<Driver> metadataProvider) : base(metadataProvider)
		{

			
		}
		protected override void ValidateCore(Driver target, ValidationReport report, IDictionary<string, object> context)
		{
			// A null status, or one without the RequiresLicenseInformation flag, means license
			// details are not expected, so nothing is checked.
			if (target.DriverLicenseStatus == null || !target.DriverLicenseStatus.RequiresLicenseInformation) {
				return;
			}

			// Only null fails; whether the chosen class fits the state is checked by
			// DriverLicenseClassMustBeValidForState.
			if (target.DriverLicenseClass == null) {
				report.AddRecord(ValidationStatus.Required)
					.ForRule(this)
					.AddTarget(target, "DriverLicenseClass")
					.Append(String.Format("You must enter the driver license class for {0}.", MetadataProvider.GetHumanReadableDescription(target)));

			}

		}
	}
}
