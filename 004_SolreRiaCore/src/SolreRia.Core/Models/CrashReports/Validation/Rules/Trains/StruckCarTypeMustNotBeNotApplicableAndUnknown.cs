/*
 * Records an Error for any train whose struck car type is marked both Unknown and Not Applicable,
 * targeting both flag properties so the record points at each.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports.ReferenceData;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains;

public class StruckCarTypeMustNotBeNotApplicableAndUnknown : ValidationRuleBase<Train>
{
  public StruckCarTypeMustNotBeNotApplicableAndUnknown(IMetadataProvider<Train> metadataProvider) : base(metadataProvider)
  {
  }

  protected override void ValidateCore(Train target, ValidationReport report, IDictionary<string, object> context)
  {
    // Only the combination fails; one flag, or none, leaves the report untouched. The empty-value
    // rule skips such a train, because either flag makes it return early.
    if (target.IsStruckCarTypeUnknown && target.IsStruckCarTypeNotApplicable)
      report.AddRecord(ValidationStatus.Error).ForRule(this).AddTarget(target, nameof(target.IsStruckCarTypeUnknown)).AddTarget(target, nameof(target.IsStruckCarTypeNotApplicable)).Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.IsStruckCarTypeUnknown)} and {nameof(target.IsStruckCarTypeNotApplicable)} must not both be true.");
  }
}
