using System.Collections.Generic;
using ECrash.Core.Models.Validation;
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.People;

/// <summary>
/// The age must be null when unknown.
/// </summary>
public abstract class AgeMustBeNullIfUnknownBase<T> : ValidationRuleBase<T>
    where T : Person
{
    ///<summary>
    ///The constructor.
    ///</summary>
    ///<param name="metadataProvider"> An <see cref="IMetadataProvider{T}"/>. </param>
    // ReSharper disable once NotNullOrRequiredMemberIsNotInitialized
    protected AgeMustBeNullIfUnknownBase(IMetadataProvider<T> metadataProvider)
        : base(metadataProvider)
    {
    }

    ///<inheritdoc/>
    protected override void ValidateCore(T target, ValidationReport report,
        IDictionary<string, object> context)
    {
        // The unknown flag and an age value must not coexist. A known age is left to the age
        // must-not-be-empty rule.
        if (target.IsAgeUnknown)
        {
            // Any non-null age is reported, including 0.
            if (target.Age != null)
            {
                report.AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.Age))
                    .Append(
                        $"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.Age)} must be null when {nameof(target.IsAgeUnknown)} is true.");
            }
        }
    }
}
