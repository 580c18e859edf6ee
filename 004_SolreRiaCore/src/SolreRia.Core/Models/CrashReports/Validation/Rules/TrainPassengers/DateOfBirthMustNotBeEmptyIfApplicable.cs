/*
 * Applies DateOfBirthMustNotBeEmptyIfApplicableBase to TrainPassenger records; only the metadata
 * provider is forwarded, so the base decides every outcome.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.TrainPassengers
{
	public class DateOfBirthMustNotBeEmptyIfApplicable :
		DateOfBirthMustNotBeEmptyIfApplicableBase<TrainPassenger>
	{
		public DateOfBirthMustNotBeEmptyIfApplicable(
			IMetadataProvider<TrainPassenger> metadataProvider)
			: base(metadataProvider)
		{
		}
	}
}
