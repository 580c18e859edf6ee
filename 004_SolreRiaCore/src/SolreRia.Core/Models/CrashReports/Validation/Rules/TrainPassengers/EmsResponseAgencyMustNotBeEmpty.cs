/*
 * Applies EmsResponseAgencyMustNotBeEmptyBase to TrainPassenger; the class only forwards the
 * metadata provider, so all checks are inherited from that base.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.TrainPassengers
{
	public class EmsResponseAgencyMustNotBeEmpty :
		EmsResponseAgencyMustNotBeEmptyBase<TrainPassenger>
	{
		public EmsResponseAgencyMustNotBeEmpty(IMetadataProvider<TrainPassenger> metadataProvider)
			: base(metadataProvider)
		{
		}
	}
}
