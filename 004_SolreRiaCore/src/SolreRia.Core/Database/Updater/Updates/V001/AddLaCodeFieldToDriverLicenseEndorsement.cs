/*
 * Fills in the LaCode field on the DriverLicenseEndorsement records with ids 2 through 8, giving
 * each one a one-letter code. Each step fetches the record by id and passes it to Update with a
 * callback that writes only LaCode, so the record's other fields keep their stored values.
 */
using ECrash.Core.Database.Updater.Updates;
using ECrash.Core.Models.ReferenceData;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Database.Updater.Updates.V001;

/// <summary>
///     Represents an update to put the La Codes in the existing DriverLicenseEndorsment entries.
/// </summary>
public class AddLaCodeFieldToDriverLicenseEndorsement : ReferenceDataDatabaseUpdateBase
{
    /// <inheritdoc />
    public override string Id => "001.2 Add LaCode field to DriverLicenseEndorsement reference data";

    /// <inheritdoc />
    protected override void ApplyUpdate(ReferenceDataList referenceData)
    {
        // Id 1 is not listed, so its LaCode keeps whatever value it already has; each listed id
        // gets its own letter.
        referenceData.Update(referenceData.GetById<DriverLicenseEndorsement>(2), x =>
        {
            x.LaCode = "H";
        });
        referenceData.Update(referenceData.GetById<DriverLicenseEndorsement>(3), x =>
        {
            x.LaCode = "N";
        });
        referenceData.Update(referenceData.GetById<DriverLicenseEndorsement>(4), x =>
        {
            x.LaCode = "P";
        });
        referenceData.Update(referenceData.GetById<DriverLicenseEndorsement>(5), x =>
        {
            x.LaCode = "S";
        });
        referenceData.Update(referenceData.GetById<DriverLicenseEndorsement>(6), x =>
        {
            x.LaCode = "T";
        });
        referenceData.Update(referenceData.GetById<DriverLicenseEndorsement>(7), x =>
        {
            x.LaCode = "X";
        });
        referenceData.Update(referenceData.GetById<DriverLicenseEndorsement>(8), x =>
        {
            // Each call touches a different record, so changing the order of these seven calls
            // would not change the result.
            x.LaCode = "M";
        });
    }
}
