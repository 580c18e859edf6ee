/*
 * Applies EmsResponseRunNumberMustBeNullIfNotApplicableBase to Conductor records. All of the
 * checking is in that base class, which gets the metadata provider unchanged.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Conductors
{
    public class EmsResponseRunNumberMustBeNullIfNotApplicable
        : EmsResponseRunNumberMustBeNullIfNotApplicableBase<Conductor>
    {
        public EmsResponseRunNumberMustBeNullIfNotApplicable(IMetadataProvider<Conductor> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
