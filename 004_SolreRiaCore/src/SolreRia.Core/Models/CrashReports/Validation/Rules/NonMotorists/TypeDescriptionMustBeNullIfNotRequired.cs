/*
 * Reports a non-motorist whose type description is set although the type is missing or does not
 * carry RequiresDescription. The record is at Information level and names the field in code form
 * via GetCodeDescription.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.NonMotorists;

public class TypeDescriptionMustBeNullIfNotRequired : ValidationRuleBase<NonMotorist>
{
    public TypeDescriptionMustBeNullIfNotRequired(IMetadataProvider<NonMotorist> metadataProvider) : base(metadataProvider)
    {
    }

    protected override void ValidateCore(NonMotorist target, ValidationReport report, IDictionary<string, object> context)
    {
        // A null type takes the same path as a type without RequiresDescription. Any non-null
        // description, including "", is then reported.
        if (target.Type == null || !target.Type.RequiresDescription)
        {
            if (target.TypeDescription is not null)
            {
                report.AddRecord(ValidationStatus.Information)
                    .ForRule(this)
                    .AddTarget(target, nameof(NonMotorist.TypeDescription))
                    .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(NonMotorist.TypeDescription)} must be null if {nameof(NonMotorist.Type)} does not have the RequiresDescription tag.");
            }
        }
    }
}
