/*
 * Reports a Warning when the passenger's MedicalFacilityReceivingPatient requires a description
 * but MedicalFacilityReceivingPatientDescription is null, empty or whitespace, naming the
 * passenger through GetHumanReadableDescription.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.TrainPassengers
{
	public class
		MedicalFacilityReceivingPatientDescriptionMustNotBeEmptyIfRequired : ValidationRuleBase
		<TrainPassenger>
	{
		public MedicalFacilityReceivingPatientDescriptionMustNotBeEmptyIfRequired(
			IMetadataProvider<TrainPassenger> metadataProvider)
			: base(metadataProvider)
		{
		}

		protected override void ValidateCore(TrainPassenger target, ValidationReport report,
			IDictionary<string, object> context)
		{
			// Without a receiving facility no description is expected; this guard must precede the
			// flag read below.
			if (target.MedicalFacilityReceivingPatient == null)
				return;

			if (!target.MedicalFacilityReceivingPatient.RequiresDescription)
				return;

			// A facility with RequiresDescription set and a description of "  " reaches this
			// branch and warns, because whitespace counts as missing.
			if (string.IsNullOrWhiteSpace(target.MedicalFacilityReceivingPatientDescription))
			{
				report.AddRecord(ValidationStatus.Warning).ForRule(this).AddTarget(target,
						"MedicalFacilityReceivingPatientDescription")
					.Append("You must describe the medical facility that first received " +
					        MetadataProvider.GetHumanReadableDescription(target) + ".");
			}
		}
	}
}
