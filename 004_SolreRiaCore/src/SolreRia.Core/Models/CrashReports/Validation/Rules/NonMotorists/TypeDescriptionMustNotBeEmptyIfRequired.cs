/*
 * Requires a non-blank type description when the non-motorist's type carries RequiresDescription.
 * When it is blank, an Error is recorded with a message built from the human-readable description.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports.ReferenceData;
using System;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.NonMotorists;

public class TypeDescriptionMustNotBeEmptyIfRequired : ValidationRuleBase<NonMotorist>
{
    public TypeDescriptionMustNotBeEmptyIfRequired(IMetadataProvider<NonMotorist> metadataProvider) : base(metadataProvider)
    {
    }

    protected override void ValidateCore(NonMotorist target, ValidationReport report, IDictionary<string, object> context)
    {
        // Test for null before reading RequiresDescription. A missing type is reported by
        // TypeMustNotBeEmpty, not here.
        if (target.Type == null)
        {
            return;
        }

        if (!target.Type.RequiresDescription)
        {
            return;
        }

        // Null, empty and whitespace-only descriptions all fail this check.
        if (string.IsNullOrWhiteSpace(target.TypeDescription))
        {
            report.AddRecord(ValidationStatus.Error)
                .ForRule(this)
                .AddTarget(target, nameof(NonMotorist.TypeDescription))
                .Append($"You must describe the type of {MetadataProvider.GetHumanReadableDescription(target)}.");
        }
    }

}
