/*
 * Marks the unknown tow service flag invalid when it is set while the tow status is missing or
 * lacks the Yes tag.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles;

public class IsTowServiceUnknownMustBeFalseIfNotApplicable : ValidationRuleBase<Vehicle>
{
    public IsTowServiceUnknownMustBeFalseIfNotApplicable(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider)
    {
    }

    protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
    {
        // A clear flag is accepted whatever the tow status is.
        if (!target.IsTowServiceUnknown)
        {
            return;
        }

        // A null tow status counts the same as a non-Yes one. For example, a flag of true with
        // TowStatus null gives an Invalid record.
        if (target.TowStatus == null || !target.TowStatus.IsYes)
        {
            report.AddRecord(ValidationStatus.Invalid)
                  .ForRule(this)
                  .AddTarget(target, nameof(Vehicle.IsTowServiceUnknown))
                  .Append($"{this.MetadataProvider.GetCodeDescription(target)}.{nameof(Vehicle.IsTowServiceUnknown)} must be false when {nameof(Vehicle.TowStatus)} does not have the Yes tag.");
        }
    }
}
