/*
 * Requires CommercialDriverLicenseStatus to carry the not-applicable flag whenever the driver's
 * license type is known and not commercial, adding an Error on that status field otherwise.
 */
using System;
using System.Collections.Generic;
using ECrash.Core.Models.Document;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
	public class CommercialDriverLicenseStatusMustBeNotApplicableWhenIsDriverLicenseTypeIsNotCommercial : ValidationRuleBase<Driver> 
	{
		public CommercialDriverLicenseStatusMustBeNotApplicableWhenIsDriverLicenseTypeIsNotCommercial(IMetadataProvider<Driver> metadataProvider) : base(metadataProvider)
		{

			
		}
		protected override void ValidateCore(Driver target, ValidationReport report, IDictionary<string, object> context)
		{
			// A null license type and a commercial one both skip the rule; the commercial case is
			// handled by the rule that forbids Not Applicable.
			if (target.DriverLicenseType == null || target.DriverLicenseType.IsCommercial) {
				return;
			}

			// A null status fails too, so a non-commercial license with no status gets this Error
			// alongside the Required record from CommercialDriverLicenseStatusMustNotBeEmpty.
			if (target.CommercialDriverLicenseStatus == null || !target.CommercialDriverLicenseStatus.IsNotApplicable) {
				report.AddRecord(ValidationStatus.Error)
					.ForRule(this)
					.AddTarget(target, "CommercialDriverLicenseStatus")
					.Append(String.Format("{0}.{1} must have the {2} tag when {3} does not have the {4} tag.", MetadataProvider.GetCodeDescription(target), "CommercialDriverLicenseStatus", "NotApplicable", "DriverLicenseType", "Commercial"));

			}

		}
	}
}
