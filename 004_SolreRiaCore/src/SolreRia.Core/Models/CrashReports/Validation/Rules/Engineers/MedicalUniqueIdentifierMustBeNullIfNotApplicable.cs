/*
 * Binds MedicalUniqueIdentifierMustBeNullIfNotApplicableBase from the People namespace to Engineer
 * without adding any logic of its own.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Engineers
{
    using ECrash.Core.Models.Metadata;
    using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

    public class MedicalUniqueIdentifierMustBeNullIfNotApplicable : MedicalUniqueIdentifierMustBeNullIfNotApplicableBase<Engineer>
    {
        /// <summary>
        /// Passes the Engineer metadata provider straight through to the base.
        /// </summary>
        public MedicalUniqueIdentifierMustBeNullIfNotApplicable(IMetadataProvider<Engineer> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
