/*
 * Warns when any of a non-motorist's contributing circumstances is marked IsCyclist while the
 * non-motorist's type is not. The record targets both Type and ContributingCircumstances, and the
 * message names every cyclist-only circumstance selected.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using Humanizer;
using System.Collections.Generic;
using System.Linq;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.NonMotorists;

public class TypeMustBeCyclistIfContributingCircumstancesIsCyclist : ValidationRuleBase<NonMotorist>
{
    public TypeMustBeCyclistIfContributingCircumstancesIsCyclist(IMetadataProvider<NonMotorist> metadataProvider) : base(metadataProvider)
    {
    }

    protected override void ValidateCore(NonMotorist target, ValidationReport report, IDictionary<string, object> context)
    {
        // Skips the check when there is no type, a null list or an empty list, since there is
        // nothing to compare. A missing type is reported separately by TypeMustNotBeEmpty.
        if (target.Type == null || target.ContributingCircumstances is null || target.ContributingCircumstances.Count == 0)
        {
            return;
        }

        // The record is added only when at least one circumstance is cyclist-only and the type is
        // not a cyclist type. A cyclist type with cyclist circumstances passes.
        if (target.ContributingCircumstances.Any(x => x.IsCyclist) && !target.Type.IsCyclist)
        {
            // Gathers the names of all cyclist circumstances, not just the first, so the message
            // can list each one.
            List<string> values = target.ContributingCircumstances.Where(x => x.IsCyclist).Select(x => x.Name).ToList();

            ValidationRecord record = report.AddRecord(ValidationStatus.Warning)
                .ForRule(this)
                .AddTarget(target, nameof(NonMotorist.Type))
                .AddTarget(target, nameof(NonMotorist.ContributingCircumstances));

            // Humanize quotes each name and joins them with "or". For example, names A and B
            // become "A" or "B", and three names become "A", "B" or "C".
            record.Append($"The actions for {MetadataProvider.GetHumanReadableDescription(target)} cannot involve {values.Humanize(x => $"\"{x}\"", "or")} if {MetadataProvider.GetHumanReadableDescription(target)} is not a cyclist.");
        }
    }
}
