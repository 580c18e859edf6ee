/*
 * Reuses the People rule that requires an EMS run number when applicable, bound to Driver; the
 * constructor only forwards the metadata provider.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    public class EmsResponseRunNumberMustNotBeEmptyIfApplicable : EmsResponseRunNumberMustNotBeEmptyIfApplicableBase<Driver>
    {
        public EmsResponseRunNumberMustNotBeEmptyIfApplicable(IMetadataProvider<Driver> metadataProvider) : base(metadataProvider)
        {
        }
    }
}
