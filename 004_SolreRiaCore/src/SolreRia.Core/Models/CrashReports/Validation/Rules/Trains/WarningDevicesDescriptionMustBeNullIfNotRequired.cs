/*
 * Records an Error when a warning devices description is present but none of the selected warning
 * devices carries the RequiresDescription tag.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports.ReferenceData;
using System.Collections.Generic;
using System.Linq;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains;

public class WarningDevicesDescriptionMustBeNullIfNotRequired : ValidationRuleBase<Train>
{
  public WarningDevicesDescriptionMustBeNullIfNotRequired(IMetadataProvider<Train> metadataProvider) : base(metadataProvider)
  {
  }

  protected override void ValidateCore(Train target, ValidationReport report, IDictionary<string, object> context)
  {
    // Any returns false on an empty list, so a train with no devices selected must also have a
    // null description. For example, two untagged devices with the description "x" fail, while
    // adding one tagged device makes it pass.
    if (!target.WarningDevices.Any(x => x.RequiresDescription) && target.WarningDevicesDescription != null)
      report.AddRecord(ValidationStatus.Error).ForRule(this).AddTarget(target, nameof(target.WarningDevicesDescription)).Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.WarningDevicesDescription)} must be null if {nameof(target.WarningDevices)} does not have the RequiresDescription tag.");
  }
}
