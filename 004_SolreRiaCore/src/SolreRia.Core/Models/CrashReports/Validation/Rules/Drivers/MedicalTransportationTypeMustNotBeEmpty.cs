/*
 * Applies the shared person rule requiring a medical transportation type to drivers. All checking
 * is in the generic base class.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    using ECrash.Core.Models.Metadata;
    using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

    public class MedicalTransportationTypeMustNotBeEmpty
        : MedicalTransportationTypeMustNotBeEmptyBase<Driver>
	{
        public MedicalTransportationTypeMustNotBeEmpty(IMetadataProvider<Driver> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
