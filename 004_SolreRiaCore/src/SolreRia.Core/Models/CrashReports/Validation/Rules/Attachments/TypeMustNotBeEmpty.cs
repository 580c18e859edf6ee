/*
 * Validation rule for attachments. When Type is null, empty or whitespace, it adds an Error record
 * that targets the Type property, with a message naming the attachment through its human-readable
 * description.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Attachments
{
    public class TypeMustNotBeEmpty : ValidationRuleBase<Attachment>
    {
        public TypeMustNotBeEmpty(IMetadataProvider<Attachment> metadataProvider) :
            base(metadataProvider)
        {

        }

        protected override void ValidateCore(Attachment target, ValidationReport report, IDictionary<string, object> context)
        {
            // A Type of "  " fails here just like null or "".
            if (String.IsNullOrWhiteSpace(target.Type))
            {
                report.AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(Attachment.Type))
                    .Append($"You must enter the type of attachment that {MetadataProvider.GetHumanReadableDescription(target)} is.");
            }
        }
    }
}
