using System;
using System.Diagnostics.CodeAnalysis;
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Metadata
{
    /// <summary>
    ///     Base Metadata Provider for any collection of type DocumentValueCollection<CrashReport, ConditionInfo>
    /// </summary>
    public class ConditionInfoMetadataProvider : MetadataProviderBase<ConditionInfo>
    {
        /// <summary>
        /// A ConditionInfo can belong to either a Driver or a NonMotorist, so both providers are
        /// held and the parent's runtime type picks one.
        /// </summary>
        private readonly IMetadataProvider<Driver> _driverMetadataProvider;
        private readonly IMetadataProvider<NonMotorist> _nonMotoristMetadataProvider;

        /// <summary>
        ///     Creates a condition info metadata provider from the driver metadata provider.
        /// </summary>
        /// <param name="driverMetadataProvider">Driver metadata provider</param>
        /// <param name="nonMotoristMetadataProvider">Non-Motorist metadata provider</param>
        public ConditionInfoMetadataProvider(
            IMetadataProvider<Driver> driverMetadataProvider,
            IMetadataProvider<NonMotorist> nonMotoristMetadataProvider)
        {
            _driverMetadataProvider = driverMetadataProvider;
            _nonMotoristMetadataProvider = nonMotoristMetadataProvider;
        }

        /// <summary>
        ///     Gets the version (last modified with) field of target
        /// </summary>
        /// <param name="target">The node we are about to serialize</param>
        /// <returns>The most recently added version of target</returns>
        public override Version GetVersion(ConditionInfo target)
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
        public override string GetCodeDescription(ConditionInfo target)
        {
            // Dispatches on the parent's runtime type; each branch appends ".ConditionInfo" to the
            // owner's code path.
            switch (target.Parent)
            {
                case Driver driver:
                    return _driverMetadataProvider.GetCodeDescription(driver) + $".{nameof(Driver.ConditionInfo)}";
                case NonMotorist nonMotorist:
                    return _nonMotoristMetadataProvider.GetCodeDescription(nonMotorist) + $".{nameof(NonMotorist.ConditionInfo)}";
            }

            // Reached for any other parent type. A null parent matches neither case and also ends
            // here, with an empty type name in the message.
            throw new InvalidOperationException(@"Unsupported type " + target.Parent?.GetType().Name + @" for ConditionInfo.Parent");
        }

        /// <summary>
        ///     Gets the human readable context of target.
        /// </summary>
        /// <param name="target">The node we are about to serialize</param>
        /// <returns>The human readable context of target</returns>
        [SuppressMessage("ReSharper", "RedundantStringInterpolation")]
        public override string GetHumanReadableDescription(ConditionInfo target)
        {
            // The readable text adds nothing for the condition info itself; it is exactly the
            // owner's description.
            switch (target.Parent)
            {
                case Driver driver:
                    return _driverMetadataProvider.GetHumanReadableDescription(driver);
                case NonMotorist nonMotorist:
                    return _nonMotoristMetadataProvider.GetHumanReadableDescription(nonMotorist);
            }

            // Same rule as the code description: only Driver and NonMotorist parents are accepted.
            throw new InvalidOperationException(@"Unsupported type " + target.Parent?.GetType().Name + @" for ConditionInfo.Parent");
        }

        /// <summary>
        ///     Gets the report header context of target.
        /// </summary>
        /// <param name="target">The node we are about to serialize</param>
        /// <returns>The report header context of target</returns>
        [SuppressMessage("ReSharper", "RedundantStringInterpolation")]
        public override string GetHeaderDescription(ConditionInfo target)
        {
            // The header is the owner's header unchanged, so a driver's header and its condition
            // info's header read the same.
            switch (target.Parent)
            {
                case Driver driver:
                    return _driverMetadataProvider.GetHeaderDescription(driver);
                case NonMotorist nonMotorist:
                    return _nonMotoristMetadataProvider.GetHeaderDescription(nonMotorist);
            }

            throw new InvalidOperationException(@"Unsupported type " + target.Parent?.GetType().Name + @" for ConditionInfo.Parent");
        }
    }
}
