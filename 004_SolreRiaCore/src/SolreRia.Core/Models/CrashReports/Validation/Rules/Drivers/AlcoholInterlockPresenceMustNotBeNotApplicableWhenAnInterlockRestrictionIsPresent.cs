/*
 * Reports an Error when a driver's AlcoholInterlockPresence is tagged not applicable while at
 * least one license restriction is an alcohol interlock device. This is the reverse of the rule
 * that demands Not Applicable when no interlock restriction exists. Each guard returns early, so a
 * null presence, any applicable value, an empty restriction list, or restrictions without the
 * interlock flag all pass without a record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ECrash.Core.Models.Document;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
	public class AlcoholInterlockPresenceMustNotBeNotApplicableWhenAnInterlockRestrictionIsPresent : ValidationRuleBase<Driver> 
	{
		
		public AlcoholInterlockPresenceMustNotBeNotApplicableWhenAnInterlockRestrictionIsPresent(IMetadataProvider<Driver> metadataProvider) : base(metadataProvider)
		{

			
		}
		protected override void ValidateCore(Driver target, ValidationReport report, IDictionary<string, object> context)
		{
			// Only a chosen Not Applicable value can fail this rule; a null presence is never
			// reported here.
			if (target.AlcoholInterlockPresence == null) {
				return;
			}

			if (!target.AlcoholInterlockPresence.IsNotApplicable) {
				return;
			}

			// An empty list cannot contain an interlock restriction, so it passes before Any is
			// evaluated.
			if (target.DriverLicenseRestrictions.Count == 0) {
				return;
			}

			if (!target.DriverLicenseRestrictions.Any((DriverLicenseRestriction x) => { return x.IsAlcoholInterlockDevice; })) {
				return;
			}

			// Reached only when all four guards fall through, for example presence Not Applicable
			// and restrictions holding one interlock entry among others.
			report.AddRecord(ValidationStatus.Error)
				.ForRule(this)
				.AddTarget(target, "AlcoholInterlockPresence")
				.Append(String.Format("{0}.{1} must not be {2} if any value in {3} contains the {4} tag.", MetadataProvider.GetCodeDescription(target), "AlcoholInterlockPresence", "Not Applicable", "DriverLicenseRestrictions", "AlcoholInterlockDevice"));


		}
	}
}
