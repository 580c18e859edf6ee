using System;
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Metadata
{
    /// <summary>
    ///     Base Metadata Provider for any crash report.
    /// </summary>
    public class CrashReportMetadataProvider : MetadataProviderBase<CrashReport>
    {
        /// <summary>
        ///     Gets the version (last modified with) field of target
        /// </summary>
        /// <param name="target">The node we are about to serialize</param>
        /// <returns>The most recently added version of target</returns>
        public override Version GetVersion(CrashReport target)
        {
            // The report is the root, so its own version is returned. There is no null check,
            // unlike the child providers; a null target throws NullReferenceException.
            return target.LastUpdatedWithVersion;
        }

        /// <summary>
        ///     Gets the code description of the target
        /// </summary>
        /// <param name="target">The node we are about to serialize</param>
        /// <returns>The code description of the target</returns>
        public override string GetCodeDescription(CrashReport target)
        {
            // Always the constant "CrashReport", whatever the target; the target is never read.
            return nameof(CrashReport);
        }

        /// <summary>
        ///     Gets the human readable context of target.
        /// </summary>
        /// <param name="target">The node we are about to serialize</param>
        /// <returns>The human readable context of target</returns>
        public override string GetHumanReadableDescription(CrashReport target)
        {
            // This is fixed text, and the header returns the same value.
            return @"Crash";
        }

        /// <summary>
        ///     Gets the report header context of target.
        /// </summary>
        /// <param name="target">The node we are about to serialize</param>
        /// <returns>The report header context of target</returns>
        public override string GetHeaderDescription(CrashReport target)
        {
            return @"Crash";
        }
    }
}
