namespace SolreRia.Core.Models.CrashReports.Validation.Rules;

public class NarrativeShouldMeetTheMinimumLength : ValidationRuleBase<CrashReport>
{
    /// <summary>
    /// This is compared with the trimmed length, so 99 characters of text plus padding still fall
    /// short.
    /// </summary>
    public const int MinimumLength = 100;

    /// <summary>
    /// Initializes a new instance of the <see cref="NarrativeShouldMeetTheMinimumLength"/> class.
    /// </summary>
    /// <param name="metadataProvider">
    /// The metadata provider.
    /// </param>
    public NarrativeShouldMeetTheMinimumLength(IMetadataProvider<CrashReport> metadataProvider)
        : base(metadataProvider)
    {
    }

    protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object?> context)
    {
        var length = target.Narrative.TrimmedLength();
        if (length == 0)
        {
            // This rule does not apply if the narrative is empty since that condition is handled/enforced by another rule.
            return;
        }

        // A length from 1 to 99 gets only an Information hint. A length of 100 or more passes.
        if (length < MinimumLength)
        {
            report
                .AddRecord(ValidationStatus.Information)
                .ForRule(this)
                .AddTarget(target, nameof(target.Narrative))
                .Append($"Your narrative is less than {MinimumLength} characters long.  Consider adding more detail to it.");
        }
    }
}
