/*
 * Adds one LicensePlateType row, with id 276 and code 104, that has both IsPersonalized and
 * IsDorneto set.
 */
using ECrash.Core;
using ECrash.Core.Database.Updater.Updates;
using ECrash.Core.Models.ReferenceData;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Database.Updater.Updates.V004
{
    public class AddPersonalizedLicensePlateType : ReferenceDataDatabaseUpdateBase
    {
        /// <inheritdoc/>
        public override string Id => "004.032 Add personalized license plate type";

        /// <inheritdoc/>
        protected override void ApplyUpdate(ReferenceDataList referenceData)
        {
            // Order 2.8 is fractional, so this row sorts after any entry with Order 2 and before
            // any with Order 3, without renumbering them.
            referenceData.AddIfNotPresent(new LicensePlateType(276, RowVersion.Empty)
            {
                Name = "Personalized",
                Code = "104",
                Order = 2.8,
                IsPersonalized = true,
                IsDorneto = true,
            });
        }
    }
}
