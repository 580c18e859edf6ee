/*
 * Requires AlcoholInterlockPresence to be set on a driver, adding a Required record on that field
 * when it is null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ECrash.Core.Models.Document;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
	public class AlcoholInterlockPresenceMustNotBeEmpty : ValidationRuleBase<Driver> 
	{
		private static readonly Version IgnoreDriverLicenseStatusAfterVersion = new Version(1, 6, 0 ,0);

		public AlcoholInterlockPresenceMustNotBeEmpty(IMetadataProvider<Driver> metadataProvider) : base(metadataProvider)
		{

			
		}
		protected override void ValidateCore(Driver target, ValidationReport report, IDictionary<string, object> context)
		{
			if (target.Root.LastUpdatedWithVersion < IgnoreDriverLicenseStatusAfterVersion) {
				if (target.DriverLicenseStatus == null || !target.DriverLicenseStatus.RequiresLicenseInformation) {
					return;
				}
			}

			if (target.AlcoholInterlockPresence == null) {
				report.AddRecord(ValidationStatus.Required)
					.ForRule(this)
					.AddTarget(target, "AlcoholInterlockPresence")
					.Append(String.Format("You must indicate whether or not an alcohol interlock was present for {0}.", MetadataProvider.GetHumanReadableDescription(target)));
			}


		}
	}
}
