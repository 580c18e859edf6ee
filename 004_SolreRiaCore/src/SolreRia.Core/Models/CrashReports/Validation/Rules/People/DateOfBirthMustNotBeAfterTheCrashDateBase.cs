using System.Collections.Generic;
using ECrash.Core.Models.Validation;
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.People;

/// <summary>
/// The date of birth must not be after the date of the crash.
/// </summary>
public abstract class DateOfBirthMustNotBeAfterTheCrashDateBase<T> : ValidationRuleBase<T>
    where T : Person
{
    ///<summary>
    ///The constructor.
    ///</summary>
    ///<param name="metadataProvider"> An <see cref="IMetadataProvider{T}"/>. </param>
    // ReSharper disable once NotNullOrRequiredMemberIsNotInitialized
    protected DateOfBirthMustNotBeAfterTheCrashDateBase(IMetadataProvider<T> metadataProvider)
        : base(metadataProvider)
    {
    }

    ///<inheritdoc/>
    protected override void ValidateCore(T target, ValidationReport report,
        IDictionary<string, object> context)
    {
        // Reading the crash date requires target.Root to be set; the person must belong to a
        // report.
        var crashDate = target.Root.CrashDate;
        // Both dates must be present. A missing value on either side skips the comparison instead
        // of raising a Caution.
        if (target.DateOfBirth != null && crashDate != null)
        {
            // Strictly later only: a birth date equal to the crash date compares as 0 and passes.
            if (target.DateOfBirth.Value.CompareTo(crashDate.Value) > 0)
            {
                report.AddRecord(ValidationStatus.Caution)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.DateOfBirth))
                    .Append(
                        $"The date of birth you entered for {MetadataProvider.GetHumanReadableDescription(target)} is after the date of the crash.");
            }
        }
    }
}
