/*
 * Records an Error when StruckCarType is non-null while IsStruckCarTypeUnknown is true, matching
 * the Not Applicable rule for the other flag.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports.ReferenceData;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains;

public class StruckCarTypeMustBeNullIfUnknown : ValidationRuleBase<Train>
{
  public StruckCarTypeMustBeNullIfUnknown(IMetadataProvider<Train> metadataProvider) : base(metadataProvider)
  {
  }

  protected override void ValidateCore(Train target, ValidationReport report, IDictionary<string, object> context)
  {
    // Any non-null string, even an empty one, triggers the record. For example, Unknown set to
    // true with StruckCarType "" fails here.
    if (target.IsStruckCarTypeUnknown && target.StruckCarType != null)
      report.AddRecord(ValidationStatus.Error).ForRule(this).AddTarget(target, nameof(target.StruckCarType)).Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.StruckCarType)} must be null if {nameof(target.IsStruckCarTypeUnknown)} is true.");
  }
}
