/*
 * Applies IncidentResponderMustNotBeEmptyBase to TrainPassenger; the class declares only a
 * constructor forwarding the metadata provider to that base.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.TrainPassengers
{
	public class IncidentResponderMustNotBeEmpty :
		IncidentResponderMustNotBeEmptyBase<TrainPassenger>
	{
		public IncidentResponderMustNotBeEmpty(IMetadataProvider<TrainPassenger> metadataProvider)
			: base(metadataProvider)
		{
		}
	}
}
