/*
 * Applies DateOfBirthMustNotBeBefore1800Base to TrainPassenger; the cutoff and its check sit in
 * the base, while this class forwards the provider.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.TrainPassengers
{
	public class DateOfBirthMustNotBeBefore1800 :
		DateOfBirthMustNotBeBefore1800Base<TrainPassenger>
	{
		public DateOfBirthMustNotBeBefore1800(IMetadataProvider<TrainPassenger> metadataProvider)
			: base(metadataProvider)
		{
		}
	}
}
