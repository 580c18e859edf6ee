/*
 * Sets DescribeInNarrative to true on every HazardousMaterialClass row with id 12 through 25.
 * These are the fourteen subclass rows added by AddHazardousMaterialSubclasses.
 */
using ECrash.Core.Database.Updater.Updates;
using ECrash.Core.Models.ReferenceData;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Database.Updater.Updates.V004
{
    public class EnableDescriptionForHazardousMaterialSubclasses : ReferenceDataDatabaseUpdateBase
    {       
        ///<inheritdoc/>
        public override string Id { get; } = "004.021 Enable description for hazardous material subclasses";

        /// <inheritdoc/>
        protected override void ApplyUpdate(ReferenceDataList referenceData)
        {
            // The bound is inclusive, so i <= 25 covers id 25. A subclass added with a higher id
            // would stay unflagged.
            for (int i = 12; i <= 25; i++)
            {
                referenceData.Update<HazardousMaterialClass>(i, x => x.DescribeInNarrative = true);
            }
        }
    }
}
