/*
 * Closes AddressPostalCodeMustBeNullIfUnknownBase over TrainPassenger; the class declares only a
 * constructor forwarding the metadata provider, so its behaviour is the base's.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.TrainPassengers
{
	public class AddressPostalCodeMustBeNullIfUnknown :
		AddressPostalCodeMustBeNullIfUnknownBase<TrainPassenger>
	{
		public AddressPostalCodeMustBeNullIfUnknown(
			IMetadataProvider<TrainPassenger> metadataProvider)
			: base(metadataProvider)
		{
		}
	}
}
