/*
 * Applies LastNameMustNotBeEmptyIfApplicableBase to TrainPassenger, forwarding the metadata
 * provider; the class adds no logic of its own.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.TrainPassengers
{
	public class LastNameMustNotBeEmptyIfApplicable :
		LastNameMustNotBeEmptyIfApplicableBase<TrainPassenger>
	{
		public LastNameMustNotBeEmptyIfApplicable(
			IMetadataProvider<TrainPassenger> metadataProvider)
			: base(metadataProvider)
		{
		}
	}
}
