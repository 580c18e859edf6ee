/*
 * Records an Error when a train's struck car position is marked both unknown and not applicable,
 * treating the two flags as mutually exclusive.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports.ReferenceData;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains;

public class StruckCarPositionMustNotBeNotApplicableAndUnknown : ValidationRuleBase<Train>
{
  public StruckCarPositionMustNotBeNotApplicableAndUnknown(IMetadataProvider<Train> metadataProvider) : base(metadataProvider)
  {
  }

  protected override void ValidateCore(Train target, ValidationReport report, IDictionary<string, object> context)
  {
    // Both flag properties are added as targets, so the one record points at each of them. Either
    // flag on its own passes.
    if (target.IsStruckCarPositionUnknown && target.IsStruckCarPositionNotApplicable)
      report.AddRecord(ValidationStatus.Error).ForRule(this).AddTarget(target, nameof(target.IsStruckCarPositionUnknown)).AddTarget(target, nameof(target.IsStruckCarPositionNotApplicable)).Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.IsStruckCarPositionUnknown)} and {nameof(target.IsStruckCarPositionNotApplicable)} must not both be true.");
  }
}
