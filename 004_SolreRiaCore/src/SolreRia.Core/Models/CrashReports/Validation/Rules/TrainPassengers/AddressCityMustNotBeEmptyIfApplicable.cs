/*
 * Applies AddressCityMustNotBeEmptyIfApplicableBase to TrainPassenger records, passing the
 * metadata provider straight through; the subclass adds no checks of its own.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.TrainPassengers
{
	public class AddressCityMustNotBeEmptyIfApplicable :
		AddressCityMustNotBeEmptyIfApplicableBase<TrainPassenger>
	{
		public AddressCityMustNotBeEmptyIfApplicable(IMetadataProvider<TrainPassenger> metadataProvider)
			: base(metadataProvider)
		{
		}
	}
}
