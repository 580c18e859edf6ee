/*
 * Records a RequiredCondition when the train has no track speed limit. This rule checks no Unknown
 * flag that could excuse the missing value.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports.ReferenceData;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains;

public class TrackSpeedLimitMustNotBeEmpty : ValidationRuleBase<Train>
{
  public TrackSpeedLimitMustNotBeEmpty(IMetadataProvider<Train> metadataProvider) : base(metadataProvider)
  {
  }

  protected override void ValidateCore(Train target, ValidationReport report, IDictionary<string, object> context)
  {
    // Only absence is checked. A value of 0 passes here and is caught as a Warning by the
    // greater-than-zero rule.
    if (!target.TrackSpeedLimit.HasValue)
      report.AddRecord(ValidationStatus.RequiredCondition).ForRule(this).AddTarget(target, nameof(target.TrackSpeedLimit)).Append($"You must enter the track speed limit for {MetadataProvider.GetHumanReadableDescription(target)}.");
  }
}
