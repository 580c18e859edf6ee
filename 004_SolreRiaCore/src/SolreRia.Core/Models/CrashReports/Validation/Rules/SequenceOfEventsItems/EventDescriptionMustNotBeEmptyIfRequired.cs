using System.Collections.Generic;
using ECrash.Core.Models.ReferenceData;
using ECrash.Core.Models.Validation;
using ECrash.Core.Models.Metadata;


namespace SolreRia.Core.Models.CrashReports.Validation.Rules.SequenceOfEventsItems
{
    /// <summary>
    /// The event description must not be empty if the Event has a RequiresDescription reference data tag.
    /// The reference data tag is RequiresDescription. Admins manage the tag through Admin, Reference Data, 
    /// Manage Other Codes, Manage Codes With Tags. Codes that have the RequiresDescription tag are SequenceOfEventss 
    /// managed through Admin, Reference Data, Manage Codes, Sequence of Events Events.
    /// </summary>
    public class EventDescriptionMustNotBeEmptyIfRequired : ValidationRuleBase<SequenceOfEventsItem>
    {
        ///<summary>
        ///The constructor.
        ///</summary>
        ///<param name="metadataProvider"> An <see cref="IMetadataProvider{T}"/>. </param>
        public EventDescriptionMustNotBeEmptyIfRequired(IMetadataProvider<SequenceOfEventsItem> metadataProvider)
            : base(metadataProvider)
        {
        }

        ///<inheritdoc/>
        protected override void ValidateCore(SequenceOfEventsItem target, ValidationReport report, IDictionary<string, object> context)
        {
            // A missing event is reported by the event must-not-be-empty rule, so this rule stays
            // silent. The early return also keeps RequiresDescription from being read through
            // null.
            if (target.Event == null)
            {
                return;
            }
            // Events without the tag need no description; the must-be-null rule then requires it
            // to be absent.
            if(!target.Event.RequiresDescription)
            {
                return;
            }
            // Whitespace-only text counts as missing and raises the same Warning as null.
            if (string.IsNullOrWhiteSpace(target.EventDescription))
            {
                report.AddRecord(ValidationStatus.Warning)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.EventDescription))
                    .Append($"You must describe the event that occurred for {MetadataProvider.GetHumanReadableDescription(target)}.");
            }
        }
    }
}
