/*
 * Applies DateOfBirthMustNotBeAfterTheCrashDateBase to TrainPassenger; the date comparison is done
 * by that base, this class only supplies the provider.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.TrainPassengers
{
	public class DateOfBirthMustNotBeAfterTheCrashDate :
		DateOfBirthMustNotBeAfterTheCrashDateBase<TrainPassenger>
	{
		public DateOfBirthMustNotBeAfterTheCrashDate(
			IMetadataProvider<TrainPassenger> metadataProvider)
			: base(metadataProvider)
		{
		}
	}
}
