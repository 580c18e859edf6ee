using System.Collections.Generic;
using ECrash.Core.Models.Validation;
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.People;

/// <summary>
/// The address state description must be null when unknown.
/// </summary>
public abstract class AddressStateDescriptionMustBeNullIfUnknownBase<T> : ValidationRuleBase<T>
    where T : Person
{
    ///<summary>
    ///The constructor.
    ///</summary>
    ///<param name="metadataProvider"> An <see cref="IMetadataProvider{T}"/>. </param>
    // ReSharper disable once NotNullOrRequiredMemberIsNotInitialized
    protected AddressStateDescriptionMustBeNullIfUnknownBase(IMetadataProvider<T> metadataProvider)
        : base(metadataProvider)
    {
    }

    ///<inheritdoc/>
    protected override void ValidateCore(T target, ValidationReport report,
        IDictionary<string, object> context)
    {
        // Only an unknown address is checked here. A state description kept after the address is
        // flagged unknown is an inconsistency, so it is reported as an Error.
        if (target.IsAddressUnknown)
        {
            // Plain null test: an empty or whitespace description still counts as a value and is
            // reported.
            if (target.AddressStateDescription != null)
            {
                report.AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.AddressStateDescription))
                    .Append(
                        $"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.AddressStateDescription)} must be null when {nameof(target.IsAddressUnknown)} is true.");
            }
        }
    }
}
