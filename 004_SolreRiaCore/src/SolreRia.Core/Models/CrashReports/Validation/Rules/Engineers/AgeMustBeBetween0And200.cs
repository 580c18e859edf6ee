/*
 * Specializes AgeMustBeBetween0And200Base for Engineer. The range logic is inherited, and the
 * constructor only forwards the metadata provider.
 */
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Engineers;

public class AgeMustBeBetween0And200 : AgeMustBeBetween0And200Base<Engineer>
{
    public AgeMustBeBetween0And200(IMetadataProvider<Engineer> metadataProvider) : base(metadataProvider)
    {
    }
}
