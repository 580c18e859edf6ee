/*
 * Renames thirteen DriverLicenseRestriction rows so each name begins with the restriction codes it
 * covers, then adds two rows, ids 21 and 22, that set Code, Order and IsYes and take LiveVersion
 * as their EffectiveVersion. The renames go through referenceData.Update by id; the additions go
 * through AddIfNotPresent.
 */
using System;
using ECrash.Core;
using ECrash.Core.Database.Updater.Updates;
using ECrash.Core.Models.ReferenceData;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Database.Updater.Updates.V007;

public class UpdateDriverLicenseRestrictionsWithDornetoCodes : ReferenceDataDatabaseUpdateBase
{
    /// <summary>
    /// Both new rows use this as their EffectiveVersion. Because it is static readonly, the Version
    /// is built once and shared by both.
    /// </summary>
    private static readonly Version LiveVersion = new Version(1, 13, 0, 0);

    public override string Id =>
        "007.003 Update DriverLicenseRestrictions with Dorneto codes";

    protected override void ApplyUpdate(ReferenceDataList referenceData)
    {
        // These calls change only Name, so Code and the other fields keep their current values.
        // The leading numbers are part of the display text, not a separate field, and a name may
        // list several of them, as id 14 does with six.
        referenceData.Update<DriverLicenseRestriction>(2, x =>
        {
            x.Name = "51, 57 - Alcohol interlock device";
        });
        referenceData.Update<DriverLicenseRestriction>(3, x =>
        {
            x.Name = "52, 53, 56 - CDL intrastate only";
        });
        referenceData.Update<DriverLicenseRestriction>(4, x =>
        {
            x.Name = "01 - Corrective lenses";
        });
        referenceData.Update<DriverLicenseRestriction>(5, x =>
        {
            x.Name = "47 - Farm waiver";
        });
        referenceData.Update<DriverLicenseRestriction>(8, x =>
        {
            x.Name = "67 - Except tractor-trailer";
        });
        referenceData.Update<DriverLicenseRestriction>(9, x =>
        {
            x.Name = "61 - Intermediate license restrictions";
        });
        referenceData.Update<DriverLicenseRestriction>(10, x =>
        {
            x.Name = "02 - Learner's permit restrictions";
        });
        referenceData.Update<DriverLicenseRestriction>(11, x =>
        {
            x.Name = "08 - Limited to daylight only";
        });
        referenceData.Update<DriverLicenseRestriction>(12, x =>
        {
            x.Name = "50 - Hardship restricted license";
        });
        referenceData.Update<DriverLicenseRestriction>(14, x =>
        {
            x.Name =
                "05, 06, 33, 34, 36, 46 - Mechanical devices (special brakes, hand controls, or other adaptive devices)";
        });
        referenceData.Update<DriverLicenseRestriction>(16, x =>
        {
            x.Name = "54, 68 - Motor vehicles without air brakes";
        });
        referenceData.Update<DriverLicenseRestriction>(17, x =>
        {
            x.Name = "03, 41, 42, 44, 45 - Outside mirror";
        });
        referenceData.Update<DriverLicenseRestriction>(18, x =>
        {
            x.Name = "40 - Wearing of artificial limb";
        });

        // Both new rows set IsYes to true and take LiveVersion as EffectiveVersion, which none of
        // the renamed rows above are given. Order is set to the same number as Code, 117 here and
        // 118 below.
        referenceData.AddIfNotPresent(new DriverLicenseRestriction(21, RowVersion.Empty)
        {
            Code = "117",
            Name = "117 - Class B passenger endorsement",
            Order = 117,
            IsYes = true,
            EffectiveVersion = LiveVersion
        });

        referenceData.AddIfNotPresent(new DriverLicenseRestriction(22, RowVersion.Empty)
        {
            Code = "118",
            Name = "164 - Class C passenger endorsement",
            Order = 118,
            IsYes = true,
            EffectiveVersion = LiveVersion
        });
    }
}
