/*
 * Binds DateOfBirthMustNotBeAfterTheCrashDateBase to Driver; the checking logic is inherited and
 * the constructor only forwards the metadata provider.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
	public class DateOfBirthMustNotBeAfterTheCrashDate : DateOfBirthMustNotBeAfterTheCrashDateBase<Driver> 
	{
		public DateOfBirthMustNotBeAfterTheCrashDate(IMetadataProvider<Driver> metadataProvider) : base(metadataProvider)
		{

			
		}


	}
}
