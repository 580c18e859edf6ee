namespace SolreRia.Core.Models.CrashReports.ReferenceData;

/// <summary>
/// The tags that the validation messages name.
/// </summary>
public static class Tags
{
    public const string RequiresDescription = ReferenceDataBase.RequiresDescriptionTag;

    public const string Commercial = "Commercial";

    public const string AlwaysCommercial = "AlwaysCommercial";
}
