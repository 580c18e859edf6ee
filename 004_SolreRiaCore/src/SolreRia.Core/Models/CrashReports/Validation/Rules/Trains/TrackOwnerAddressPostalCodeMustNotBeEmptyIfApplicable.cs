/*
 * Requires a postal code for the track owner's address, recorded as a RequiredCondition, unless
 * the address is marked unknown.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports.ReferenceData;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains;

public class TrackOwnerAddressPostalCodeMustNotBeEmptyIfApplicable : ValidationRuleBase<Train>
{
  public TrackOwnerAddressPostalCodeMustNotBeEmptyIfApplicable(IMetadataProvider<Train> metadataProvider) : base(metadataProvider)
  {
  }

  protected override void ValidateCore(Train target, ValidationReport report, IDictionary<string, object> context)
  {
    // Skipping here when the address is unknown leaves that case to the must-be-null rule for the
    // postal code.
    if (target.IsTrackOwnerAddressUnknown)
      return;

    // Only emptiness is checked. This rule does not examine the code's format, so any non-blank
    // text such as "x" passes.
    if (string.IsNullOrWhiteSpace(target.TrackOwnerAddressPostalCode))
      report.AddRecord(ValidationStatus.RequiredCondition).ForRule(this).AddTarget(target, nameof(target.TrackOwnerAddressPostalCode)).Append($"You must enter the postal code for the address of {MetadataProvider.GetHumanReadableDescription(target)}'s track owner or select Unknown.");
  }
}
