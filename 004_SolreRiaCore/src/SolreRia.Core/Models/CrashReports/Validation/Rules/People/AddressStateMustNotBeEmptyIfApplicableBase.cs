using System.Collections.Generic;
using ECrash.Core.Models.Validation;
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.People;

/// <summary>
/// The address state must not be empty when applicable.
/// </summary>
public abstract class AddressStateMustNotBeEmptyIfApplicableBase<T> : ValidationRuleBase<T>
    where T : Person
{
    ///<summary>
    ///The constructor.
    ///</summary>
    ///<param name="metadataProvider"> An <see cref="IMetadataProvider{T}"/>. </param>
    // ReSharper disable once NotNullOrRequiredMemberIsNotInitialized
    protected AddressStateMustNotBeEmptyIfApplicableBase(IMetadataProvider<T> metadataProvider)
        : base(metadataProvider)
    {
    }

    ///<inheritdoc/>
    protected override void ValidateCore(T target, ValidationReport report,
        IDictionary<string, object> context)
    {
        // An unknown address returns early, so the must-be-null rule is the only one that reports
        // on the state in that case.
        if (target.IsAddressUnknown)
        {
            return;
        }

        // This is a plain null test, unlike the string fields that use IsNullOrWhiteSpace; any
        // selected value passes.
        if (target.AddressState == null)
        {
            report.AddRecord(ValidationStatus.Warning)
                .ForRule(this)
                .AddTarget(target, nameof(target.AddressState))
                .Append(
                    $"You must enter the state for the address of {MetadataProvider.GetHumanReadableDescription(target)} or select Unknown.");
        }
    }
}
