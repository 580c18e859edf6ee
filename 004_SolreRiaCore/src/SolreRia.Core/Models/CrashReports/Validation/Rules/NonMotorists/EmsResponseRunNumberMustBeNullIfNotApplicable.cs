/*
 * Applies EmsResponseRunNumberMustBeNullIfNotApplicableBase from the People namespace to
 * NonMotorist. It adds no logic beyond forwarding the metadata provider to its base.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.NonMotorists
{
    public class EmsResponseRunNumberMustBeNullIfNotApplicable : EmsResponseRunNumberMustBeNullIfNotApplicableBase<NonMotorist>
    {
        public EmsResponseRunNumberMustBeNullIfNotApplicable(IMetadataProvider<NonMotorist> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
