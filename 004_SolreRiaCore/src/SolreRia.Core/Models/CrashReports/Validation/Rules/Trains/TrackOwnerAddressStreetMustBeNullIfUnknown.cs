/*
 * Records an Error when TrackOwnerAddressStreet is non-null while IsTrackOwnerAddressUnknown is
 * true.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports.ReferenceData;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains;

public class TrackOwnerAddressStreetMustBeNullIfUnknown : ValidationRuleBase<Train>
{
  public TrackOwnerAddressStreetMustBeNullIfUnknown(IMetadataProvider<Train> metadataProvider) : base(metadataProvider)
  {
  }

  protected override void ValidateCore(Train target, ValidationReport report, IDictionary<string, object> context)
  {
    // This pairs with the street required rule, which returns early on the same flag, so at most
    // one of the two reports the street for any train. A street of "" with the flag set fails
    // here.
    if (target.IsTrackOwnerAddressUnknown && target.TrackOwnerAddressStreet != null)
      report.AddRecord(ValidationStatus.Error).ForRule(this).AddTarget(target, nameof(target.TrackOwnerAddressStreet)).Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.TrackOwnerAddressStreet)} must be null when {nameof(target.IsTrackOwnerAddressUnknown)} is true.");
  }
}
