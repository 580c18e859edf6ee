/*
 * Adds fourteen HazardousMaterialClass reference rows for the subclass codes 1.1 through 5.2 in
 * one reference-data update. ApplyUpdate receives the shared ReferenceDataList and passes each new
 * row to AddIfNotPresent, one call per subclass, in ascending id order. The ids run without a gap
 * from 12 to 25. EnableDescriptionForHazardousMaterialSubclasses loops over exactly that id range
 * to set a flag on these rows, so the two updates must change together.
 */
using ECrash.Core;
using ECrash.Core.Database.Updater.Updates;
using ECrash.Core.Models.ReferenceData;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Database.Updater.Updates.V004
{
    /// <summary>
    /// Its Id begins with 004.020, and the flag update that edits these same rows uses 004.021.
    /// </summary>
    public class AddHazardousMaterialSubclasses : ReferenceDataDatabaseUpdateBase
    {       
        ///<inheritdoc/>
        public override string Id { get; } = "004.020 Add hazardous material subclasses";

        /// <inheritdoc/>
        protected override void ApplyUpdate(ReferenceDataList referenceData)
        {
            // Each row is built with a fixed id and RowVersion.Empty. Its Order equals the
            // subclass code read as a number, so 1.1 sorts before 1.2, and every 1.x row sorts
            // before 2.1.
            referenceData.AddIfNotPresent(new HazardousMaterialClass(12, RowVersion.Empty)
            {
                Code = "1.1",
                Name = "Explosives with a mass explosion hazard",
                Order = 1.1,
            });

            referenceData.AddIfNotPresent(new HazardousMaterialClass(13, RowVersion.Empty)
            {
                Code = "1.2",
                Name = "Explosives with a projection hazard",
                Order = 1.2,
            });

            referenceData.AddIfNotPresent(new HazardousMaterialClass(14, RowVersion.Empty)
            {
                Code = "1.3",
                Name = "Explosives with predominantly a fire hazard",
                Order = 1.3,
            });

            referenceData.AddIfNotPresent(new HazardousMaterialClass(15, RowVersion.Empty)
            {
                Code = "1.4",
                Name = "Explosives with no significant blast hazard",
                Order = 1.4,
            });

            referenceData.AddIfNotPresent(new HazardousMaterialClass(16, RowVersion.Empty)
            {
                Code = "1.5",
                Name = "Very insensitive explosives; blasting agents",
                Order = 1.5,
            });

            referenceData.AddIfNotPresent(new HazardousMaterialClass(17, RowVersion.Empty)
            {
                Code = "1.6",
                Name = "Extremely insensitive detonating articles",
                Order = 1.6,
            });

            // Ids step from 17 to 18 while the codes jump from the last explosive, 1.6, to the
            // first gas, 2.1. Ids are consecutive, not derived from the codes.
            referenceData.AddIfNotPresent(new HazardousMaterialClass(18, RowVersion.Empty)
            {
                Code = "2.1",
                Name = "Flammable gases",
                Order = 2.1,
            });

            referenceData.AddIfNotPresent(new HazardousMaterialClass(19, RowVersion.Empty)
            {
                Code = "2.2",
                Name = "Non-flammable, non-toxic compressed gases",
                Order = 2.2,
            });

            referenceData.AddIfNotPresent(new HazardousMaterialClass(20, RowVersion.Empty)
            {
                Code = "2.3",
                Name = "Gases toxic by inhalation",
                Order = 2.3,
            });

            // Codes skip from 2.3 straight to 4.1 while the id steps only from 20 to 21. No 3.x
            // subclass is added, and the id-to-code mapping has no fixed arithmetic rule.
            referenceData.AddIfNotPresent(new HazardousMaterialClass(21, RowVersion.Empty)
            {
                Code = "4.1",
                Name = "Flammable solids",
                Order = 4.1,
            });

            referenceData.AddIfNotPresent(new HazardousMaterialClass(22, RowVersion.Empty)
            {
                Code = "4.2",
                Name = "Spontaneously combustible materials",
                Order = 4.2,
            });

            referenceData.AddIfNotPresent(new HazardousMaterialClass(23, RowVersion.Empty)
            {
                Code = "4.3",
                Name = "Dangerous when wet materials",
                Order = 4.3,
            });

            // Codes 5.1 and 5.2 keep Order equal to the code, so they sort after every 4.x row.
            referenceData.AddIfNotPresent(new HazardousMaterialClass(24, RowVersion.Empty)
            {
                Code = "5.1",
                Name = "Oxidizers",
                Order = 5.1,
            });

            // Id 25 is the last row and the inclusive upper bound of the description update's
            // loop. A subclass added after it needs that bound raised as well.
            referenceData.AddIfNotPresent(new HazardousMaterialClass(25, RowVersion.Empty)
            {
                Code = "5.2",
                Name = "Organic peroxides",
                Order = 5.2,
            });
        }
    }
}
