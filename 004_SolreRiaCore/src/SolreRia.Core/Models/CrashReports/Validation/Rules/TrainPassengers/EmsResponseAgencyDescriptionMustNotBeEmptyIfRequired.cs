/*
 * Reports a Warning when the passenger's EmsResponseAgency has RequiresDescription set but
 * EmsResponseAgencyDescription is null, empty or whitespace, naming the passenger in readable
 * form.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.TrainPassengers
{
	public class
		EmsResponseAgencyDescriptionMustNotBeEmptyIfRequired : ValidationRuleBase<TrainPassenger>
	{
		public EmsResponseAgencyDescriptionMustNotBeEmptyIfRequired(
			IMetadataProvider<TrainPassenger> metadataProvider)
			: base(metadataProvider)
		{
		}

		protected override void ValidateCore(TrainPassenger target, ValidationReport report,
			IDictionary<string, object> context)
		{
			// Two early returns: no agency or an untagged one means no description is needed; the
			// null test must precede the flag read.
			if (target.EmsResponseAgency == null)
				return;

			if (!target.EmsResponseAgency.RequiresDescription)
				return;

			// For example "\t" counts as blank here and warns, while the matching Error rule would
			// still see it as non-null.
			if (string.IsNullOrWhiteSpace(target.EmsResponseAgencyDescription))
			{
				report.AddRecord(ValidationStatus.Warning).ForRule(this)
					.AddTarget(target, "EmsResponseAgencyDescription").Append(
						"You must describe the EMS agency that transported " +
						MetadataProvider
							.GetHumanReadableDescription(target) +
						" to a medical facility.");
			}
		}
	}
}
