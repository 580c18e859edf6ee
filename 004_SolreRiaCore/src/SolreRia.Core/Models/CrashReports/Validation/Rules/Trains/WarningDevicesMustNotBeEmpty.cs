/*
 * Records a RequiredCondition when the train's WarningDevices collection is empty.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports.ReferenceData;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains;

public class WarningDevicesMustNotBeEmpty : ValidationRuleBase<Train>
{
  public WarningDevicesMustNotBeEmpty(IMetadataProvider<Train> metadataProvider) : base(metadataProvider)
  {
  }

  protected override void ValidateCore(Train target, ValidationReport report, IDictionary<string, object> context)
  {
    // Only the number of items is checked, so a single selected device of any kind satisfies this
    // rule. Which devices were chosen matters only to the description rules.
    if (target.WarningDevices.Count == 0)
      report.AddRecord(ValidationStatus.RequiredCondition).ForRule(this).AddTarget(target, nameof(target.WarningDevices)).Append($"You must select the types of warning devices that were present for {MetadataProvider.GetHumanReadableDescription(target)}, if any.");
  }
}
