/*
 * Adds a Caution record when a person's age is present but falls outside 0 to 150 inclusive. The
 * class is abstract, so a concrete rule supplies the Person type T.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Validation;
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.People;

/// <summary>
/// The age must be between 0 and 150
/// </summary>
public abstract class AgeMustBeBetween0And200Base<T> : ValidationRuleBase<T>
    where T : Person
{
    ///<summary>
    ///The constructor.
    ///</summary>
    ///<param name="metadataProvider"> An <see cref="IMetadataProvider{T}"/>. </param>
    protected AgeMustBeBetween0And200Base(IMetadataProvider<T> metadataProvider)
        : base(metadataProvider)
    {
    }

    ///<inheritdoc/>
    protected override void ValidateCore(T target, ValidationReport report,
        IDictionary<string, object> context)
    {
        // A null age produces no record from this rule.
        if (target.Age == null)
        {
            return;
        }

        // Both bounds are inclusive: ages 0 and 150 pass, while -1 or 151 produce a record.
        if (target.Age < 0 || target.Age > 150)
        {
            // The record is raised at Caution level and targets this person's Age property.
            report.AddRecord(ValidationStatus.Caution)
                .ForRule(this)
                .AddTarget(target, nameof(target.Age))
                .Append(
                    $"The age of {MetadataProvider.GetHumanReadableDescription(target)} must be between 0 and 150.");
        }
    }
}
