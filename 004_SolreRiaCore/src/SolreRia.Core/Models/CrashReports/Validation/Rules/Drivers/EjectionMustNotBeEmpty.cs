/*
 * Applies the shared Occupants ejection-must-not-be-empty rule to Driver, passing the metadata
 * provider through; the base does the checking.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.Occupants;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    public class EjectionMustNotBeEmpty : EjectionMustNotBeEmptyBase<Driver>
    {
        public EjectionMustNotBeEmpty(IMetadataProvider<Driver> metadataProvider) : base(metadataProvider)
        {
        }
    }
}
