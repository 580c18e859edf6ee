/*
 * Adds a Caution record when a person's date of birth has a year earlier than 1800. The message
 * has two lines and also asks for a four-digit year. A null date of birth produces no record.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Validation;
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.People;

/// <summary>
/// The date of birth must not be before 1800.
/// </summary>
public abstract class DateOfBirthMustNotBeBefore1800Base<T> : ValidationRuleBase<T>
    where T : Person
{
    ///<summary>
    ///The constructor.
    ///</summary>
    ///<param name="metadataProvider"> An <see cref="IMetadataProvider{T}"/>. </param>
    // ReSharper disable once NotNullOrRequiredMemberIsNotInitialized
    protected DateOfBirthMustNotBeBefore1800Base(IMetadataProvider<T> metadataProvider)
        : base(metadataProvider)
    {
    }

    ///<inheritdoc/>
    protected override void ValidateCore(T target, ValidationReport report,
        IDictionary<string, object> context)
    {
        // Value is read only after this null test, so a missing date cannot throw below.
        if (target.DateOfBirth != null)
        {
            // Only the Year is compared, so January 1, 1800 passes, while December 31, 1799 has
            // year 1799 and is flagged.
            if (target.DateOfBirth.Value.Year < 1800)
            {
                // AppendLine ends the first sentence with a line break before the year hint is
                // appended, so the record text spans two lines.
                report.AddRecord(ValidationStatus.Caution)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.DateOfBirth))
                    .AppendLine(
                        $"The date of birth you entered for {MetadataProvider.GetHumanReadableDescription(target)} falls before January 1, 1800.")
                    .Append("Be sure to use a 4-digit year when entering the date.");
            }
        }
    }
}
