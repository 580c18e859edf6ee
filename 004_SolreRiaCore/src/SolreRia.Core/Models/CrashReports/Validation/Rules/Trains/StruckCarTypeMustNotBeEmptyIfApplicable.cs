/*
 * Requires a struck car type, recorded as a RequiredCondition, unless the train is marked Unknown
 * or Not Applicable for it.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports.ReferenceData;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains;

public class StruckCarTypeMustNotBeEmptyIfApplicable : ValidationRuleBase<Train>
{
  public StruckCarTypeMustNotBeEmptyIfApplicable(IMetadataProvider<Train> metadataProvider) : base(metadataProvider)
  {
  }

  protected override void ValidateCore(Train target, ValidationReport report, IDictionary<string, object> context)
  {
    // Returning early on either flag means this rule and the must-be-null rules can never both
    // fire for the same train.
    if (target.IsStruckCarTypeUnknown || target.IsStruckCarTypeNotApplicable)
      return;

    // IsNullOrWhiteSpace treats null, "" and "  " alike, so a blank entry is reported as missing.
    if (string.IsNullOrWhiteSpace(target.StruckCarType))
      report.AddRecord(ValidationStatus.RequiredCondition).ForRule(this).AddTarget(target, nameof(target.StruckCarType)).Append($"You must enter the type of the struck car for {MetadataProvider.GetHumanReadableDescription(target)} or select Unknown or Not Applicable.");
  }
}
