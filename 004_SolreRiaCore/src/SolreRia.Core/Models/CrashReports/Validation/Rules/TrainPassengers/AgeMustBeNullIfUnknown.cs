/*
 * Applies AgeMustBeNullIfUnknownBase to TrainPassenger records, forwarding the metadata provider;
 * nothing is overridden, so behaviour is inherited unchanged.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.TrainPassengers
{
	public class AgeMustBeNullIfUnknown : AgeMustBeNullIfUnknownBase<TrainPassenger>
	{
		public AgeMustBeNullIfUnknown(IMetadataProvider<TrainPassenger> metadataProvider)
			: base(metadataProvider)
		{
		}
	}
}
