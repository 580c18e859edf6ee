/*
 * Closes AddressPostalCodeMustNotBeEmptyIfApplicableBase over TrainPassenger; with only a
 * forwarding constructor declared, every check it performs is inherited from that base.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.TrainPassengers
{
	public class AddressPostalCodeMustNotBeEmptyIfApplicable :
		AddressPostalCodeMustNotBeEmptyIfApplicableBase<TrainPassenger>
	{
		public AddressPostalCodeMustNotBeEmptyIfApplicable(
			IMetadataProvider<TrainPassenger> metadataProvider)
			: base(metadataProvider)
		{
		}
	}
}
