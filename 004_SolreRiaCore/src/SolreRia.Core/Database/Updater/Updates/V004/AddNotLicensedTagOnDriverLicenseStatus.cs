/*
 * Sets the NotLicensed flag on the DriverLicenseStatus row with id 2 and leaves its other fields
 * unchanged. The row is picked by id, not by code or name.
 */
using ECrash.Core.Database.Updater.Updates;
using ECrash.Core.Models.ReferenceData;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Database.Updater.Updates.V004
{
    public class AddNotLicensedTagOnDriverLicenseStatus : ReferenceDataDatabaseUpdateBase
    {
        /// <inheritdoc/>
        public override string Id => "004.050 Add NotLicensed tag on DriverLicenseStatus";

        /// <inheritdoc/>
        protected override void ApplyUpdate(ReferenceDataList referenceData)
        {
            referenceData.Update<DriverLicenseStatus>(2, x => x.NotLicensed = true);
        }
    }
}
