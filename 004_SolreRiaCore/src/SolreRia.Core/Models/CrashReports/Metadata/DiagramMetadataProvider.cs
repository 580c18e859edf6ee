using System;
using System.Diagnostics.CodeAnalysis;
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Metadata
{
    /// <summary>
    ///     Base Metadata Provider for any collection of type DocumentValueCollection<CrashReport, Diagram>
    /// </summary>
    public class DiagramMetadataProvider : MetadataProviderBase<Diagram>
    {
        /// <summary>
        ///     Gets the version (last modified with) field of target
        /// </summary>
        /// <param name="target">The node we are about to serialize</param>
        /// <returns>The most recently added version of target</returns>
        public override Version GetVersion(Diagram target)
        {
            // A null target, or one whose Root is null, returns null instead of throwing.
            if (target == null) return null;
            return target.Root?.LastUpdatedWithVersion;
        }

        /// <summary>
        ///     Gets the code description of the target
        /// </summary>
        /// <param name="target">The node we are about to serialize</param>
        /// <returns>The code description of the target</returns>
        [SuppressMessage("ReSharper", "LocalizableElement")]
        public override string GetCodeDescription(Diagram target)
        {
            // The path uses the zero-based Index under the report's Diagrams collection, e.g.
            // Index 0 gives "Diagrams[0]".
            return $"{nameof(CrashReport.Diagrams)}[{target.Index}]";
        }

        /// <summary>
        ///     Gets the human readable context of target.
        /// </summary>
        /// <param name="target">The node we are about to serialize</param>
        /// <returns>The human readable context of target</returns>
        [SuppressMessage("ReSharper", "RedundantStringInterpolation")]
        public override string GetHumanReadableDescription(Diagram target)
        {
            // Uses Number, not Index, so the readable text can differ from the code path, e.g.
            // "Diagram 1" for Diagrams[0] if Number is 1.
            return $"Diagram {target.Number}";
        }

        /// <summary>
        ///     Gets the report header context of target.
        /// </summary>
        /// <param name="target">The node we are about to serialize</param>
        /// <returns>The report header context of target</returns>
        [SuppressMessage("ReSharper", "RedundantStringInterpolation")]
        public override string GetHeaderDescription(Diagram target)
        {
            // Same text as the human readable description.
            return $"Diagram {target.Number}";
        }
    }
}
