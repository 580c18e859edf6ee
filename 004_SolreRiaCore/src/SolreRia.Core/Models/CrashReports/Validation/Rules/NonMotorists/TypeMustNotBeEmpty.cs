/*
 * Records an Error when a non-motorist has no type selected. Several other non-motorist rules skip
 * their checks in that case and rely on this one to report it.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.NonMotorists;

public class TypeMustNotBeEmpty : ValidationRuleBase<NonMotorist>
{
    public TypeMustNotBeEmpty(IMetadataProvider<NonMotorist> metadataProvider) : base(metadataProvider)
    {
    }

    protected override void ValidateCore(NonMotorist target, ValidationReport report, IDictionary<string, object> context)
    {
        // Only null fails here. Whether the type needs a description is handled by the
        // TypeDescription rules.
        if (target.Type == null)
        {
            report.AddRecord(ValidationStatus.Error)
                .ForRule(this)
                .AddTarget(target, nameof(NonMotorist.Type))
                .Append($"You must select the type of {MetadataProvider.GetHumanReadableDescription(target)}.");
        }
    }
}
