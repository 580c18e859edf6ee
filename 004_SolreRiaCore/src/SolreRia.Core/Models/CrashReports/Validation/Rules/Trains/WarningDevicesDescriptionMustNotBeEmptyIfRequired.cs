/*
 * Requires a non-blank warning devices description, as a RequiredCondition, when at least one
 * selected device carries the RequiresDescription tag.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports.ReferenceData;
using System.Collections.Generic;
using System.Linq;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains;

public class WarningDevicesDescriptionMustNotBeEmptyIfRequired : ValidationRuleBase<Train>
{
  public WarningDevicesDescriptionMustNotBeEmptyIfRequired(IMetadataProvider<Train> metadataProvider) : base(metadataProvider)
  {
  }

  protected override void ValidateCore(Train target, ValidationReport report, IDictionary<string, object> context)
  {
    // One tagged device among several is enough to require the text. An empty list, or a list
    // where no device is tagged, returns here.
    if (!target.WarningDevices.Any(x => x.RequiresDescription))
      return;

    // Blank or whitespace text is reported. The must-be-null rule covers any text supplied when no
    // device is tagged.
    if (string.IsNullOrWhiteSpace(target.WarningDevicesDescription))
      report.AddRecord(ValidationStatus.RequiredCondition).ForRule(this).AddTarget(target, nameof(target.WarningDevicesDescription)).Append($"You must describe the warning devices present for {MetadataProvider.GetHumanReadableDescription(target)}.");
  }
}
