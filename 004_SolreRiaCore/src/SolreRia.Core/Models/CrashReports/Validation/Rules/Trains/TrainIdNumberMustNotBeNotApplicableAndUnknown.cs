/*
 * Records an Error when the train ID number is marked both Unknown and Not Applicable, targeting
 * both flags so the record points at each.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports.ReferenceData;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains;

public class TrainIdNumberMustNotBeNotApplicableAndUnknown : ValidationRuleBase<Train>
{
  public TrainIdNumberMustNotBeNotApplicableAndUnknown(IMetadataProvider<Train> metadataProvider) : base(metadataProvider)
  {
  }

  protected override void ValidateCore(Train target, ValidationReport report, IDictionary<string, object> context)
  {
    // The required rule returns early when either flag is set, so a train with both flags raises
    // nothing there. That case is reported here instead.
    if (target.IsTrainIdNumberUnknown && target.IsTrainIdNumberNotApplicable)
      report.AddRecord(ValidationStatus.Error).ForRule(this).AddTarget(target, nameof(target.IsTrainIdNumberUnknown)).AddTarget(target, nameof(target.IsTrainIdNumberNotApplicable)).Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.IsTrainIdNumberUnknown)} and {nameof(target.IsTrainIdNumberNotApplicable)} must not both be true.");
  }
}
