/*
 * Reports an Error when a train passenger has an EmsResponseAgencyDescription but either no
 * EmsResponseAgency or one whose RequiresDescription flag is off; the message uses the provider's
 * code description.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.TrainPassengers
{
	public class
		EmsResponseAgencyDescriptionMustBeNullIfNotRequired : ValidationRuleBase<TrainPassenger>
	{
		public EmsResponseAgencyDescriptionMustBeNullIfNotRequired(
			IMetadataProvider<TrainPassenger> metadataProvider)
			: base(metadataProvider)
		{
		}

		protected override void ValidateCore(TrainPassenger target, ValidationReport report,
			IDictionary<string, object> context)
		{
			// The || short-circuits, so RequiresDescription is only read when an agency exists,
			// and a null agency follows the same path as an untagged one.
			if (target.EmsResponseAgency == null || !target.EmsResponseAgency.RequiresDescription)
			{
				if (target.EmsResponseAgencyDescription != null)
				{
					report.AddRecord(ValidationStatus.Error).ForRule(this)
						.AddTarget(target, "EmsResponseAgencyDescription").Append(
							$"{MetadataProvider.GetCodeDescription(target)}.EmsResponseAgencyDescription must be null if EmsResponseAgency does not have the RequiresDescription tag.");
				}
			}
		}
	}
}
