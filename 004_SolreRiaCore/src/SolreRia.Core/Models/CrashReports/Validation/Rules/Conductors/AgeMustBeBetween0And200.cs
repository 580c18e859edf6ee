/*
 * Binds AgeMustBeBetween0And200Base to Conductor records. Its only code is a constructor that
 * passes the metadata provider to the base class.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Conductors
{
    public class AgeMustBeBetween0And200
        : AgeMustBeBetween0And200Base<Conductor>
    {
        public AgeMustBeBetween0And200(IMetadataProvider<Conductor> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
