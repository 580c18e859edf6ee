/*
 * Rejects a distraction source description when the selected distraction source does not call for
 * one. ValidateCore adds at most one Rejection record, and its message is built from the record's
 * code description and the property name.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.ConditionInfos
{
    using SolreRia.Core.Models.CrashReports.ReferenceData;

    public class DistractionSourceDescriptionMustBeNullIfNotRequired : ValidationRuleBase<ConditionInfo>
    {
        public DistractionSourceDescriptionMustBeNullIfNotRequired(IMetadataProvider<ConditionInfo> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(ConditionInfo target, ValidationReport report, IDictionary<string, object> context)
        {
            // A null source is treated like a source without RequiresDescription, so any
            // description paired with no source is rejected.
            if (target.DistractionSource == null || !target.DistractionSource.RequiresDescription)
            {
                // Only null passes. An empty or whitespace string still counts as a value here,
                // unlike the IsNullOrWhiteSpace test in the matching not-empty rule.
                if (target.DistractionSourceDescription != null)
                {
                    report
                        .AddRecord(ValidationStatus.Rejection)
                        .ForRule(this)
                        .AddTarget(target, nameof(target.DistractionSourceDescription))
                        .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.DistractionSourceDescription)} must be null if {nameof(target.DistractionSource)} does not have the RequiresDescription tag.");
                }
            }
        }
    }
}
