/*
 * Renames NonMotoristType row 4 and gives it a DescriptionLabel, then adds row 7 with Code 500
 * through AddIfNotPresent, with LiveVersion as its EffectiveVersion.
 */
using System;
using ECrash.Core;
using ECrash.Core.Database.Updater.Updates;
using ECrash.Core.Models.ReferenceData;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Database.Updater.Updates.V007;

public class UpdateNonMotoristTypeValues : ReferenceDataDatabaseUpdateBase
{
    private static readonly Version LiveVersion = new Version(1, 13, 0, 0);

    public override string Id =>
        "007.001 Update NonMotoristType values";

    protected override void ApplyUpdate(ReferenceDataList referenceData)
    {
        // Both properties are set inside one Update call, so the new name and the label are
        // applied to the row together.
        referenceData.Update<NonMotoristType>(4, x =>
        {
            x.Name = "Other pedestrian on personal conveyance";
            x.DescriptionLabel = "Specify conveyance";
        });

        // Order is set to the same number as Code, 500.
        referenceData.AddIfNotPresent(new NonMotoristType(7, RowVersion.Empty)
        {
            Code = "500",
            Name = "Person in or on a building",
            Order = 500,
            EffectiveVersion = LiveVersion
        });
    }
}
