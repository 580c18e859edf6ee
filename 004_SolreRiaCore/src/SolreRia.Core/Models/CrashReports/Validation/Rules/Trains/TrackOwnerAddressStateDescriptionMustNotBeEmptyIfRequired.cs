/*
 * Requires a non-blank state description, as a RequiredCondition, when the track owner's address
 * state carries the RequiresDescription tag.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports.ReferenceData;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains;

public class TrackOwnerAddressStateDescriptionMustNotBeEmptyIfRequired : ValidationRuleBase<Train>
{
  public TrackOwnerAddressStateDescriptionMustNotBeEmptyIfRequired(IMetadataProvider<Train> metadataProvider) : base(metadataProvider)
  {
  }

  protected override void ValidateCore(Train target, ValidationReport report, IDictionary<string, object> context)
  {
    // A missing state is left to the state-required rule. Returning here also avoids reading
    // RequiresDescription on null.
    if (target.TrackOwnerAddressState == null)
      return;

    // States without the tag need no text, and the must-be-null rule covers any text supplied for
    // them.
    if (!target.TrackOwnerAddressState.RequiresDescription)
      return;

    // For example, a tagged state with the description "  " fails here.
    if (string.IsNullOrWhiteSpace(target.TrackOwnerAddressStateDescription))
      report.AddRecord(ValidationStatus.RequiredCondition).ForRule(this).AddTarget(target, nameof(target.TrackOwnerAddressStateDescription)).Append($"You must describe state for the address of the track owner for {MetadataProvider.GetHumanReadableDescription(target)}.");
  }
}
