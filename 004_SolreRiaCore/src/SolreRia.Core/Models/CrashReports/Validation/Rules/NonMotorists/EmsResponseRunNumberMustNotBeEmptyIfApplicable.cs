/*
 * Applies EmsResponseRunNumberMustNotBeEmptyIfApplicableBase from the People namespace to
 * NonMotorist. The constructor forwards the metadata provider, and nothing is overridden.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.NonMotorists
{
    public class EmsResponseRunNumberMustNotBeEmptyIfApplicable : EmsResponseRunNumberMustNotBeEmptyIfApplicableBase<NonMotorist>
    {
        public EmsResponseRunNumberMustNotBeEmptyIfApplicable(IMetadataProvider<NonMotorist> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
