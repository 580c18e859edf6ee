/*
 * Validation rule for citations. When TicketNumber is null, empty or whitespace, it adds an Error
 * record that targets TicketNumber, with a message naming the citation through its human-readable
 * description.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Citations
{
    public class TicketNumberMustNotBeEmpty : ValidationRuleBase<Citation>
    {
        public TicketNumberMustNotBeEmpty(IMetadataProvider<Citation> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Citation target, ValidationReport report, IDictionary<string, object> context)
        {
            // A whitespace-only ticket number such as " " counts as empty.
            if (String.IsNullOrWhiteSpace(target.TicketNumber))
            {
                report.AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(Citation.TicketNumber))
                    .Append($"You must enter the ticket number for {MetadataProvider.GetHumanReadableDescription(target)}.");
            }
        }
    }
}
