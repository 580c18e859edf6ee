/*
 * Applies MedicalUniqueIdentifierMustNotBeNotApplicableAndUnknownBase from the People namespace to
 * Engineer, and the base holds all of the logic.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Engineers
{
    using ECrash.Core.Models.Metadata;
    using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

    public class MedicalUniqueIdentifierMustNotBeNotApplicableAndUnknown : MedicalUniqueIdentifierMustNotBeNotApplicableAndUnknownBase<Engineer>
    {
        /// <summary>
        /// The only dependency, the Engineer metadata provider, goes to the base.
        /// </summary>
        public MedicalUniqueIdentifierMustNotBeNotApplicableAndUnknown(IMetadataProvider<Engineer> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
