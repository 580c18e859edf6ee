using System;
using System.Diagnostics.CodeAnalysis;
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Metadata
{
    /// <summary>
    ///     Base Metadata Provider for any Conductor.
    /// </summary>
    public class ConductorMetadataProvider : MetadataProviderBase<Conductor>
    {
        /// <summary>
        /// Conductor descriptions are always built from the owning train's descriptions.
        /// </summary>
        private readonly IMetadataProvider<Train> _trainMetadataProvider;

        /// <summary>
        ///     Creates a Conductor metadata provider from its parent metadata provider
        /// </summary>
        /// <param name="trainMetadataProvider">Train metadata provider</param>
        public ConductorMetadataProvider(IMetadataProvider<Train> trainMetadataProvider)
        {
            // The provider is not checked for null; a null value fails only when a description is
            // requested.
            _trainMetadataProvider = trainMetadataProvider;
        }

        /// <summary>
        ///     Gets the version (last modified with) field of target
        /// </summary>
        /// <param name="target">The node we are about to serialize</param>
        /// <returns>The most recently added version of target</returns>
        public override Version GetVersion(Conductor target)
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
        public override string GetCodeDescription(Conductor target)
        {
            // Assumes Parent is a Train; any other type throws InvalidCastException, and a null
            // parent is passed on as null. Example: train path P gives "P.Conductor".
            return _trainMetadataProvider.GetCodeDescription((Train)target.Parent) + $".{nameof(Train.Conductor)}";
        }

        /// <summary>
        ///     Gets the human readable context of target.
        /// </summary>
        /// <param name="target">The node we are about to serialize</param>
        /// <returns>The human readable context of target</returns>
        public override string GetHumanReadableDescription(Conductor target)
        {
            // Starts in lowercase, e.g. "the conductor of " followed by the train's readable text.
            return @"the conductor of " + _trainMetadataProvider.GetHumanReadableDescription((Train)target.Parent);
        }

        /// <summary>
        ///     Gets the report header context of target.
        /// </summary>
        /// <param name="target">The node we are about to serialize</param>
        /// <returns>The report header context of target</returns>
        public override string GetHeaderDescription(Conductor target)
        {
            // The train header comes first, followed by " Conductor".
            return _trainMetadataProvider.GetHeaderDescription((Train)target.Parent) + @" Conductor";
        }
    }
}
