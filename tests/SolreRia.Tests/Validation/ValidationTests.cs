/*
 * Defines a small document model, a garage that owns a list of cars, along with metadata providers
 * that describe each node and validation rules for cars. The tests check two things: how a
 * ValidationReport combines its records and survives a JSON round trip, and how a composite rule
 * applies the car rules to every car in a garage. RunCarRules takes each car from Garage.Cars and
 * passes it to the car rules. The Validator receives that composite rule together with a
 * GlobalMetadataProvider that holds both providers.
 */
using System.ComponentModel.DataAnnotations;
using ECrash.Core.Models.Document;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using Newtonsoft.Json;

namespace SolreRia.Tests.Validation;

public class Car : DocumentNode<Garage>
{
    private string? _name;

    /// <summary>
    /// The second test expects this limit of 5 to appear in the message from the maximum-length
    /// rule.
    /// </summary>
    [MaxLength(5)]
    public string? Name
    {
        get => _name;
        set => SetProperty(ref _name, value);
    }
}

public class CarList : DocumentNodeCollection<Garage, Car>
{
}

public class Garage : DocumentRoot<Garage>
{
    public Garage()
    {
        // AttachChild returns the list, so Cars is set exactly once here and is read-only
        // afterwards.
        Cars = AttachChild(new CarList());
    }

    public CarList Cars { get; }
}

public class GarageMetadataProvider : MetadataProviderBase<Garage>
{
    public override Version? GetVersion(Garage target) => null;

    public override string GetCodeDescription(Garage target) => nameof(Garage);

    public override string GetHumanReadableDescription(Garage target) => "the garage";

    public override string GetHeaderDescription(Garage target) => "Garage";
}

public class CarMetadataProvider : MetadataProviderBase<Car>
{
    public override Version? GetVersion(Car target) => null;

    /// <summary>
    /// The index is zero-based, so the third car is described as "Garage.Cars[2]" while the
    /// human-readable text below calls it "car 3".
    /// </summary>
    public override string GetCodeDescription(Car target) => $"{nameof(Garage)}.{nameof(Garage.Cars)}[{target.Index}]";

    public override string GetHumanReadableDescription(Car target) => $"car {target.Index + 1}";

    public override string GetHeaderDescription(Car target) => $"Car {target.Index + 1}";
}

/// <summary>
/// Notes every car it checks.
/// </summary>
public class CarIsChecked : ValidationRuleBase<Car>
{
    public CarIsChecked(IMetadataProvider<Car> metadataProvider)
        : base(metadataProvider)
    {
    }

    protected override void ValidateCore(Car target, ValidationReport report, IDictionary<string, object> context)
    {
        // Adds one Information record per car, targeting Name, with text such as "Checked car 1.";
        // Information never makes a report invalid.
        report.AddRecord(ValidationStatus.Information).ForRule(this).AddTarget(target, nameof(Car.Name)).Append($"Checked {MetadataProvider.GetHumanReadableDescription(target)}.");
    }
}

public class CarNameMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<Car>
{
    public CarNameMustBeWithinMaximumLength(IMetadataProvider<Car> metadataProvider)
        : base(metadataProvider, nameof(Car.Name))
    {
    }

    /// <summary>
    /// An unnamed car returns null here, and the second test expects no length record for it.
    /// </summary>
    protected override string? GetValue(Car target) => target.Name;
}

public class RunCarRules : ChildCompositeValidationRuleBase<Garage, Car>
{
    public RunCarRules(IEnumerable<IValidationRule<Car>> childRules)
        : base(childRules)
    {
    }

    /// <summary>
    /// Children are yielded in list order, which is why the records are grouped car by car.
    /// </summary>
    protected override IEnumerable<Car> GetChildrenFromParent(Garage parent) => parent.Cars;
}

public class ValidationTests
{
    [Fact]
    public void StatusIsTheWorstRecordAndOnlyBlockingRecordsMakeTheReportInvalid()
    {
        var report = new ValidationReport();
        Assert.Equal(ValidationStatus.Valid, report.Status);
        Assert.True(report.IsValid);

        // The status stays Warning after an Information record is added, so Information ranks
        // below Warning.
        report.AddRecord(ValidationStatus.Warning).Append("w");
        report.AddRecord(ValidationStatus.Information).Append("i");
        Assert.Equal(ValidationStatus.Warning, report.Status);
        Assert.True(report.IsValid);

        // Incomplete is the first status in this test that makes IsValid false.
        report.AddRecord(ValidationStatus.Incomplete).AddTarget(new Car(), nameof(Car.Name)).Append("missing");
        Assert.False(report.IsValid);
        // A record added without a status counts as Error.
        report.AddRecord().Append("an error by default");
        Assert.Equal(ValidationStatus.Error, report.Status);

        var json = JsonConvert.SerializeObject(report);
        var read = JsonConvert.DeserializeObject<ValidationReport>(json)!;
        // The Car target is described as "Car" even though no metadata provider is involved here.
        Assert.Contains("\"NodeDescription\":\"Car\"", json);
        Assert.Equal(ValidationStatus.Error, read.Status);
        Assert.False(read.IsValid);
        // The JSON round trip keeps the records in the order they were added.
        Assert.Equal(new[] { "w", "i", "missing", "an error by default" }, read.Records.Select(record => record.Text));
    }

    [Fact]
    public void ChildCompositeRunsTheOrderedChildRulesOnEveryChild()
    {
        var carMetadata = new CarMetadataProvider();
        // Order 0 puts the length rule ahead of CarIsChecked, so for the second car the error is
        // record 1 and the "Checked" record is record 2.
        ValidationComparer.SetDefaultOrder(typeof(CarNameMustBeWithinMaximumLength), 0);
        var validator = new Validator<Garage>(
            new IValidationRule<Garage>[] { new RunCarRules(new IValidationRule<Car>[] { new CarIsChecked(carMetadata), new CarNameMustBeWithinMaximumLength(carMetadata) }) },
            new GlobalMetadataProvider(new IMetadataProvider[] { new GarageMetadataProvider(), carMetadata }));
        var garage = new Garage();
        garage.Cars.Add(new Car { Name = "Ada" });
        // "Babbage" has 7 characters, more than the limit of 5, so this is the only car that
        // produces an error.
        garage.Cars.Add(new Car { Name = "Babbage" });
        garage.Cars.Add(new Car());

        // The rules shown here never read the context, so an empty dictionary is enough.
        var report = validator.Validate(garage, new Dictionary<string, object>());

        Assert.Equal(
            new[] { "Garage.Cars[0]", "Garage.Cars[1]", "Garage.Cars[1]", "Garage.Cars[2]" },
            report.Records.Select(record => record.Targets.Single().NodeDescription));
        var error = report.Records[1];
        Assert.Equal(nameof(CarNameMustBeWithinMaximumLength), error.Rule);
        Assert.Equal("Garage.Cars[1].Name must not be longer than 5 characters; it has 7.", error.Text);
        Assert.Equal(ValidationStatus.Error, report.Status);
        Assert.False(report.IsValid);
    }
}
