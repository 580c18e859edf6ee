using System.Collections.Generic;
using ECrash.Core.Models.Validation;
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.People;

/// <summary>
/// The address postal code must not be empty when applicable.
/// </summary>
public abstract class AddressPostalCodeMustNotBeEmptyIfApplicableBase<T> : ValidationRuleBase<T>
    where T : Person
{
    ///<summary>
    ///The constructor.
    ///</summary>
    ///<param name="metadataProvider"> An <see cref="IMetadataProvider{T}"/>. </param>
    // ReSharper disable once NotNullOrRequiredMemberIsNotInitialized
    protected AddressPostalCodeMustNotBeEmptyIfApplicableBase(IMetadataProvider<T> metadataProvider)
        : base(metadataProvider)
    {
    }

    ///<inheritdoc/>
    protected override void ValidateCore(T target, ValidationReport report,
        IDictionary<string, object> context)
    {
        // Choosing Unknown for the address skips this rule. The must-be-null rule then requires
        // the postal code to be cleared.
        if (target.IsAddressUnknown)
        {
            return;
        }

        // Whitespace-only input counts as missing, so "  " raises the same Warning as null.
        if (string.IsNullOrWhiteSpace(target.AddressPostalCode))
        {
            // This is a Warning, not an Error, and the wording tells the user they may select
            // Unknown instead.
            report.AddRecord(ValidationStatus.Warning)
                .ForRule(this)
                .AddTarget(target, nameof(target.AddressPostalCode))
                .Append(
                    $"You must enter the postal code for the address of {MetadataProvider.GetHumanReadableDescription(target)} or select Unknown.");
        }
    }
}
