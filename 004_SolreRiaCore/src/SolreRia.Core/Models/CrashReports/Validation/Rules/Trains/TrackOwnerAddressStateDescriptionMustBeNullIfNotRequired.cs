/*
 * Records an Error when a state description is present but the chosen state is null or lacks the
 * RequiresDescription tag.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports.ReferenceData;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains;

public class TrackOwnerAddressStateDescriptionMustBeNullIfNotRequired : ValidationRuleBase<Train>
{
  public TrackOwnerAddressStateDescriptionMustBeNullIfNotRequired(IMetadataProvider<Train> metadataProvider) : base(metadataProvider)
  {
  }

  protected override void ValidateCore(Train target, ValidationReport report, IDictionary<string, object> context)
  {
    // A null state is treated the same as a state that needs no description, so clearing the state
    // also requires clearing its description. This is the complement of the rule that demands a
    // description when RequiresDescription is true.
    if (target.TrackOwnerAddressState == null || !target.TrackOwnerAddressState.RequiresDescription)
    {
      // The check is != null, so even "" counts as a description that must be removed.
      if (target.TrackOwnerAddressStateDescription != null)
        report.AddRecord(ValidationStatus.Error).ForRule(this).AddTarget(target, nameof(target.TrackOwnerAddressStateDescription)).Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.TrackOwnerAddressStateDescription)} must be null if {nameof(target.TrackOwnerAddressState)} does not have the RequiresDescription tag.");
    }
  }
}
