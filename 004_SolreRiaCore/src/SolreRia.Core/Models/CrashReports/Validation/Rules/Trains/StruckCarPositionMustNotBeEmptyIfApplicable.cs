/*
 * Flags a train whose struck car position is missing when neither the Unknown nor the Not
 * Applicable flag is set, and records a RequiredCondition against StruckCarPosition.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports.ReferenceData;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains;

public class StruckCarPositionMustNotBeEmptyIfApplicable : ValidationRuleBase<Train>
{
  public StruckCarPositionMustNotBeEmptyIfApplicable(IMetadataProvider<Train> metadataProvider) : base(metadataProvider)
  {
  }

  protected override void ValidateCore(Train target, ValidationReport report, IDictionary<string, object> context)
  {
    // Either flag excuses an empty position. A train with both flags set is left to the rule that
    // forbids that combination.
    if (target.IsStruckCarPositionUnknown || target.IsStruckCarPositionNotApplicable)
      return;

    // HasValue is the only test, so a position of 0 counts as entered.
    if (!target.StruckCarPosition.HasValue)
      report.AddRecord(ValidationStatus.RequiredCondition).ForRule(this).AddTarget(target, nameof(target.StruckCarPosition)).Append($"You must enter the position of the stuck car for {MetadataProvider.GetHumanReadableDescription(target)}.");
  }
}
