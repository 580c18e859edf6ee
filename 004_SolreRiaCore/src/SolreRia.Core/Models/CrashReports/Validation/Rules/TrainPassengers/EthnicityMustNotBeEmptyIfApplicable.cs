/*
 * Applies EthnicityMustNotBeEmptyBase to TrainPassenger under this class's name, forwarding the
 * metadata provider; no members are added or overridden.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.TrainPassengers
{
	public class EthnicityMustNotBeEmptyIfApplicable :
		EthnicityMustNotBeEmptyBase<TrainPassenger>
	{
		public EthnicityMustNotBeEmptyIfApplicable(
			IMetadataProvider<TrainPassenger> metadataProvider)
			: base(metadataProvider)
		{
		}
	}
}
