/*
 * Binds AddressStreetMustBeNullIfUnknownBase to TrainPassenger; only the metadata provider is
 * passed on, so every check comes from that base.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.TrainPassengers
{
	public class AddressStreetMustBeNullIfUnknown :
		AddressStreetMustBeNullIfUnknownBase<TrainPassenger>
	{
		public AddressStreetMustBeNullIfUnknown(IMetadataProvider<TrainPassenger> metadataProvider)
			: base(metadataProvider)
		{
		}
	}
}
