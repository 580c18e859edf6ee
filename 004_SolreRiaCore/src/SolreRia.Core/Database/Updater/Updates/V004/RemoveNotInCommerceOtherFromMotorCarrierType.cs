/*
 * Marks MotorCarrierType row 6 as expired by setting its ExpirationDate. The row stays in the list
 * rather than being removed.
 */
using System;
using System.Linq;
using ECrash.Core.Database.Updater.Updates;
using ECrash.Core.Models.ReferenceData;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Database.Updater.Updates.V004
{
    public class RemoveNotInCommerceOtherFromMotorCarrierType : ReferenceDataDatabaseUpdateBase
    {
        /// <inheritdoc/>
        public override string Id => "004.003 Remove Not in Commerce: Other from Motor Carrier Type";

        /// <inheritdoc/>
        protected override void ApplyUpdate(ReferenceDataList referenceData)
        {
            // The date is built from year, month and day only, so its time is midnight and its
            // Kind is Unspecified.
            var expirationDateTime = new DateTime(2022, 09, 07);
            referenceData.Update<MotorCarrierType>(6, x => x.ExpirationDate = expirationDateTime);
        }
    }
}
