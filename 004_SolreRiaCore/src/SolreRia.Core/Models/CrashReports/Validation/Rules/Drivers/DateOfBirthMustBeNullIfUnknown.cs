/*
 * Binds DateOfBirthMustBeNullIfUnknownBase to Driver; all checking is inherited and the
 * constructor only forwards the metadata provider.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
	public class DateOfBirthMustBeNullIfUnknown : DateOfBirthMustBeNullIfUnknownBase<Driver> 
	{
		public DateOfBirthMustBeNullIfUnknown(IMetadataProvider<Driver> metadataProvider) : base(metadataProvider)
		{

			
		}


	}
}
