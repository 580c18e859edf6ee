/*
 * When the commercial driver license status has the RequiresDescription flag, a missing
 * description adds a Required record on CommercialDriverLicenseStatusDescription.
 */
using System;
using System.Collections.Generic;
using ECrash.Core.Models.Document;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
	public class CommercialDriverLicenseStatusDescriptionMustNotBeEmptyIfRequired : ValidationRuleBase<Driver> 
	{
		public CommercialDriverLicenseStatusDescriptionMustNotBeEmptyIfRequired(IMetadataProvider<Driver> metadataProvider) : base(metadataProvider)
		{

			
		}
		protected override void ValidateCore(Driver target, ValidationReport report, IDictionary<string, object> context)
		{
			// A null status is reported separately by CommercialDriverLicenseStatusMustNotBeEmpty,
			// so it is skipped here.
			if (target.CommercialDriverLicenseStatus == null) {
				return;
			}
			if (!target.CommercialDriverLicenseStatus.RequiresDescription) {
				return;
			}

			// Whitespace-only text fails; the opposite rule accepts only null, so a status needing
			// text leaves no blank value that passes both.
			if (string.IsNullOrWhiteSpace(target.CommercialDriverLicenseStatusDescription)) {
				report.AddRecord(ValidationStatus.Required)
					.ForRule(this)
					.AddTarget(target, "CommercialDriverLicenseStatusDescription")
					.Append(String.Format("You must describe the status of the commercial driver license of {0}.", MetadataProvider.GetHumanReadableDescription(target)));
			}


		}
	}
}
