using System.Collections.Generic;
using ECrash.Core.Models.Validation;
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.People;

/// <summary>
/// The date of birth must be null when unknown.
/// </summary>
public abstract class DateOfBirthMustBeNullIfUnknownBase<T> : ValidationRuleBase<T>
    where T : Person
{
    ///<summary>
    ///The constructor.
    ///</summary>
    ///<param name="metadataProvider"> An <see cref="IMetadataProvider{T}"/>. </param>
    // ReSharper disable once NotNullOrRequiredMemberIsNotInitialized
    protected DateOfBirthMustBeNullIfUnknownBase(IMetadataProvider<T> metadataProvider)
        : base(metadataProvider)
    {
    }

    ///<inheritdoc/>
    protected override void ValidateCore(T target, ValidationReport report,
        IDictionary<string, object> context)
    {
        // The unknown flag and a stored date of birth must not coexist. A known date is left to
        // the date-of-birth must-not-be-empty rule.
        if (target.IsDateOfBirthUnknown)
        {
            // Any non-null date is reported as an Error, whatever its value.
            if (target.DateOfBirth != null)
            {
                report.AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.DateOfBirth))
                    .Append(
                        $"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.DateOfBirth)} must be null when {nameof(target.IsDateOfBirthUnknown)} is true.");
            }
        }
    }
}
