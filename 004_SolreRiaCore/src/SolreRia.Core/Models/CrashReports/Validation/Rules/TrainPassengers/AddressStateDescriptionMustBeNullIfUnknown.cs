/*
 * Applies AddressStateDescriptionMustBeNullIfUnknownBase to TrainPassenger; the class only
 * forwards the metadata provider, so all of its checking is inherited unchanged.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.TrainPassengers
{
	public class AddressStateDescriptionMustBeNullIfUnknown :
		AddressStateDescriptionMustBeNullIfUnknownBase<TrainPassenger>
	{
		public AddressStateDescriptionMustBeNullIfUnknown(
			IMetadataProvider<TrainPassenger> metadataProvider)
			: base(metadataProvider)
		{
		}
	}
}
