/*
 * When the driver license status requires license information, a missing license number adds a
 * Required record on DriverLicenseNumber.
 */
using System;
using System.Collections.Generic;
using ECrash.Core.Models.Document;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
	public class DriverLicenseNumberMustNotBeEmptyIfRequired : ValidationRuleBase<Driver> 
	{
		public DriverLicenseNumberMustNotBeEmptyIfRequired(IMetadataProvider<Driver> metadataProvider) : base(metadataProvider)
		{

			
		}
		protected override void ValidateCore(Driver target, ValidationReport report, IDictionary<string, object> context)
		{
			// A null status, or one without the RequiresLicenseInformation flag, skips the rule,
			// so no number is expected.
			if (target.DriverLicenseStatus == null || !target.DriverLicenseStatus.RequiresLicenseInformation) {
				return;
			}

			// Whitespace counts as missing: a number of "   " fails the same as null or an empty
			// string.
			if (string.IsNullOrWhiteSpace(target.DriverLicenseNumber)) {
				report.AddRecord(ValidationStatus.Required)
					.ForRule(this)
					.AddTarget(target, "DriverLicenseNumber")
					.Append(String.Format("You must enter the driver license number for {0}.", MetadataProvider.GetHumanReadableDescription(target)));

			}

		}
	}
}
