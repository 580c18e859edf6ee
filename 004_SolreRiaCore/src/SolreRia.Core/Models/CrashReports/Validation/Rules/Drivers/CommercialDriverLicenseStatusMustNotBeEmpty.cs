/*
 * Requires every driver to have a commercial driver license status, adding a Required record on
 * that field when it is null, whatever the license type.
 */
using System;
using System.Collections.Generic;
using ECrash.Core.Models.Document;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
	public class CommercialDriverLicenseStatusMustNotBeEmpty : ValidationRuleBase<Driver> 
	{
		public CommercialDriverLicenseStatusMustNotBeEmpty(IMetadataProvider<Driver> metadataProvider) : base(metadataProvider)
		{

			
		}
		protected override void ValidateCore(Driver target, ValidationReport report, IDictionary<string, object> context)
		{
			// There is no precondition, so drivers without a commercial license must still choose
			// a value, which the not-commercial rule then requires to be Not Applicable.
			if (target.CommercialDriverLicenseStatus == null) {
				report.AddRecord(ValidationStatus.Required)
					.ForRule(this)
					.AddTarget(target, "CommercialDriverLicenseStatus")
					.Append(String.Format("You must enter the status of the commercial driver license for {0}.", MetadataProvider.GetHumanReadableDescription(target)));
			}


		}
	}
}
