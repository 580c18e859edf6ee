using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;


namespace SolreRia.Core.Models.CrashReports.Validation.Rules.SequenceOfEventsItems
{
    /// <summary>
    /// The EventDescription must be within the maximum length.
    /// </summary>
    public class EventDescriptionMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<SequenceOfEventsItem>
    {
        ///<summary>
        ///The constructor.
        ///</summary>
        ///<param name="metadataProvider"> An <see cref="IMetadataProvider{T}"/>. </param>
        public EventDescriptionMustBeWithinMaximumLength(IMetadataProvider<SequenceOfEventsItem> metadataProvider)
            : base(metadataProvider, nameof(SequenceOfEventsItem.EventDescription))
        {
        }

        ///<inheritdoc/>
        protected override string GetValue(SequenceOfEventsItem target)
        {
            // The value returned must be the property named in the constructor's nameof. Otherwise
            // the length check and the reported field would refer to different properties.
            return target.EventDescription;
        }
    }
}
