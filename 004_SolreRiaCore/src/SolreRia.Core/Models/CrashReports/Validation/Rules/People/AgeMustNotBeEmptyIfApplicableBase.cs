using System.Collections.Generic;
using ECrash.Core.Models.Validation;
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.People;

/// <summary>
/// The age or date of birth must not be empty when applicable.
/// </summary>
public abstract class AgeMustNotBeEmptyIfApplicableBase<T> : ValidationRuleBase<T>
    where T : Person
{
    ///<summary>
    ///The constructor.
    ///</summary>
    ///<param name="metadataProvider"> An <see cref="IMetadataProvider{T}"/>. </param>
    // ReSharper disable once NotNullOrRequiredMemberIsNotInitialized
    protected AgeMustNotBeEmptyIfApplicableBase(IMetadataProvider<T> metadataProvider)
        : base(metadataProvider)
    {
    }

    ///<inheritdoc/>
    protected override void ValidateCore(T target, ValidationReport report,
        IDictionary<string, object> context)
    {
        // An unknown age returns early, so selecting Unknown clears this warning and hands the
        // field to the must-be-null rule.
        if (target.IsAgeUnknown)
        {
            return;
        }

        // Only Age is inspected, even though the message also mentions date of birth. A present
        // age of 0 counts as entered.
        if (target.Age == null)
        {
            report.AddRecord(ValidationStatus.Warning)
                .ForRule(this)
                .AddTarget(target, nameof(target.Age))
                .Append(
                    $"You must enter the age or date of birth of {MetadataProvider.GetHumanReadableDescription(target)}, or select Unknown.");
        }
    }
}
