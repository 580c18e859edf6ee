/*
 * Applies AgeMustNotBeEmptyIfApplicableBase to TrainPassenger records; the class declares only a
 * constructor passing the metadata provider to that base.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.TrainPassengers
{
	public class AgeMustNotBeEmptyIfApplicable : AgeMustNotBeEmptyIfApplicableBase<TrainPassenger>
	{
		public AgeMustNotBeEmptyIfApplicable(IMetadataProvider<TrainPassenger> metadataProvider)
			: base(metadataProvider)
		{
		}
	}
}
