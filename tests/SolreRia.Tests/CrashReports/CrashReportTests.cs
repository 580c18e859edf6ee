/*
 * Tests a crash report model against one shared Windsor container. The fixture installs the core
 * registrations, runs every database update into a fresh reference data list, and loads that list
 * into the reference data cache. CreateReport builds a small report with two vehicles, one train
 * and one witness. One test reads the report back from JSON, rebinds reference data and runs the
 * business rules once while notifications are suspended, then validates it. Another attaches the
 * rules and changes a nested node. A third checks parent links and person order after a JSON round
 * trip.
 */
using Castle.Windsor;
using ECrash.Core.Database.Updater;
using ECrash.Core.Ioc;
using ECrash.Core.Models.Document;
using ECrash.Core.Models.ReferenceData;
using ECrash.Core.Models.Validation;
using Newtonsoft.Json;
using SolreRia.Core.Models.CrashReports;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Tests.CrashReports;

/// <summary>
/// Declares no members, so every registration it installs comes from CoreInstaller.
/// </summary>
public class CrashReportInstaller : CoreInstaller
{
}

/// <summary>
/// A container installed as the programs install theirs, with SolreRia.Core's reference data built by its updates.
/// </summary>
public sealed class CrashReportContainer : IDisposable
{
    public CrashReportContainer()
    {
        Container = new WindsorContainer();
        Container.Install(new CrashReportInstaller());

        var referenceData = new ReferenceDataList();
        // The updater must fill the list before the cache copies it; swapping these two lines
        // would leave the cache with an empty list.
        Container.Resolve<DatabaseUpdater>().Update(referenceData);
        Container.Resolve<IReferenceDataCache>().Update(referenceData);
    }

    public IWindsorContainer Container { get; }

    public void Dispose() => Container.Dispose();
}

/// <summary>
/// xUnit builds one CrashReportContainer for the whole class, so the updates run once and every
/// test shares the same container and cache.
/// </summary>
public class CrashReportTests : IClassFixture<CrashReportContainer>
{
    private readonly IWindsorContainer _container;

    public CrashReportTests(CrashReportContainer fixture)
    {
        _container = fixture.Container;
    }

    private static CrashReport CreateReport()
    {
        // The spaces around the case number give the trimming rule something to remove.
        var report = new CrashReport { LocalCaseNumber = "  CASE-1 ", CrashDate = DateTime.Today.AddDays(-1), Narrative = "Two cars met at the corner." };

        // Body type id 1 comes with a description, which the first test expects a rule to clear.
        // The owner-same-as-driver flag is what makes the second test expect the driver's street
        // to be copied to the owner.
        var vehicle = new Vehicle
        {
            Vin = "1HGCM82633A004352",
            BodyType = new VehicleBodyType(1, ECrash.Core.RowVersion.Empty),
            BodyTypeDescription = "not asked for",
            IsOwnerAddressSameAsDriver = true,
            Driver = new Driver { FirstName = "Ann", LastName = "Lee", AddressStreet = "1 Main St" }
        };
        vehicle.Passengers.Add(new Passenger { FirstName = "Bo" });
        report.Vehicles.Add(vehicle);
        // This vehicle is left empty; the round-trip test expects it to add no person to the
        // enumeration.
        report.Vehicles.Add(new Vehicle());

        var train = new Train { Engineer = new Engineer { LastName = "Rail" } };
        train.Passengers.Add(new TrainPassenger { FirstName = "Cy" });
        report.Trains.Add(train);
        report.Witnesses.Add(new Witness { LastName = "Seen" });

        return report;
    }

    [Fact]
    public void LocalValidationReachesBusinessRulesValidationRulesAndMetadata()
    {
        // Validating the copy read back from JSON means the rules and metadata run over a
        // deserialized tree, not the one CreateReport built.
        var report = JsonConvert.DeserializeObject<CrashReport>(JsonConvert.SerializeObject(CreateReport()))!;
        var businessRules = _container.ResolveAll<IBusinessRule<CrashReport>>();

        // While notifications are suspended, the rebinding and the rule pass change the report
        // without setting off rules per change. The rules then run only through
        // ApplyBusinessRulesOnce.
        using (report.SuspendNotifications())
        {
            // Replaces reference values with the cache's instances that have the same ids, as the
            // synchronization test in DocumentTests shows for shades.
            report.SynchronizeReferenceData(_container.Resolve<IReferenceDataCache>().GetAll());
            report.ApplyBusinessRulesOnce(businessRules);
        }

        var validationReport = _container.Resolve<IValidator<CrashReport>>().Validate(report, new Dictionary<string, object>());

        // business rules: the local case number is trimmed, a description that the body type does not require is cleared
        Assert.Equal("CASE-1", report.LocalCaseNumber);
        Assert.Null(report.Vehicles[0].BodyTypeDescription);
        // a root rule and a rule of a nested node, with the nodes described by their metadata providers
        Assert.Contains(validationReport.Records, r => r.Rule == "CrashMannerMustNotBeEmpty");
        // A target whose description contains an indexed Vehicles path shows that a nested node's
        // rule reports where in the tree it failed.
        Assert.Contains(validationReport.Records, r => r.Targets.Any(t => t.NodeDescription != null && t.NodeDescription.Contains("Vehicles[")));
        // The report sets no crash manner, so the record above is enough to make it invalid.
        Assert.False(validationReport.IsValid);
    }

    [Fact]
    public void ChangeOfANestedNodeReachesTheBusinessRules()
    {
        var report = CreateReport();
        // Unlike ApplyBusinessRulesOnce, attached rules keep running on later changes.
        report.AttachBusinessRules(_container.ResolveAll<IBusinessRule<CrashReport>>());

        // This change is two levels below the root (vehicle, then driver), yet it still reaches
        // the root's rules.
        report.Vehicles[0].Driver!.AddressStreet = "2 Side St";

        Assert.Equal("2 Side St", report.Vehicles[0].OwnerAddressStreet);
    }

    [Fact]
    public void JsonRoundTripKeepsVehiclesPeopleAndTrains()
    {
        var report = JsonConvert.DeserializeObject<CrashReport>(JsonConvert.SerializeObject(CreateReport()))!;

        var vehicle = report.Vehicles[0];
        Assert.Equal(2, report.Vehicles.Count);
        Assert.Equal("Ann", vehicle.Driver!.FirstName);
        // Deserialization has to rebuild parent links: the driver's Parent must be the same
        // vehicle instance, not an equal copy.
        Assert.Same(vehicle, vehicle.Driver.Parent);
        Assert.Same(report, vehicle.Passengers[0].Root);
        Assert.Equal(1, vehicle.BodyType!.Id);
        Assert.True(report.Trains[0].Passengers[0].TryGetParent(out Train train));
        Assert.Equal("Rail", train.Engineer!.LastName);
        // The expected order is driver, vehicle passenger, engineer (no first name), train
        // passenger, then witness (no first name).
        Assert.Equal(new[] { "Ann", "Bo", null, "Cy", null }, report.EnumeratePersons().Select(p => p.FirstName));
    }
}
