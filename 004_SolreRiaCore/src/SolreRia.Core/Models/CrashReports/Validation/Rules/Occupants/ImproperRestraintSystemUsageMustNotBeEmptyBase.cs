/*
 * Adds a Warning when an occupant's improper restraint system usage is not set. Subclasses choose
 * the occupant type, and the message names the occupant through the metadata provider.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Occupants
{
    public abstract class ImproperRestraintSystemUsageMustNotBeEmptyBase<T> : ValidationRuleBase<T>
       where T : Occupant
    {
        protected ImproperRestraintSystemUsageMustNotBeEmptyBase(IMetadataProvider<T> metadataProvider)
            : base(metadataProvider)
        { }

        protected override void ValidateCore(T target, ValidationReport report, IDictionary<string, object?> context)
        {
            // Only null counts as missing. Any selected value passes, and no other field is
            // consulted.
            if (target.ImproperRestraintSystemUsage == null)
            {
                report.AddRecord(ValidationStatus.Warning)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.ImproperRestraintSystemUsage))
                    .Append($"You must indicate whether there was any indication of improper restraint system use by {MetadataProvider.GetHumanReadableDescription(target)}.");
            }
        }
    }
}
