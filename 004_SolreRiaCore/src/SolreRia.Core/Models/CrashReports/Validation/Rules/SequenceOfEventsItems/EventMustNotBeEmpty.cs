/*
 * Adds a Warning record when a sequence-of-events item has no event type selected. The record
 * targets the item's Event property.
 */
using System.Collections.Generic;
using ECrash.Core.Models.ReferenceData;
using ECrash.Core.Models.Validation;
using ECrash.Core.Models.Metadata;


namespace SolreRia.Core.Models.CrashReports.Validation.Rules.SequenceOfEventsItems
{
    /// <summary>
    /// The event must not be empty.
    /// </summary>
    public class EventMustNotBeEmpty : ValidationRuleBase<SequenceOfEventsItem>
    {
        ///<summary>
        ///The constructor.
        ///</summary>
        ///<param name="metadataProvider"> An <see cref="IMetadataProvider{T}"/>. </param>
        public EventMustNotBeEmpty(IMetadataProvider<SequenceOfEventsItem> metadataProvider)
            : base(metadataProvider)
        {
        }

        ///<inheritdoc/>
        protected override void ValidateCore(SequenceOfEventsItem target, ValidationReport report, IDictionary<string, object> context)
        {
            // Only a null Event is flagged here. The separate description rules return early on a
            // null Event, so a missing event is reported only by this rule.
            if(target.Event == null)
            {
                // The message names the item through the metadata provider's human-readable
                // description, not its code description.
                report.AddRecord(ValidationStatus.Warning)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.Event))
                    .Append($"You must select the type of event that occurred for {MetadataProvider.GetHumanReadableDescription(target)}.");
            }            
        }
    }
}
