/*
 * Specialises the People base rule bounding age between 0 and 200 to NonMotorist; all checking
 * comes from that base, and the constructor only forwards the metadata provider.
 */
using ECrash.Core.Models.ReferenceData;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.NonMotorists
{
    public class AgeMustBeBetween0And200 : AgeMustBeBetween0And200Base<NonMotorist>
    {
        public AgeMustBeBetween0And200(IMetadataProvider<NonMotorist> metadataProvider)

            : base(metadataProvider)

        {
        }
    }
}
