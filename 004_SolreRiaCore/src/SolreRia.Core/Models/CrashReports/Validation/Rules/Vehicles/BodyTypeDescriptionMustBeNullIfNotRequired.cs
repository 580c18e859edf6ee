/*
 * Adds an advisory record on BodyTypeDescription when a vehicle stores a body type description
 * that its body type does not call for. A missing body type counts as not calling for one.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles;

public class BodyTypeDescriptionMustBeNullIfNotRequired : ValidationRuleBase<Vehicle>
{
    public BodyTypeDescriptionMustBeNullIfNotRequired(IMetadataProvider<Vehicle> metadataProvider)
        : base(metadataProvider)
    {
    }

    protected override void ValidateCore(Vehicle target,
                                         ValidationReport report,
                                         IDictionary<string, object> context)
    {
        // A null body type is handled the same as one without RequiresDescription. The
        // short-circuit also keeps RequiresDescription from being read on a null reference.
        if (target.BodyType == null || !target.BodyType.RequiresDescription)
        {
            // Any non-null description trips the advisory, including an empty string.
            if (target.BodyTypeDescription is not null)
            {
                report.AddRecord(ValidationStatus.Advisory)
                      .ForRule(this)
                      .AddTarget(target,
                                 nameof(target.BodyTypeDescription))
                      .Append($"{this.MetadataProvider.GetCodeDescription(target)}.{nameof(target.BodyTypeDescription)} must be null if {nameof(target.BodyType)} does not have the RequiresDescription tag.");
            }
        }
    }
}
