/*
 * Closes EmsResponseRunNumberMustNotBeEmptyIfApplicableBase over TrainPassenger; with only a
 * forwarding constructor, every check this rule makes comes from the base.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.TrainPassengers
{
	public class
		EmsResponseRunNumberMustNotBeEmptyIfApplicable : EmsResponseRunNumberMustNotBeEmptyIfApplicableBase
		<TrainPassenger>
	{
		public EmsResponseRunNumberMustNotBeEmptyIfApplicable(
			IMetadataProvider<TrainPassenger> metadataProvider)
			: base(metadataProvider)
		{
		}
	}
}
