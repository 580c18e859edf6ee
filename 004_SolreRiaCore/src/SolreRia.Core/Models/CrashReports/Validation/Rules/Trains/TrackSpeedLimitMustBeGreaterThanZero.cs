/*
 * Warns when an entered track speed limit is zero or negative. This rule records a Warning rather
 * than an Error or a RequiredCondition.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports.ReferenceData;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains;

public class TrackSpeedLimitMustBeGreaterThanZero : ValidationRuleBase<Train>
{
  public TrackSpeedLimitMustBeGreaterThanZero(IMetadataProvider<Train> metadataProvider) : base(metadataProvider)
  {
  }

  protected override void ValidateCore(Train target, ValidationReport report, IDictionary<string, object> context)
  {
    // A missing value is skipped here and reported by the not-empty rule, so an absent limit is
    // not flagged twice.
    if (!target.TrackSpeedLimit.HasValue)
      return;

    // For example, 0 or -5 produce a Warning, while 1 passes.
    if (target.TrackSpeedLimit <= 0)
      report.AddRecord(ValidationStatus.Warning).ForRule(this).AddTarget(target, nameof(target.TrackSpeedLimit)).Append($"\"Track Speed Limit\" must be greater than zero for {MetadataProvider.GetHumanReadableDescription(target)}.");
  }
}
