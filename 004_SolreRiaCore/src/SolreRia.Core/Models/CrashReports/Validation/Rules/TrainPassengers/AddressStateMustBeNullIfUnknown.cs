/*
 * Binds AddressStateMustBeNullIfUnknownBase to TrainPassenger; the class declares nothing but a
 * constructor that forwards the metadata provider to that base.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.TrainPassengers
{
	public class AddressStateMustBeNullIfUnknown :
		AddressStateMustBeNullIfUnknownBase<TrainPassenger>
	{
		public AddressStateMustBeNullIfUnknown(
			IMetadataProvider<TrainPassenger> metadataProvider)
			: base(metadataProvider)
		{
		}
	}
}
