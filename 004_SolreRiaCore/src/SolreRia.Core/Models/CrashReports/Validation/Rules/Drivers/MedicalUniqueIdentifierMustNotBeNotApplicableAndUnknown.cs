/*
 * Applies the shared person rule that forbids marking the medical unique identifier both not
 * applicable and unknown to drivers. The generic base holds the logic.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    using ECrash.Core.Models.Metadata;
    using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

    public class MedicalUniqueIdentifierMustNotBeNotApplicableAndUnknown
		: MedicalUniqueIdentifierMustNotBeNotApplicableAndUnknownBase<Driver>
	{
        public MedicalUniqueIdentifierMustNotBeNotApplicableAndUnknown(IMetadataProvider<Driver> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
