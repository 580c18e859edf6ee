/*
 * Adds an advisory record on TagStateDescription when a trailer stores a tag state description
 * that its tag state does not call for. A missing tag state counts as not calling for one.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.VehicleTrailers;

public class TagStateDescriptionMustBeNullIfNotRequired : ValidationRuleBase<VehicleTrailer>
{
    public TagStateDescriptionMustBeNullIfNotRequired(IMetadataProvider<VehicleTrailer> metadataProvider)
        : base(metadataProvider)
    {
    }

    protected override void ValidateCore(VehicleTrailer target,
                                         ValidationReport report,
                                         IDictionary<string, object> context)
    {
        // A null tag state is handled the same as one without RequiresDescription. The
        // short-circuit also keeps RequiresDescription from being read on a null reference.
        if (target.TagState == null || !target.TagState.RequiresDescription)
        {
            // Any non-null description trips the advisory, including an empty string.
            if (target.TagStateDescription is not null)
            {
                report.AddRecord(ValidationStatus.Advisory)
                      .ForRule(this)
                      .AddTarget(target,
                                 nameof(target.TagStateDescription))
                      .Append($"{this.MetadataProvider.GetCodeDescription(target)}.{nameof(target.TagStateDescription)} must be null if {nameof(target.TagState)} does not have the RequiresDescription tag.");
            }
        }
    }
}
