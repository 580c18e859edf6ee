/*
 * Specializes EmsResponseRunNumberMustNotBeEmptyIfApplicableBase for Conductor. The class has no
 * logic of its own beyond passing the metadata provider to the base.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Conductors
{
    public class EmsResponseRunNumberMustNotBeEmptyIfApplicable
        : EmsResponseRunNumberMustNotBeEmptyIfApplicableBase<Conductor>
    {
        public EmsResponseRunNumberMustNotBeEmptyIfApplicable(IMetadataProvider<Conductor> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
