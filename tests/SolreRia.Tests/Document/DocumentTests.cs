/*
 * Builds a tiny document model to test the document framework without the crash report. A Sheet
 * root holds a Box node, the Box holds a ShadeList value collection, and Shade serves as the
 * reference data. Each test builds a cache of three shades, one of them mutually exclusive. The
 * tests cover a child rule running on a watched property change but not while notifications are
 * suspended, the mutual exclusion rule on a value collection, and rebinding values to the cache's
 * instances.
 */
using ECrash.Core;
using ECrash.Core.Models.Document;
using ECrash.Core.Models.Document.BusinessRules;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Tests.Document;

public class Shade : ReferenceDataBase
{
    public Shade(int id, RowVersion version)
        : base(id, version)
    {
    }
}

public class ShadeList : DocumentValueCollection<Sheet, Shade>
{
}

public class Box : DocumentNode<Sheet>
{
    private string? _label;

    public Box()
    {
        // AttachChild links the collection into the tree, which is why its Root resolves to the
        // sheet.
        Shades = AttachChild(new ShadeList());
    }

    public string? Label
    {
        get => _label;
        // Setting through SetProperty is what lets a Label change reach CountLabelChanges.
        set => SetProperty(ref _label, value);
    }

    public ShadeList Shades { get; }
}

public class Sheet : DocumentRoot<Sheet>
{
    private Box? _box;
    private Shade? _shade;

    public Box? Box
    {
        get => _box;
        set => SetProperty(ref _box, value);
    }

    public Shade? Shade
    {
        get => _shade;
        set => SetProperty(ref _shade, value);
    }
}

/// <summary>
/// Records the label of each box it is applied to.
/// </summary>
public class CountLabelChanges : DocumentChildBusinessRuleBase<Sheet, Box>
{
    /// <summary>
    /// The base is given the property name to watch; changes to other Box properties do not run
    /// this rule.
    /// </summary>
    public CountLabelChanges(IReferenceDataCache referenceDataCache)
        : base(referenceDataCache, nameof(Box.Label))
    {
    }

    public List<string?> Seen { get; } = new();

    protected override void ApplyRule(Box model, ReferenceDataFilter referenceData) => Seen.Add(model.Label);
}

/// <summary>
/// Adds no behaviour of its own; the exclusion comes from the base class and from the
/// IsMutuallyExclusive flag on the shades.
/// </summary>
public class ExclusiveShades : MutualExclusionBusinessRuleBase<Sheet>
{
    public ExclusiveShades(IReferenceDataCache referenceDataCache)
        : base(referenceDataCache)
    {
    }
}

public class DocumentTests
{
    private static readonly Shade Red = new(1, RowVersion.Empty) { Code = "1", Name = "Red" };
    private static readonly Shade Blue = new(2, RowVersion.Empty) { Code = "2", Name = "Blue" };
    /// <summary>
    /// Only this shade is exclusive, so adding it should clear the others.
    /// </summary>
    private static readonly Shade None = new(3, RowVersion.Empty) { Code = "3", Name = "None", IsMutuallyExclusive = true };

    private static ReferenceDataCache CreateCache()
    {
        var list = new ReferenceDataList();
        list.Add(Red);
        list.Add(Blue);
        list.Add(None);
        var cache = new ReferenceDataCache();
        cache.Update(list);
        return cache;
    }

    [Fact]
    public void BusinessRuleRunsOnWatchedChangeOfAttachedNodeAndNotWhileSuspended()
    {
        var rule = new CountLabelChanges(CreateCache());
        var sheet = new Sheet();
        sheet.AttachBusinessRules(new[] { rule });

        // Attaching a box whose label is already "a" runs the rule once; setting "b" runs it
        // again.
        sheet.Box = new Box { Label = "a" };
        sheet.Box.Label = "b";
        using (sheet.SuspendNotifications())
        {
            // The suspended change is never seen, not even when the suspension ends, so Seen holds
            // only "a" and "b".
            sheet.Box.Label = "c";
        }

        Assert.Equal(new[] { "a", "b" }, rule.Seen);
        Assert.Same(sheet, sheet.Box.Shades.Root);
    }

    [Fact]
    public void MutualExclusionKeepsAnExclusiveValueAlone()
    {
        var sheet = new Sheet { Box = new Box() };
        sheet.AttachBusinessRules(new[] { new ExclusiveShades(CreateCache()) });
        var shades = sheet.Box!.Shades;

        shades.Add(Red);
        shades.Add(Blue);
        // Adding the exclusive None removes Red and Blue. Adding Red afterwards removes None in
        // turn.
        shades.Add(None);
        Assert.Equal(new[] { None }, shades);

        shades.Add(Red);
        Assert.Equal(new[] { Red }, shades);
    }

    [Fact]
    public void SynchronizeReferenceDataRebindsValuesToTheListInstances()
    {
        var cache = CreateCache();
        // These are new instances with ids 2 and 1, equal by id to Blue and Red but not the same
        // objects.
        var sheet = new Sheet { Shade = new Shade(2, RowVersion.Empty), Box = new Box() };
        sheet.Box!.Shades.Add(new Shade(1, RowVersion.Empty));

        sheet.SynchronizeReferenceData(cache.GetAll());

        Assert.Same(Blue, sheet.Shade);
        Assert.Same(Red, sheet.Box.Shades.Single());
    }
}
