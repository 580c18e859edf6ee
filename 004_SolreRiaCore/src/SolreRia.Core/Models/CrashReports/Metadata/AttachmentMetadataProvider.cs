using System;
using System.Diagnostics.CodeAnalysis;
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Metadata
{
    /// <summary>
    ///     Base Metadata Provider for any collection of type DocumentValueCollection<CrashReport, Attachment>
    /// </summary>
    public class AttachmentMetadataProvider : MetadataProviderBase<Attachment>
    {
        /// <summary>
        ///     Gets the version (last modified with) field of target
        /// </summary>
        /// <param name="target">The node we are about to serialize</param>
        /// <returns>The most recently added version of target</returns>
        public override Version GetVersion(Attachment target)
        {
            // A null target returns null instead of throwing. A target whose Root is null also
            // returns null, so callers must handle a missing version.
            if (target == null) return null;
            return target.Root?.LastUpdatedWithVersion;
        }

        /// <summary>
        ///     Gets the code description of the target
        /// </summary>
        /// <param name="target">The node we are about to serialize</param>
        /// <returns>The code description of the target</returns>
        [SuppressMessage("ReSharper", "LocalizableElement")]
        public override string GetCodeDescription(Attachment target)
        {
            // The path starts at the report's Attachments collection and uses the zero-based
            // position, e.g. Index 2 gives "Attachments[2]". A null target is not checked here and
            // throws, unlike GetVersion.
            return $"{nameof(CrashReport.Attachments)}[{target.Index}]";
        }

        /// <summary>
        ///     Gets the human readable context of target.
        /// </summary>
        /// <param name="target">The node we are about to serialize</param>
        /// <returns>The human readable context of target</returns>
        [SuppressMessage("ReSharper", "RedundantStringInterpolation")]
        public override string GetHumanReadableDescription(Attachment target)
        {
            // The file name is wrapped in literal quotes, e.g. a file named scene.jpg gives
            // Attachment "scene.jpg".
            return $"Attachment \"{target.Filename}\"";
        }

        /// <summary>
        ///     Gets the report header context of target.
        /// </summary>
        /// <param name="target">The node we are about to serialize</param>
        /// <returns>The report header context of target</returns>
        [SuppressMessage("ReSharper", "RedundantStringInterpolation")]
        public override string GetHeaderDescription(Attachment target)
        {
            // Same text as the human readable description.
            return $"Attachment \"{target.Filename}\"";
        }
    }
}
