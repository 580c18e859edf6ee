/*
 * Adds two pavement-marking traffic control device types, ids 28 and 29, each one only if it is
 * not already present. Both share one effective date, taken from the start date of the injected
 * configuration's "Rev2022_1" revision, with a fixed fallback date.
 */
using System;
using ECrash.Core;
using ECrash.Core.Database.Updater.Updates;
using ECrash.Core.Models.ReferenceData;
using SolreRia.Core.Forms.Lucr;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Database.Updater.Updates.V002;

/// <summary>
///     Represents an update to add new traffic control device types.
/// </summary>
public class UpdateTrafficControlDeviceTypes : ReferenceDataDatabaseUpdateBase
{
    private readonly ILucrConfiguration _lucrConfiguration;

    /// <inheritdoc />
    public UpdateTrafficControlDeviceTypes(ILucrConfiguration lucrConfiguration)
    {
        _lucrConfiguration = lucrConfiguration;
    }

    /// <inheritdoc />
    public override string Id => "002 Update TrafficControlDeviceTypes";

    /// <inheritdoc />
    protected override void ApplyUpdate(ReferenceDataList referenceData)
    {
        // Falls back to the fixed date when Revisions is null, when it has no "Rev2022_1" entry,
        // or when that entry's StartDate is null. The && chain stops at the first failed check, so
        // rev is read only after TryGetValue has succeeded.
        var effectiveDate = _lucrConfiguration.Revisions != null
                            &&
                            _lucrConfiguration.Revisions.TryGetValue("Rev2022_1",
                                out var rev) &&
                            rev.StartDate.HasValue
            ? rev.StartDate.Value
            : new DateTime(2022, 4, 25);
        // Tags = { ... } adds to the collection the constructor already created instead of
        // assigning a new one, so Tags must be non-null at this point.
        referenceData.AddIfNotPresent(new TrafficControlDeviceType(28, RowVersion.Empty)
        {
            Code = "405",
            Name = "White or yellow dash line",
            Category = "Pavement Marking",
            Order = 405,
            Tags = { "Yes", "PavementMarking" },
            EffectiveDate = effectiveDate
        });
        referenceData.AddIfNotPresent(new TrafficControlDeviceType(29, RowVersion.Empty)
        {
            Code = "406",
            Name = "Solid white lane line",
            Category = "Pavement Marking",
            Order = 406,
            Tags = { "Yes", "PavementMarking" },
            EffectiveDate = effectiveDate
        });
    }
}
