/*
 * Sets IsDawnDusk on the LightCondition with id 2 in the reference data list and leaves every
 * other record untouched.
 */
using ECrash.Core.Database.Updater.Updates;
using ECrash.Core.Models.ReferenceData;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Database.Updater.Updates.V001;

public class AddDawnDuskTagToLightCondition : ReferenceDataDatabaseUpdateBase
{
    /// <inheritdoc />
    public override string Id => "001.7 Add Dawn/Dusk tag to LightCondition";

    /// <inheritdoc />
    protected override void ApplyUpdate(ReferenceDataList referenceData)
    {
        // The record is looked up by id first, then changed inside the callback passed to Update
        // instead of being assigned directly.
        var dawnDusk = referenceData.GetById<LightCondition>(2);
        referenceData.Update(dawnDusk, x =>
        {
            x.IsDawnDusk = true;
        });
    }
}
