/*
 * Requires at least one license endorsement when the driver license status requires license
 * information, adding a Required record on DriverLicenseEndorsements otherwise.
 */
using System;
using System.Collections.Generic;
using ECrash.Core.Models.Document;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
	public class DriverLicenseEndorsementsMustNotBeEmpty : ValidationRuleBase<Driver>
	{
		public DriverLicenseEndorsementsMustNotBeEmpty(IMetadataProvider<Driver> metadataProvider) : base(metadataProvider)
		{
		}
		protected override void ValidateCore(Driver target, ValidationReport report, IDictionary<string, object> context)
		{
			// A null status, or one without RequiresLicenseInformation, skips the rule, so
			// unlicensed drivers may leave endorsements empty.
			if (target.DriverLicenseStatus == null || !target.DriverLicenseStatus.RequiresLicenseInformation) {
				return;
			}

			// Only an empty list fails; which endorsements are chosen is left to the
			// mutual-exclusion and description rules.
			if (target.DriverLicenseEndorsements.Count == 0) {
				report.AddRecord(ValidationStatus.Required)
					.ForRule(this)
					.AddTarget(target, "DriverLicenseEndorsements")
					.Append(String.Format("You must enter the endorsements present on the driver license of {0}.", MetadataProvider.GetHumanReadableDescription(target)));
			}
		}
	}
}
