/*
 * Reports an Error when a train passenger carries an AddressStateDescription although no
 * AddressState is chosen or the chosen state lacks RequiresDescription; its partner rule covers
 * the opposite case.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.TrainPassengers
{
	public class AddressStateDescriptionMustBeNullIfNotRequired : ValidationRuleBase<TrainPassenger>
	{
		public AddressStateDescriptionMustBeNullIfNotRequired(
			IMetadataProvider<TrainPassenger> metadataProvider)
			: base(metadataProvider)
		{
		}

		protected override void ValidateCore(TrainPassenger target, ValidationReport report,
			IDictionary<string, object> context)
		{
			// A null AddressState counts like one without the tag, and the test is != null, so
			// even "" is flagged here.
			if (target.AddressState == null || !target.AddressState.RequiresDescription)
			{
				if (target.AddressStateDescription != null)
				{
					report.AddRecord(ValidationStatus.Error).ForRule(this)
						.AddTarget(target, "AddressStateDescription").Append(
							$"{MetadataProvider.GetCodeDescription(target)}.AddressStateDescription must be null if AddressState does not have the RequiresDescription tag.");
				}
			}
		}
	}
}
