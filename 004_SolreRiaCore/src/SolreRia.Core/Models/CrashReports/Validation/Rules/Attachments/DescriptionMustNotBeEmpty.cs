/*
 * Validation rule for attachments. When Description is null, empty or only whitespace, it adds an
 * Error record that targets the Description property. The message names the attachment through the
 * metadata provider's human-readable description.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Attachments
{
    public class DescriptionMustNotBeEmpty : ValidationRuleBase<Attachment>
    {
        public DescriptionMustNotBeEmpty(IMetadataProvider<Attachment> metadataProvider) :
            base(metadataProvider)
        {

        }

        protected override void ValidateCore(Attachment target, ValidationReport report, IDictionary<string, object> context)
        {
            // IsNullOrWhiteSpace also rejects a value such as "   ", not only null and "".
            if (String.IsNullOrWhiteSpace(target.Description))
            {
                report.AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(Attachment.Description))
                    .Append($"You must describe the contents of {MetadataProvider.GetHumanReadableDescription(target)}.");
            }
        }
    }
}
