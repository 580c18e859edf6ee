/*
 * Specializes EmsResponseRunNumberMustBeNullIfNotApplicableBase for Engineer. The base class holds
 * the logic, and this class supplies the engineer metadata provider.
 */
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Engineers;

public class EmsResponseRunNumberMustBeNullIfNotApplicable : EmsResponseRunNumberMustBeNullIfNotApplicableBase<Engineer>
{
    public EmsResponseRunNumberMustBeNullIfNotApplicable(IMetadataProvider<Engineer> metadataProvider) : base(metadataProvider)
    {
    }
}
