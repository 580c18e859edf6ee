/*
 * Warns when the primary or secondary contributing factor is flagged as a non-motorist condition,
 * yet every non-motorist in the report lists at least one normal condition. The warning targets
 * each non-motorist's ConditionInfo, so all of their condition lists are flagged together.
 */
using System.Collections.Generic;
using System.Linq;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules;

public class NonMotoristConditionsMustNotAllBeNormalIfNonMotoristConditionIsAContributingFactor : ValidationRuleBase<CrashReport>
{
    /// <summary>
    /// Initializes a new instance of the <see cref="NonMotoristConditionsMustNotAllBeNormalIfNonMotoristConditionIsAContributingFactor"/> class.
    /// </summary>
    /// <param name="metadataProvider">
    /// The metadata provider.
    /// </param>
    public NonMotoristConditionsMustNotAllBeNormalIfNonMotoristConditionIsAContributingFactor(IMetadataProvider<CrashReport> metadataProvider)
        : base(metadataProvider)
    {
    }

    protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object?> context)
    {
        if ((target.PrimaryContributingFactor is not null && target.PrimaryContributingFactor.IsNonMotoristCondition) ||
            (target.SecondaryContributingFactor is not null && target.SecondaryContributingFactor.IsNonMotoristCondition))
        {
            var nonMotorists = target.EnumeratePersons().OfType<NonMotorist>().ToList();
            // One non-motorist whose conditions are null, empty or free of any normal entry is
            // enough to end the check silently. For example, one non-motorist with a normal
            // condition and one with none gives no warning, while two who each list a normal
            // condition get one. With no non-motorists at all, Any is false, so the warning is
            // still added, with no targets.
            if (nonMotorists.Any(m => m.ConditionInfo?.Conditions is null || m.ConditionInfo.Conditions.Count == 0 ||
                !m.ConditionInfo.Conditions.Any(c => c.IsNormal)))
            {
                return;
            }

            report
                .AddRecord(ValidationStatus.Warning)
                .ForRule(this)
                .AddTargets(nonMotorists.Select(m => m.ConditionInfo), nameof(ConditionInfo.Conditions))
                .Append("At least one non-motorist must have an abnormal condition if \"Non-motorist Condition\" is a Contributing Factor.");
        }
    }
}
