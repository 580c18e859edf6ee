/*
 * Reports an Error when a driver license endorsements description is set although no selected
 * endorsement has the RequiresDescription flag.
 */
using System.Collections.Generic;
using System.Linq;
using ECrash.Core.Models.Document;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
	public class DriverLicenseEndorsementsDescriptionMustBeNullIfNotRequired : ValidationRuleBase<Driver> 
	{
		

		public DriverLicenseEndorsementsDescriptionMustBeNullIfNotRequired(IMetadataProvider<Driver> metadataProvider) : base(metadataProvider)
		{

			
		}



		protected override void ValidateCore(Driver target, ValidationReport report, IDictionary<string, object> context)
		{
			
			// Any is false for an empty list, so a driver with no endorsements must also leave the
			// description null.
			if (!target.DriverLicenseEndorsements.Any((DriverLicenseEndorsement x) => { return x.RequiresDescription; })) {
				// Any non-null value fails, including an empty string; the string array is passed
				// as Format's params object array for placeholders {0} to {2}.
				if (target.DriverLicenseEndorsementsDescription != null) {
					report.AddRecord(ValidationStatus.Error)
						.ForRule(this)
						.AddTarget(target, "DriverLicenseEndorsementsDescription")
						.Append(string.Format("{0}.{1} must be null if {2} does not have the RequiresDescription tag.", new[] { base.MetadataProvider.GetCodeDescription(target), "DriverLicenseEndorsementsDescription", "DriverLicenseEndorsements" }));
				}
			}
		}
	}
}
