/*
 * Records an Error when TrainIdNumber is non-null while IsTrainIdNumberUnknown is true.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports.ReferenceData;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains;

public class TrainIdNumberMustBeNullIfUnknown : ValidationRuleBase<Train>
{
  public TrainIdNumberMustBeNullIfUnknown(IMetadataProvider<Train> metadataProvider) : base(metadataProvider)
  {
  }

  protected override void ValidateCore(Train target, ValidationReport report, IDictionary<string, object> context)
  {
    // Only the Unknown flag is tested here. An ID of "" with the flag set still fails, because the
    // check is != null rather than a blank test.
    if (target.TrainIdNumber != null && target.IsTrainIdNumberUnknown)
      report.AddRecord(ValidationStatus.Error).ForRule(this).AddTarget(target, nameof(target.TrainIdNumber)).Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.TrainIdNumber)} must be null when {nameof(target.IsTrainIdNumberUnknown)} is true.");
  }
}
