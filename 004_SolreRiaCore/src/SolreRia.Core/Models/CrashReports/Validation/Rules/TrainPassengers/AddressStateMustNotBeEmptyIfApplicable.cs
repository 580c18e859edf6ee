/*
 * Binds AddressStateMustNotBeEmptyIfApplicableBase to TrainPassenger, forwarding the metadata
 * provider; no checks are added beyond what the base performs.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.TrainPassengers
{
	public class AddressStateMustNotBeEmptyIfApplicable :
		AddressStateMustNotBeEmptyIfApplicableBase<TrainPassenger>
	{
		public AddressStateMustNotBeEmptyIfApplicable(
			IMetadataProvider<TrainPassenger> metadataProvider)
			: base(metadataProvider)
		{
		}
	}
}
