/*
 * Applies AgeMustBeBetween0And200Base to TrainPassenger; the range and its check live in that
 * base, this class only forwards the provider.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.TrainPassengers
{
	public class AgeMustBeBetween0And200 : AgeMustBeBetween0And200Base<TrainPassenger>
	{
		public AgeMustBeBetween0And200(IMetadataProvider<TrainPassenger> metadataProvider)
			: base(metadataProvider)
		{
		}
	}
}
