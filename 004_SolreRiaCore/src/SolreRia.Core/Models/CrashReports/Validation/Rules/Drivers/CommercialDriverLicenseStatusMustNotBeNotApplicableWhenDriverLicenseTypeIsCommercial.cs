/*
 * Reports an Error when the driver's license type is commercial but the commercial driver license
 * status is tagged not applicable.
 */
using System;
using System.Collections.Generic;
using ECrash.Core.Models.Document;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
	public class CommercialDriverLicenseStatusMustNotBeNotApplicableWhenDriverLicenseTypeIsCommercial : ValidationRuleBase<Driver> 
	{
		public CommercialDriverLicenseStatusMustNotBeNotApplicableWhenDriverLicenseTypeIsCommercial(IMetadataProvider<Driver> metadataProvider) : base(metadataProvider)
		{

			
		}
		protected override void ValidateCore(Driver target, ValidationReport report, IDictionary<string, object> context)
		{
			// A null license type skips the rule, as does any type without the IsCommercial flag.
			if (target.DriverLicenseType == null || !target.DriverLicenseType.IsCommercial) {
				return;
			}

			// Unlike the not-commercial rule, a null status passes here; only a selected Not
			// Applicable value fails.
			if (target.CommercialDriverLicenseStatus != null && target.CommercialDriverLicenseStatus.IsNotApplicable) {
				report.AddRecord(ValidationStatus.Error)
					.ForRule(this)
					.AddTarget(target, "CommercialDriverLicenseStatus")
					.Append(String.Format("{0}.{1} must not have the  {2} when {3} has the {4} tag.", MetadataProvider.GetCodeDescription(target), "CommercialDriverLicenseStatus", "NotApplicable", "DriverLicenseType", "Commercial"));

			}

		}
	}
}
