/*
 * Binds DateOfBirthMustNotBeBefore1800Base to Driver; the checking logic is inherited and the
 * constructor only forwards the metadata provider.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
	public class DateOfBirthMustNotBeBefore1800 : DateOfBirthMustNotBeBefore1800Base<Driver> 
	{
		public DateOfBirthMustNotBeBefore1800(IMetadataProvider<Driver> metadataProvider) : base(metadataProvider)
		{

			
		}


	}
}
