/*
 * Retires two violation codes and adds their replacements, with one shared date used as both the
 * old codes' expiration and the new codes' effective date. The updates to Ids 84 and 85 run first,
 * then two AddIfNotPresent calls create Ids 149 and 150.
 */
namespace SolreRia.Core.Database.Updater.Updates.V002;

using System;
using SolreRia.Core.Models.CrashReports.ReferenceData;
using ECrash.Core;
using ECrash.Core.Models.ReferenceData;
using ECrash.Core.Database.Updater.Updates;

public class UpdateSeatbeltAndChildRestraintViolationCodes : ReferenceDataDatabaseUpdateBase
{
    /// <summary>
    /// Shared by all four changes, so the old and new codes switch over on the same day; editing it
    /// moves both ends together.
    /// </summary>
    private static readonly DateTime ChangeDate = new(2022, 08, 07);

    public override string Id => "002.9 Update seatbelt and child restraint violation codes";

    protected override void ApplyUpdate(ReferenceDataList referenceData)
    {
        referenceData.Update<ViolationCode>(84, x =>
        {
            x.ExpirationDate = ChangeDate;
        });

        referenceData.Update<ViolationCode>(85, x =>
        {
            x.ExpirationDate = ChangeDate;
        });

        // Prefix ++ makes the first new code Id 149 and the second 150.
        var id = 148;
        referenceData.AddIfNotPresent(
            new ViolationCode(++id, RowVersion.Empty)
            {
                Name = "Seat belt law",
                Code = "801",
                Category = "Passenger Restraints",
                Order = 85,
                EffectiveDate = ChangeDate,
                CodeNumber = "32.295.1",
                ViolationCategory = "800",
            });

        // Order 84 puts this child restraint code ahead of the seat belt code at Order 85, though
        // it is added second.
        referenceData.AddIfNotPresent(
            new ViolationCode(++id, RowVersion.Empty)
            {
                Name = "Child restraint law",
                Code = "802",
                Category = "Passenger Restraints",
                Order = 84,
                EffectiveDate = ChangeDate,
                CodeNumber = "32.295",
                ViolationCategory = "800",
            });
    }
}
