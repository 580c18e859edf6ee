/*
 * Tests SolreRia.Core's reference data updates. A module initializer widens the assembly predicate
 * so SolreRia's types count. CreateUpdates finds every concrete IDatabaseUpdate in the Core
 * assembly by reflection and builds it with its single constructor, passing an empty revision
 * configuration wherever one is asked for. The tests apply all updates in ordinal Id order and
 * check the log. They also apply updates up to a rework Id and then the rest, checking old and new
 * maneuver values against versions. Finally they check that a second run, even on data read back
 * from JSON, applies nothing and changes nothing.
 */
using System.Runtime.CompilerServices;
using ECrash.Core.Database;
using ECrash.Core.Database.Updater;
using ECrash.Core.Ioc;
using ECrash.Core.Models.ReferenceData;
using Newtonsoft.Json;
using SolreRia.Core.Forms.Lucr;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Tests.ReferenceData;

/// <summary>
/// Lets the reference data types find SolreRia.Core's classes, as the programs do at start-up (before anything scans).
/// </summary>
internal static class SolreRiaAssemblies
{
    [ModuleInitializer]
    internal static void Include()
    {
        // Keeps the default predicate and adds assemblies whose full name starts with "SolreRia".
        // It must run before any type list is scanned, which is why it sits in a module
        // initializer.
        ECrashTypeLists.IsECrashAssembly = name => ECrashTypeLists.DefaultIsECrashAssembly(name)
                                                   || name.FullName.StartsWith("SolreRia", StringComparison.Ordinal);
    }
}

/// <summary>
/// SolreRia.Core's reference data updates (V001-V007) applied in order over the data files it ships.
/// </summary>
public class UpdatesTests
{
    /// <summary>
    /// The version at which the reworked maneuvers expire; the assertions compare IsInEffect on
    /// either side of it.
    /// </summary>
    private static readonly Version LiveVersion = new(1, 13, 0, 0);

    private sealed class NoLucrRevisions : ILucrConfiguration
    {
        /// <summary>
        /// Updates that read the revision configuration see an empty dictionary.
        /// </summary>
        public IDictionary<string, LucrRevisionConfiguration> Revisions { get; } = new Dictionary<string, LucrRevisionConfiguration>();
    }

    private static IList<IDatabaseUpdate> CreateUpdates()
    {
        return typeof(VehicleManeuver).Assembly.GetTypes()
            .Where(type => type.IsClass && !type.IsAbstract && typeof(IDatabaseUpdate).IsAssignableFrom(type))
            .Select(type =>
            {
                // GetConstructors returns the public instance constructors, and Single throws if
                // an update has none or more than one.
                var arguments = type.GetConstructors().Single().GetParameters()
                    .Select(parameter => parameter.ParameterType == typeof(ILucrConfiguration)
                        ? new NoLucrRevisions()
                        : throw new InvalidOperationException($"{type.Name} needs a {parameter.ParameterType.Name}."))
                    .ToArray<object>();
                return (IDatabaseUpdate)Activator.CreateInstance(type, arguments)!;
            })
            .ToList();
    }

    private static string ToJson(ReferenceDataList referenceData) => JsonConvert.SerializeObject(referenceData);

    [Fact]
    public void EveryUpdateAppliesInOrderWithoutAMissingId()
    {
        var updates = CreateUpdates();
        var referenceData = new ReferenceDataList();

        var applied = new DatabaseUpdater(updates).Update(referenceData);

        // A floor on the count, so a scan that found too few updates fails here rather than
        // passing with fewer.
        Assert.True(updates.Count >= 69, $"only {updates.Count} updates found");
        // The applied Ids must equal all Ids sorted ordinally, which is the order the updater runs
        // them in.
        Assert.Equal(updates.Select(update => update.Id).OrderBy(id => id, StringComparer.Ordinal), applied);
        Assert.Equal(applied, referenceData.AppliedUpdates.ToList());
        Assert.NotEmpty(referenceData.GetAllDataOfType<CrashMannerDrawing>());
        Assert.NotEmpty(referenceData.GetAllDataOfType<DirectionFromIntersection>());
        Assert.NotEmpty(referenceData.GetAllDataOfType<VehicleFmcsaReportabilityRule>());
    }

    [Fact]
    public void AReworkedVehicleManeuverReadsBackAsTheUpdatesSetIt()
    {
        const string rework = "007.004 Rework VehicleManeuver";
        var updates = CreateUpdates();
        var referenceData = new ReferenceDataList();

        // CompareOrdinal(...) <= 0 keeps the rework itself and every update whose Id sorts before
        // it.
        new DatabaseUpdater(updates.Where(update => string.CompareOrdinal(update.Id, rework) <= 0).ToList()).Update(referenceData);

        Assert.Contains(rework, referenceData.AppliedUpdates);
        var straight = referenceData.GetById<VehicleManeuver>(1);
        Assert.Equal("Going straight", straight.Name);
        var parking = referenceData.GetById<VehicleManeuver>(13);
        Assert.Equal(("Leaving a parking position", "Leaving A Parking Position"), (parking.Name, parking.Category));
        var curve = referenceData.GetById<VehicleManeuver>(6);
        Assert.Equal(LiveVersion, curve.ExpirationVersion);
        // Maneuver 6 expires at 1.13: it is in effect at version 1.12 and not at 1.13.
        Assert.True(curve.IsInEffect(DateTime.Today, new Version(1, 12, 0, 0)));
        Assert.False(curve.IsInEffect(DateTime.Today, LiveVersion));

        // "take 2" puts the old names back on the old ids, expires them, and adds the new values under new ids
        new DatabaseUpdater(updates).Update(referenceData);

        straight = referenceData.GetById<VehicleManeuver>(1);
        Assert.Equal("Movements essentially straight ahead", straight.Name);
        Assert.False(straight.IsInEffect(DateTime.Today, LiveVersion));
        // The new value gets id 29 with code "100", and it is in effect only from 1.13 on.
        var goingStraight = referenceData.GetById<VehicleManeuver>(29);
        Assert.Equal(("100", "Going straight"), (goingStraight.Code, goingStraight.Name));
        Assert.True(goingStraight.IsInEffect(DateTime.Today, LiveVersion));
        Assert.False(goingStraight.IsInEffect(DateTime.Today, new Version(1, 12, 0, 0)));
    }

    [Fact]
    public void ApplyingTwiceChangesNothing()
    {
        var updates = CreateUpdates();
        var referenceData = new ReferenceDataList();
        var updater = new DatabaseUpdater(updates);
        updater.Update(referenceData);
        // A JSON snapshot, so the second run can be checked for changes field by field.
        var once = ToJson(referenceData);

        var again = updater.Update(referenceData);

        Assert.Empty(again);
        Assert.Equal(once, ToJson(referenceData));

        // and the data read back from its JSON gets none again either
        var read = JsonConvert.DeserializeObject<ReferenceDataList>(once)!;
        Assert.Empty(new DatabaseUpdater(CreateUpdates()).Update(read));
        Assert.Equal(once, ToJson(read));
    }
}
