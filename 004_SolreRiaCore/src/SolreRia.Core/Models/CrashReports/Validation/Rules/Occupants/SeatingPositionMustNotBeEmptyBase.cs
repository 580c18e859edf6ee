/*
 * Adds a Warning when an occupant has no seating position. Subclasses choose the occupant type,
 * and the message names the occupant through the metadata provider.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Occupants
{
    public abstract class SeatingPositionMustNotBeEmptyBase<T> : ValidationRuleBase<T>
        where T : Occupant
    {
        protected SeatingPositionMustNotBeEmptyBase(IMetadataProvider<T> metadataProvider)
            : base(metadataProvider)
        { }

        protected override void ValidateCore(T target, ValidationReport report, IDictionary<string, object?> context)
        {
            // Only null counts as missing. Any chosen seat, including an exterior one, passes this
            // rule.
            if (target.SeatingPosition == null)
            {
                report.AddRecord(ValidationStatus.Warning)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.SeatingPosition))
                    .Append($"You must indicate the seating position of {MetadataProvider.GetHumanReadableDescription(target)}.");
            }
        }
    }
}
