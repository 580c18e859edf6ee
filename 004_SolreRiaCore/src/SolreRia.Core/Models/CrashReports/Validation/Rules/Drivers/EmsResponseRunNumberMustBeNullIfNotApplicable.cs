/*
 * Reuses the People rule that the EMS run number must be null when not applicable, bound to Driver
 * through the generic base.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    public class EmsResponseRunNumberMustBeNullIfNotApplicable : EmsResponseRunNumberMustBeNullIfNotApplicableBase<Driver>
    {
        public EmsResponseRunNumberMustBeNullIfNotApplicable(IMetadataProvider<Driver> metadataProvider) : base(metadataProvider)
        {
        }
    }
}
