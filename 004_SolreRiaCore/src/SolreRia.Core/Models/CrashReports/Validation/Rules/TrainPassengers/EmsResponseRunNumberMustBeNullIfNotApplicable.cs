/*
 * Closes EmsResponseRunNumberMustBeNullIfNotApplicableBase over TrainPassenger; the class declares
 * just a constructor forwarding the metadata provider to that base.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.TrainPassengers
{
	public class
		EmsResponseRunNumberMustBeNullIfNotApplicable : EmsResponseRunNumberMustBeNullIfNotApplicableBase
		<TrainPassenger>
	{
		public EmsResponseRunNumberMustBeNullIfNotApplicable(
			IMetadataProvider<TrainPassenger> metadataProvider)
			: base(metadataProvider)
		{
		}
	}
}
