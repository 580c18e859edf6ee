/*
 * Flags a driver whose license restrictions list is non-empty but has no entry marked as an
 * alcohol interlock device, unless AlcoholInterlockPresence is set and tagged not applicable. The
 * checks run in order and any early return means no record. A failing driver gets one Error record
 * on AlcoholInterlockPresence, built from the metadata provider's code description.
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
	public class AlcoholInterlockPresenceMustBeNotApplicableWhenNoInterlockRestrictionIsPresent : ValidationRuleBase<Driver> 
	{
		public AlcoholInterlockPresenceMustBeNotApplicableWhenNoInterlockRestrictionIsPresent(IMetadataProvider<Driver> metadataProvider) : base(metadataProvider)
		{

			
		}
		protected override void ValidateCore(Driver target, ValidationReport report, IDictionary<string, object> context)
		{
			// An empty restriction list skips the rule, so a driver with no restrictions may leave
			// AlcoholInterlockPresence unset or set to any value.
			if (target.DriverLicenseRestrictions.Count == 0) {
				return;
			}
			// One interlock restriction among several is enough to exempt the driver here.
			if (target.DriverLicenseRestrictions.Any((DriverLicenseRestriction x) => { return x.IsAlcoholInterlockDevice; })) {
				return;
			}

			// A null presence fails too: restrictions [A, B] with neither flagged as interlock and
			// no presence selected reach the error.
			if (target.AlcoholInterlockPresence != null && target.AlcoholInterlockPresence.IsNotApplicable) {
				return;
			}

			report.AddRecord(ValidationStatus.Error)
				.ForRule(this)
				.AddTarget(target, "AlcoholInterlockPresence")
				.Append(String.Format("{0}.{1} must be {2} if no value in {3} contains the {4} tag.", MetadataProvider.GetCodeDescription(target), "AlcoholInterlockPresence", "Not Applicable", "DriverLicenseRestrictions", "AlcoholInterlockDevice"));



		}
	}
}
