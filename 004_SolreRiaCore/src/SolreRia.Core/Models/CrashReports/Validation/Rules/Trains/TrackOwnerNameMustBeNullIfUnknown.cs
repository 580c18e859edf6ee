/*
 * Records an Error when TrackOwnerName holds a value, even an empty string, while
 * IsTrackOwnerNameUnknown is true.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports.ReferenceData;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains;

public class TrackOwnerNameMustBeNullIfUnknown : ValidationRuleBase<Train>
{
  public TrackOwnerNameMustBeNullIfUnknown(IMetadataProvider<Train> metadataProvider) : base(metadataProvider)
  {
  }

  protected override void ValidateCore(Train target, ValidationReport report, IDictionary<string, object> context)
  {
    // The name has its own Unknown flag, separate from IsTrackOwnerAddressUnknown. An unknown name
    // with a known address, or the reverse, therefore passes both flags' checks.
    if (target.TrackOwnerName != null && target.IsTrackOwnerNameUnknown)
      report.AddRecord(ValidationStatus.Error).ForRule(this).AddTarget(target, nameof(target.TrackOwnerName)).Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.TrackOwnerName)} must be null when {nameof(target.IsTrackOwnerNameUnknown)} is true.");
  }
}
