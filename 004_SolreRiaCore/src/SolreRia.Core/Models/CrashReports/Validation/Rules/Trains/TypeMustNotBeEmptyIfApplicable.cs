/*
 * Requires a non-blank Type, recorded as a RequiredCondition, unless IsTypeUnknown is set.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports.ReferenceData;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains;

public class TypeMustNotBeEmptyIfApplicable : ValidationRuleBase<Train>
{
  public TypeMustNotBeEmptyIfApplicable(IMetadataProvider<Train> metadataProvider) : base(metadataProvider)
  {
  }

  protected override void ValidateCore(Train target, ValidationReport report, IDictionary<string, object> context)
  {
    // When the flag is set, the must-be-null rule takes over, so Type must then be null rather
    // than blank.
    if (target.IsTypeUnknown)
      return;

    // A Type of " " counts as missing.
    if (string.IsNullOrWhiteSpace(target.Type))
      report.AddRecord(ValidationStatus.RequiredCondition).ForRule(this).AddTarget(target, nameof(target.Type)).Append($"You must provide a type of train for {MetadataProvider.GetHumanReadableDescription(target)} or select Unknown.");
  }
}
