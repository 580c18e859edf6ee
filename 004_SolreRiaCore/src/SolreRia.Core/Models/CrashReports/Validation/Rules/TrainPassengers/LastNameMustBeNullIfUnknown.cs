/*
 * Applies LastNameMustBeNullIfUnknownBase to TrainPassenger; with only a forwarding constructor,
 * every check comes from that base.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.TrainPassengers
{
	public class LastNameMustBeNullIfUnknown : LastNameMustBeNullIfUnknownBase<TrainPassenger>
	{
		public LastNameMustBeNullIfUnknown(IMetadataProvider<TrainPassenger> metadataProvider)
			: base(metadataProvider)
		{
		}
	}
}
