/*
 * When at least one selected endorsement has the RequiresDescription flag, a null, empty or
 * whitespace description yields a Required record on DriverLicenseEndorsementsDescription.
 */
using System.Collections.Generic;
using System.Linq;
using ECrash.Core.Models.Document;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
	public class DriverLicenseEndorsementsDescriptionMustNotBeEmptyIfRequired : ValidationRuleBase<Driver> 
	{
		

		public DriverLicenseEndorsementsDescriptionMustNotBeEmptyIfRequired(IMetadataProvider<Driver> metadataProvider) : base(metadataProvider)
		{

			
		}

		protected override void ValidateCore(Driver target, ValidationReport report, IDictionary<string, object> context)
		{
			// One flagged endorsement among several is enough to require the text; with none
			// flagged the rule returns.
			if (!target.DriverLicenseEndorsements.Any((DriverLicenseEndorsement x) => { return x.RequiresDescription; }))  {
				return;
			}

			// Whitespace-only text fails here, while the must-be-null rule accepts only null, so
			// flagged endorsements leave blank text no way to pass.
			if (string.IsNullOrWhiteSpace(target.DriverLicenseEndorsementsDescription)) {
				report.AddRecord(ValidationStatus.Required)
					.ForRule(this)
					.AddTarget(target, "DriverLicenseEndorsementsDescription")
					.Append(string.Format("You must describe the endorsements present on {0}'s driver license.", base.MetadataProvider.GetHumanReadableDescription(target)));
			}
			
		}
	}
}
