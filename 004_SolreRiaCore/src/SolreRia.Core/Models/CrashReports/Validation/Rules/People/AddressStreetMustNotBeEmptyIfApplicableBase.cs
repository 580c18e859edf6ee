using System.Collections.Generic;
using ECrash.Core.Models.Validation;
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.People;

/// <summary>
/// The address street must not be empty when applicable.
/// </summary>
public abstract class AddressStreetMustNotBeEmptyIfApplicableBase<T> : ValidationRuleBase<T>
    where T : Person
{
    ///<summary>
    ///The constructor.
    ///</summary>
    ///<param name="metadataProvider"> An <see cref="IMetadataProvider{T}"/>. </param>
    // ReSharper disable once NotNullOrRequiredMemberIsNotInitialized
    protected AddressStreetMustNotBeEmptyIfApplicableBase(IMetadataProvider<T> metadataProvider)
        : base(metadataProvider)
    {
    }

    ///<inheritdoc/>
    protected override void ValidateCore(T target, ValidationReport report,
        IDictionary<string, object> context)
    {
        // Choosing Unknown skips this rule and hands the street to the must-be-null rule.
        if (target.IsAddressUnknown)
        {
            return;
        }

        // Whitespace-only text is treated as missing, so "   " raises the same Warning as null.
        if (string.IsNullOrWhiteSpace(target.AddressStreet))
        {
            // A Warning with user wording that offers Unknown as the way out.
            report.AddRecord(ValidationStatus.Warning)
                .ForRule(this)
                .AddTarget(target, nameof(target.AddressStreet))
                .Append(
                    $"You must enter the street for the address of {MetadataProvider.GetHumanReadableDescription(target)} or select Unknown.");
        }
    }
}
