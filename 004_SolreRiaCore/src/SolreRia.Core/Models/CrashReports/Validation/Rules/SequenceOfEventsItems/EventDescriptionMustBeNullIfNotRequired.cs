using System.Collections.Generic;
using ECrash.Core.Models.ReferenceData;
using ECrash.Core.Models.Validation;
using ECrash.Core.Models.Metadata;


namespace SolreRia.Core.Models.CrashReports.Validation.Rules.SequenceOfEventsItems
{
    /// <summary>
    /// The event description, when not null, must have the RequiresDescription reference data tag.
    /// The reference data tag is RequiresDescription. Admins manage the tag through Admin, Reference Data, 
    /// Manage Other Codes, Manage Codes With Tags. Codes that have the RequiresDescription tag are SequenceOfEventsEvents 
    /// managed through Admin, Reference Data, Manage Codes, Sequence of Events Events.
    /// </summary>
    public class EventDescriptionMustBeNullIfNotRequired : ValidationRuleBase<SequenceOfEventsItem>
    {
        ///<summary>
        ///The constructor.
        ///</summary>
        ///<param name="metadataProvider"> An <see cref="IMetadataProvider{T}"/>. </param>
        public EventDescriptionMustBeNullIfNotRequired(IMetadataProvider<SequenceOfEventsItem> metadataProvider)
            : base(metadataProvider)
        {
        }

        ///<inheritdoc/>
        protected override void ValidateCore(SequenceOfEventsItem target, ValidationReport report, IDictionary<string, object> context)
        {
            // A missing event counts the same as an event without the RequiresDescription tag. In
            // both cases any stored description is an inconsistency. The null test comes first, so
            // the tag is never read through a null event.
            if((target.Event == null) || (!target.Event.RequiresDescription))
            {
                // Plain null test, so an empty or whitespace-only description is also reported as
                // an Error here.
                if(target.EventDescription != null)
                {
                    // This is an Error in code terms. The must-not-be-empty rule covers the
                    // opposite case, where the tag is present and no description is given, as a
                    // user Warning.
                    report.AddRecord(ValidationStatus.Error)
                        .ForRule(this)
                        .AddTarget(target, nameof(target.EventDescription))
                        .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.EventDescription)} must be null if {nameof(target.Event)} does not have the RequiresDescription tag.");
                }                
            }
        }
    }
}
