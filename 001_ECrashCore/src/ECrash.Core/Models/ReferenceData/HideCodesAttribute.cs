namespace ECrash.Core.Models.ReferenceData;

/// <summary>
/// Marks a type of reference data whose codes are not shown to the user (only the names are).
/// </summary>
[AttributeUsage(AttributeTargets.Class, Inherited = false)]
public sealed class HideCodesAttribute : Attribute
{
}
