using System.Collections.Generic;
using ECrash.Core.Models.Validation;
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.People;

/// <summary>
/// The date of birth must not be empty when applicable.
/// </summary>
public abstract class DateOfBirthMustNotBeEmptyIfApplicableBase<T> : ValidationRuleBase<T>
    where T : Person
{
    ///<summary>
    ///The constructor.
    ///</summary>
    ///<param name="metadataProvider"> An <see cref="IMetadataProvider{T}"/>. </param>
    // ReSharper disable once NotNullOrRequiredMemberIsNotInitialized
    protected DateOfBirthMustNotBeEmptyIfApplicableBase(IMetadataProvider<T> metadataProvider)
        : base(metadataProvider)
    {
    }

    ///<inheritdoc/>
    protected override void ValidateCore(T target, ValidationReport report,
        IDictionary<string, object> context)
    {
        // An unknown date of birth returns early, so selecting Unknown clears this warning and the
        // must-be-null rule applies.
        if (target.IsDateOfBirthUnknown)
        {
            return;
        }

        // Only null is reported; any entered date passes here and is range-checked by the other
        // date-of-birth rules.
        if (target.DateOfBirth == null)
        {
            report.AddRecord(ValidationStatus.Warning)
                .ForRule(this)
                .AddTarget(target, nameof(target.DateOfBirth))
                .Append(
                    $"You must enter the date of birth of {MetadataProvider.GetHumanReadableDescription(target)} or select Unknown.");
        }
    }
}
