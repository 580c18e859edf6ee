/*
 * Applies FirstNameShouldNotBeEmptyIfApplicableBase to TrainPassenger records, forwarding the
 * metadata provider; the subclass adds no checks of its own.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.TrainPassengers
{
	public class FirstNameShouldNotBeEmptyIfApplicable :
		FirstNameShouldNotBeEmptyIfApplicableBase<TrainPassenger>
	{
		public FirstNameShouldNotBeEmptyIfApplicable(
			IMetadataProvider<TrainPassenger> metadataProvider)
			: base(metadataProvider)
		{
		}
	}
}
