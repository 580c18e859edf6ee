/*
 * Binds RaceMustNotBeEmptyBase from the People namespace to Engineer, and all of the logic sits in
 * the base.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Engineers
{
    using ECrash.Core.Models.Metadata;
    using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

    public class RaceMustNotBeEmptyIfApplicable : RaceMustNotBeEmptyBase<Engineer>
    {
        /// <summary>
        /// Forwards the Engineer metadata provider to the base rule.
        /// </summary>
        public RaceMustNotBeEmptyIfApplicable(IMetadataProvider<Engineer> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
