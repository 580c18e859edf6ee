/*
 * Applies DateOfBirthMustBeNullIfUnknownBase to TrainPassenger; with only a forwarding constructor
 * declared, all checking is inherited from that base.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.TrainPassengers
{
	public class DateOfBirthMustBeNullIfUnknown :
		DateOfBirthMustBeNullIfUnknownBase<TrainPassenger>
	{
		public DateOfBirthMustBeNullIfUnknown(IMetadataProvider<TrainPassenger> metadataProvider)
			: base(metadataProvider)
		{
		}
	}
}
