/*
 * Applies InjuryStatusMustNotBeEmptyBase to TrainPassenger records; all checking is inherited,
 * since only the provider is forwarded.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.TrainPassengers
{
	public class InjuryStatusMustNotBeEmpty : InjuryStatusMustNotBeEmptyBase<TrainPassenger>
	{
		public InjuryStatusMustNotBeEmpty(IMetadataProvider<TrainPassenger> metadataProvider)
			: base(metadataProvider)
		{
		}
	}
}
