/*
 * Gives the composite base class the attachment rules and points it at the report's Attachments,
 * the collection those rules are run against.
 */
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules {
    public class RunAttachmentRules : ChildCompositeValidationRuleBase<CrashReport, Attachment> {
        public RunAttachmentRules(IEnumerable<IValidationRule<Attachment>> childRules)
            : base(childRules) {
        }

        protected override IEnumerable<Attachment> GetChildrenFromParent(CrashReport parent) {
            // The collection is returned unchanged, with no filtering.
            return parent.Attachments;
        }
    }
}
