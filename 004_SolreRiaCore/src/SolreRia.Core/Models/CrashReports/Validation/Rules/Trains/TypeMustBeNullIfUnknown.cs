/*
 * Records an Error when the free-text Type is non-null while IsTypeUnknown is true.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports.ReferenceData;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains;

public class TypeMustBeNullIfUnknown : ValidationRuleBase<Train>
{
  public TypeMustBeNullIfUnknown(IMetadataProvider<Train> metadataProvider) : base(metadataProvider)
  {
  }

  protected override void ValidateCore(Train target, ValidationReport report, IDictionary<string, object> context)
  {
    // This rule is separate from TrainType and covers only the string Type field. Even "" fails
    // while the flag is set.
    if (target.Type != null && target.IsTypeUnknown)
      report.AddRecord(ValidationStatus.Error).ForRule(this).AddTarget(target, nameof(target.Type)).Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.Type)} must be null when {nameof(target.IsTypeUnknown)} is true.");
  }
}
