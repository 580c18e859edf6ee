/*
 * Binds the shared IncidentResponderMustNotBeEmptyBase rule to Engineer, and the base holds all of
 * the logic.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Engineers
{
    using ECrash.Core.Models.Metadata;
    using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

    public class IncidentResponderMustNotBeEmpty : IncidentResponderMustNotBeEmptyBase<Engineer>
    {
        /// <summary>
        /// Forwards the Engineer metadata provider to the base.
        /// </summary>
        public IncidentResponderMustNotBeEmpty(IMetadataProvider<Engineer> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
