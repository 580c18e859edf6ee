/*
 * Applies FirstNameMustBeNullIfUnknownBase to TrainPassenger; only the metadata provider is
 * forwarded, so behaviour is entirely the base's.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.TrainPassengers
{
	public class FirstNameMustBeNullIfUnknown : FirstNameMustBeNullIfUnknownBase<TrainPassenger>
	{
		public FirstNameMustBeNullIfUnknown(IMetadataProvider<TrainPassenger> metadataProvider)
			: base(metadataProvider)
		{
		}
	}
}
