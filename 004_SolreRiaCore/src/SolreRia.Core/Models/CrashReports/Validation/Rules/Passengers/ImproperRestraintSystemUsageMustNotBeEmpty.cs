/*
 * Applies the Occupants rule on empty improper restraint usage to Passenger. It forwards only the
 * Passenger metadata provider.
 */
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Passengers
{
    public class ImproperRestraintSystemUsageMustNotBeEmpty : Occupants.ImproperRestraintSystemUsageMustNotBeEmptyBase<Passenger>
    {
        public ImproperRestraintSystemUsageMustNotBeEmpty(IMetadataProvider<Passenger> metadataProvider) : base(metadataProvider)
        {
        }
    }
}
