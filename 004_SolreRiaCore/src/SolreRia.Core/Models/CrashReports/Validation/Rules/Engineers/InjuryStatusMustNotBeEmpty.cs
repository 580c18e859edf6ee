/*
 * Reuses InjuryStatusMustNotBeEmptyBase from the People namespace for Engineer targets, adding no
 * checks.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Engineers
{
    using ECrash.Core.Models.Metadata;
    using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

    public class InjuryStatusMustNotBeEmpty : InjuryStatusMustNotBeEmptyBase<Engineer>
    {
        /// <summary>
        /// Passes the Engineer metadata provider through unchanged.
        /// </summary>
        public InjuryStatusMustNotBeEmpty(IMetadataProvider<Engineer> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
