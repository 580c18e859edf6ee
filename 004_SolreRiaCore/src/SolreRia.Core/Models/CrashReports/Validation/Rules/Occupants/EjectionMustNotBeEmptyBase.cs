/*
 * Adds a Warning when an occupant has no ejection value. Subclasses choose the occupant type, and
 * the message names the occupant through the metadata provider.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Occupants
{
    public abstract class EjectionMustNotBeEmptyBase<T> : ValidationRuleBase<T>
       where T : Occupant
    {
        protected EjectionMustNotBeEmptyBase(IMetadataProvider<T> metadataProvider)
            : base(metadataProvider)
        { }

        protected override void ValidateCore(T target, ValidationReport report, IDictionary<string, object?> context)
        {
            // Only null counts as empty. Unknown and Not Applicable are valid answers here.
            if (target.Ejection == null)
            {
                report.AddRecord(ValidationStatus.Warning)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.Ejection))
                    .Append($"You must indicate whether {MetadataProvider.GetHumanReadableDescription(target)} was ejected from the vehicle during the crash.");
            }
        }
    }
}
