/*
 * Records an Error when TrackOwnerAddressState is set while the track owner's address is marked
 * unknown.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports.ReferenceData;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains;

public class TrackOwnerAddressStateMustBeNullIfUnknown : ValidationRuleBase<Train>
{
  public TrackOwnerAddressStateMustBeNullIfUnknown(IMetadataProvider<Train> metadataProvider) : base(metadataProvider)
  {
  }

  protected override void ValidateCore(Train target, ValidationReport report, IDictionary<string, object> context)
  {
    // With the state null, the description rules treat the state as needing no description. An
    // unknown address therefore passes every state rule only when both the state and the state
    // description are null.
    if (target.IsTrackOwnerAddressUnknown && target.TrackOwnerAddressState != null)
      report.AddRecord(ValidationStatus.Error).ForRule(this).AddTarget(target, nameof(target.TrackOwnerAddressState)).Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.TrackOwnerAddressState)} must be null when {nameof(target.IsTrackOwnerAddressUnknown)} is true.");
  }
}
