/*
 * Binds AddressStreetMustNotBeEmptyIfApplicableBase to TrainPassenger, forwarding the metadata
 * provider; the subclass contributes no validation logic of its own.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.TrainPassengers
{
	public class AddressStreetMustNotBeEmptyIfApplicable :
		AddressStreetMustNotBeEmptyIfApplicableBase<TrainPassenger>
	{
		public AddressStreetMustNotBeEmptyIfApplicable(
			IMetadataProvider<TrainPassenger> metadataProvider)
			: base(metadataProvider)
		{
		}
	}
}
