/*
 * Applies the shared AddressCityMustBeNullIfUnknownBase rule to TrainPassenger; only the metadata
 * provider is forwarded, so every check comes from that base.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.TrainPassengers
{
	public class AddressCityMustBeNullIfUnknown : AddressCityMustBeNullIfUnknownBase<TrainPassenger>
	{
		public AddressCityMustBeNullIfUnknown(IMetadataProvider<TrainPassenger> metadataProvider)
			: base(metadataProvider)
		{
		}
	}
}
