/*
 * Records a RequiredCondition when no TrainType has been selected for the train.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports.ReferenceData;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains;

public class TrainTypeMustNotBeEmpty : ValidationRuleBase<Train>
{
  public TrainTypeMustNotBeEmpty(IMetadataProvider<Train> metadataProvider) : base(metadataProvider)
  {
  }

  protected override void ValidateCore(Train target, ValidationReport report, IDictionary<string, object> context)
  {
    // TrainType is compared only with null, and this rule checks no Unknown flag, unlike the rules
    // for the separate Type string.
    if (target.TrainType == null)
      report.AddRecord(ValidationStatus.RequiredCondition).ForRule(this).AddTarget(target, nameof(target.TrainType)).Append($"You must select the train type for {MetadataProvider.GetHumanReadableDescription(target)}.");
  }
}
