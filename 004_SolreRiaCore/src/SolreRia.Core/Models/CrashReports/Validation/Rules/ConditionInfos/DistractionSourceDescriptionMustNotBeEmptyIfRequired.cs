/*
 * Reports an Error when the selected distraction source requires a description but none is filled
 * in. The two early returns mean nothing is checked when no source is chosen or when the source
 * lacks RequiresDescription. The missing-source case is reported by
 * DistractionSourceMustNotBeEmpty instead.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.ConditionInfos
{
    public class DistractionSourceDescriptionMustNotBeEmptyIfRequired : ValidationRuleBase<ConditionInfo>
    {
        public DistractionSourceDescriptionMustNotBeEmptyIfRequired(IMetadataProvider<ConditionInfo> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(ConditionInfo target, ValidationReport report, IDictionary<string, object> context)
        {
            if (target.DistractionSource == null)
            {
                return;
            }
            
            if (!target.DistractionSource.RequiresDescription)
            {
                return;
            }
            
            // Null, empty and whitespace-only descriptions all fail, so a value of only spaces is
            // reported like a missing one.
            if (string.IsNullOrWhiteSpace(target.DistractionSourceDescription))
            {
                report
                    .AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.DistractionSourceDescription))
                    .Append("You must describe the source of the distraction to " + MetadataProvider.GetHumanReadableDescription(target) + ".");
            }
        }
    }
}
