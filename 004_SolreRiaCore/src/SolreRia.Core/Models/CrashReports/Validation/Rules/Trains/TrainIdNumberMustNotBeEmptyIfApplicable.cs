/*
 * Requires a non-blank train ID number, recorded as a RequiredCondition, unless it is marked
 * Unknown or Not Applicable.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports.ReferenceData;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains;

public class TrainIdNumberMustNotBeEmptyIfApplicable : ValidationRuleBase<Train>
{
  public TrainIdNumberMustNotBeEmptyIfApplicable(IMetadataProvider<Train> metadataProvider) : base(metadataProvider)
  {
  }

  protected override void ValidateCore(Train target, ValidationReport report, IDictionary<string, object> context)
  {
    // Either flag exempts the train. A train with both flags set is reported by the rule that
    // forbids that pair.
    if (target.IsTrainIdNumberUnknown || target.IsTrainIdNumberNotApplicable)
      return;

    // Because IsNullOrWhiteSpace is used, an ID of " " is reported as missing.
    if (string.IsNullOrWhiteSpace(target.TrainIdNumber))
      report.AddRecord(ValidationStatus.RequiredCondition).ForRule(this).AddTarget(target, nameof(target.TrainIdNumber)).Append($"You must enter the ID number of {MetadataProvider.GetHumanReadableDescription(target)} or select Unknown.");
  }
}
