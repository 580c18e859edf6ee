/*
 * Requires the name of the company that owns the tracks, recorded as a RequiredCondition, unless
 * IsTrackOwnerNameUnknown is set.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports.ReferenceData;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains;

public class TrackOwnerNameMustNotBeEmptyIfApplicable : ValidationRuleBase<Train>
{
  public TrackOwnerNameMustNotBeEmptyIfApplicable(IMetadataProvider<Train> metadataProvider) : base(metadataProvider)
  {
  }

  protected override void ValidateCore(Train target, ValidationReport report, IDictionary<string, object> context)
  {
    // When the name is unknown, the must-be-null rule checks it instead, so the two rules split
    // the cases on this one flag.
    if (target.IsTrackOwnerNameUnknown)
      return;

    // A name of "  " is treated as missing. A long but non-blank name passes here and is left to
    // the maximum-length rule.
    if (string.IsNullOrWhiteSpace(target.TrackOwnerName))
      report.AddRecord(ValidationStatus.RequiredCondition).ForRule(this).AddTarget(target, nameof(target.TrackOwnerName)).Append($"You must enter the name of the company that owns the tracks on which {MetadataProvider.GetHumanReadableDescription(target)} was traveling or select Unknown.");
  }
}
