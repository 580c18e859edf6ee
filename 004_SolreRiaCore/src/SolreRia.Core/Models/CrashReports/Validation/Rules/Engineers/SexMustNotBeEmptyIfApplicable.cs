/*
 * Applies the shared SexMustNotBeEmptyBase rule to Engineer targets, keeping all checks in the
 * base class.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Engineers
{
    using ECrash.Core.Models.Metadata;
    using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

    public class SexMustNotBeEmptyIfApplicable : SexMustNotBeEmptyBase<Engineer>
    {
        /// <summary>
        /// Passes the Engineer metadata provider through unchanged.
        /// </summary>
        public SexMustNotBeEmptyIfApplicable(IMetadataProvider<Engineer> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
