/*
 * Warns when the primary or secondary contributing factor is flagged as a non-motorist action, yet
 * every non-motorist lists only circumstances marked IsNo. The warning targets each non-motorist's
 * ContributingCircumstances list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules;

public class NonMotoristContributingCircumstancesMustNotBeNoneIfNonMotoristActionIsAContributingFactor : ValidationRuleBase<CrashReport>
{
    /// <summary>
    /// Initializes a new instance of the <see cref="NonMotoristContributingCircumstancesMustNotBeNoneIfNonMotoristActionIsAContributingFactor"/> class.
    /// </summary>
    /// <param name="metadataProvider">
    /// The metadata provider.
    /// </param>
    public NonMotoristContributingCircumstancesMustNotBeNoneIfNonMotoristActionIsAContributingFactor(IMetadataProvider<CrashReport> metadataProvider)
        : base(metadataProvider)
    {
    }

    protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object?> context)
    {
        if ((target.PrimaryContributingFactor is not null && target.PrimaryContributingFactor.IsNonMotoristAction) ||
            (target.SecondaryContributingFactor is not null && target.SecondaryContributingFactor.IsNonMotoristAction))
        {
            var nonMotorists = target.EnumeratePersons().OfType<NonMotorist>().ToList();
            // One non-motorist with null or empty circumstances, or with any entry whose IsNo is
            // false, ends the check without a record. For example, two non-motorists who each list
            // only a "no" circumstance trigger the warning, but if one of them adds any other
            // circumstance it is suppressed. With no non-motorists, Any is false and the warning
            // is added with no targets.
            if (nonMotorists.Any(n => n.ContributingCircumstances is null || n.ContributingCircumstances.Count == 0 || n.ContributingCircumstances.Any(x => !x.IsNo)))
            {
                return;
            }

            report
                .AddRecord(ValidationStatus.Warning)
                .ForRule(this)
                .AddTargets(nonMotorists, nameof(NonMotorist.ContributingCircumstances))
                .Append("At least one non-motorist must have an improper action listed if \"Non-motorist Action\" is a Contributing Factor.");
        }
    }
}
