/*
 * Reports an Error when a commercial driver license status description is present although the
 * status is null or lacks the RequiresDescription flag.
 */
using System;
using System.Collections.Generic;
using ECrash.Core.Models.Document;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
	public class CommercialDriverLicenseStatusDescriptionMustBeNullIfNotRequired : ValidationRuleBase<Driver> 
	{
		public CommercialDriverLicenseStatusDescriptionMustBeNullIfNotRequired(IMetadataProvider<Driver> metadataProvider) : base(metadataProvider)
		{

			
		}
		protected override void ValidateCore(Driver target, ValidationReport report, IDictionary<string, object> context)
		{
			// The null test short-circuits before RequiresDescription is read, so a missing status
			// is treated as not requiring a description.
			if (target.CommercialDriverLicenseStatus == null || !target.CommercialDriverLicenseStatus.RequiresDescription) {
				// Only null passes; an empty or whitespace-only description is still reported,
				// unlike the Required rule, which treats whitespace as missing.
				if (target.CommercialDriverLicenseStatusDescription != null) {
					report.AddRecord(ValidationStatus.Error)
						.ForRule(this)
						.AddTarget(target, "CommercialDriverLicenseStatusDescription")
						.Append(String.Format("{0}.{1} must be null if {2} does not have the RequiresDescription tag.", MetadataProvider.GetCodeDescription(target), "CommercialDriverLicenseStatusDescription", "CommercialDriverLicenseStatus"));
				}
			}


		}
	}
}
