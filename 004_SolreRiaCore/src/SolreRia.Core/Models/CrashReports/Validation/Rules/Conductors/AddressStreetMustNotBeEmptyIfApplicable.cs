/*
 * Makes AddressStreetMustNotBeEmptyIfApplicableBase run against Conductor records. Nothing is
 * added except forwarding the metadata provider to the base.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Conductors
{
    public class AddressStreetMustNotBeEmptyIfApplicable
        : AddressStreetMustNotBeEmptyIfApplicableBase<Conductor>
    {
        public AddressStreetMustNotBeEmptyIfApplicable(IMetadataProvider<Conductor> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
