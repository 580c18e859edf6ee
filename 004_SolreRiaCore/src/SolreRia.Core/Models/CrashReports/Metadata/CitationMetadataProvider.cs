using System;
using System.Diagnostics.CodeAnalysis;
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Metadata
{
    /// <summary>
    ///     Base Metadata Provider for any collection of type DocumentValueCollection<CrashReport, Citation>
    /// </summary>
    public class CitationMetadataProvider : MetadataProviderBase<Citation>
    {
        /// <summary>
        /// Every citation description is built on top of its owning driver's description, so
        /// citation paths nest under the driver's path.
        /// </summary>
        private readonly IMetadataProvider<Driver> _driverMetadataProvider;

        /// <summary>
        ///     Creates a citation metadata provider from the driver metadata provider
        /// </summary>
        /// <param name="driverMetadataProvider">Driver metadata provider</param>
        public CitationMetadataProvider(IMetadataProvider<Driver> driverMetadataProvider)
        {
            // The provider is not checked for null; a null value fails only when a description is
            // first requested.
            _driverMetadataProvider = driverMetadataProvider;
        }

        /// <summary>
        ///     Gets the version (last modified with) field of target
        /// </summary>
        /// <param name="target">The node we are about to serialize</param>
        /// <returns>The most recently added version of target</returns>
        public override Version GetVersion(Citation target)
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
        public override string GetCodeDescription(Citation target)
        {
            // Both casts assume the citation sits in a CitationList owned by a Driver; any other
            // parent throws InvalidCastException. If the driver path is P and Index is 1, the
            // result is "P.Citations[1]".
            var driver = (Driver)((CitationList)target.Parent).Parent; // target.Parent is a DocumentValueCollection where Parent is driver
            return $"{_driverMetadataProvider.GetCodeDescription(driver)}.{nameof(Driver.Citations)}[{target.Index}]";
        }

        /// <summary>
        ///     Gets the human readable context of target.
        /// </summary>
        /// <param name="target">The node we are about to serialize</param>
        /// <returns>The human readable context of target</returns>
        [SuppressMessage("ReSharper", "RedundantStringInterpolation")]
        public override string GetHumanReadableDescription(Citation target)
        {
            var driver = (Driver)((CitationList)target.Parent).Parent; // target.Parent is a DocumentValueCollection whose  Parent is driver
            // Uses the citation's Number, not its Index, e.g. "Citation 3 for " followed by the
            // driver's readable text.
            return $"Citation {target.Number} for {_driverMetadataProvider.GetHumanReadableDescription(driver)}";
        }

        /// <summary>
        ///     Gets the report header context of target.
        /// </summary>
        /// <param name="target">The node we are about to serialize</param>
        /// <returns>The report header context of target</returns>
        [SuppressMessage("ReSharper", "RedundantStringInterpolation")]
        public override string GetHeaderDescription(Citation target)
        {
            var driver = (Driver)((CitationList)target.Parent).Parent; // target.Parent is a DocumentValueCollection whose  Parent is driver
            // The driver's header comes first and the citation number follows, e.g. driver header
            // + " Citation 3".
            return $"{_driverMetadataProvider.GetHeaderDescription(driver)} Citation {target.Number}";
        }
    }
}
