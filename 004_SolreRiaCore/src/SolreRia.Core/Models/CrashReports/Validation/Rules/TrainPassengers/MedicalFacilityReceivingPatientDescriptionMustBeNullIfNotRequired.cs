/*
 * Reports an Error when a train passenger has a MedicalFacilityReceivingPatientDescription while
 * MedicalFacilityReceivingPatient is null or lacks RequiresDescription; the message is built from
 * the provider's code description plus the field name.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.TrainPassengers
{
	public class
		MedicalFacilityReceivingPatientDescriptionMustBeNullIfNotRequired : ValidationRuleBase
		<TrainPassenger>
	{
		public MedicalFacilityReceivingPatientDescriptionMustBeNullIfNotRequired(
			IMetadataProvider<TrainPassenger> metadataProvider)
			: base(metadataProvider)
		{
		}

		protected override void ValidateCore(TrainPassenger target, ValidationReport report,
			IDictionary<string, object> context)
		{
			// Short-circuit evaluation reads RequiresDescription only when a facility is set, so a
			// null facility takes the same branch as an untagged one.
			if (target.MedicalFacilityReceivingPatient == null ||
			    !target.MedicalFacilityReceivingPatient.RequiresDescription)
			{
				// Any non-null value fails, including "" and whitespace, which the companion
				// Warning rule would consider empty.
				if (target.MedicalFacilityReceivingPatientDescription != null)
				{
					report.AddRecord(ValidationStatus.Error).ForRule(this).AddTarget(target,
							"MedicalFacilityReceivingPatientDescription")
						.Append($"{MetadataProvider.GetCodeDescription(target)}" +
						        ".MedicalFacilityReceivingPatientDescription must be null if MedicalFacilityReceivingPatient does not have the RequiresDescription tag.");
				}
			}
		}
	}
}
