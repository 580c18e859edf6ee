/*
 * Specializes LastNameMustNotBeEmptyIfApplicableBase for Engineer and adds nothing beyond the type
 * argument.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Engineers
{
    using ECrash.Core.Models.Metadata;
    using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

    public class LastNameMustNotBeEmptyIfApplicable : LastNameMustNotBeEmptyIfApplicableBase<Engineer>
    {
        /// <summary>
        /// Forwards the Engineer metadata provider to the base rule.
        /// </summary>
        public LastNameMustNotBeEmptyIfApplicable(IMetadataProvider<Engineer> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
