/*
 * Maximum-length rule for Attachment.Type. The base class receives the property name, and this
 * override only supplies the string to check.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Attachments
{
    public class TypeMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<Attachment>
    {
        public TypeMustBeWithinMaximumLength(IMetadataProvider<Attachment> metadataProvider) : base(metadataProvider, nameof(Attachment.Type))
        {

        }

        protected override string GetValue(Attachment target)
        {
            return target.Type;
        }
    }
}
