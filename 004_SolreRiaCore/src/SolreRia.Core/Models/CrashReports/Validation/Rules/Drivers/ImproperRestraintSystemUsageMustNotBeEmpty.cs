/*
 * Applies the shared Occupants rule for missing improper restraint system usage to Driver; the
 * constructor only forwards the metadata provider.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.Occupants;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    public class ImproperRestraintSystemUsageMustNotBeEmpty : ImproperRestraintSystemUsageMustNotBeEmptyBase<Driver>
    {
        public ImproperRestraintSystemUsageMustNotBeEmpty(IMetadataProvider<Driver> metadataProvider) : base(metadataProvider)
        {
        }
    }
}
