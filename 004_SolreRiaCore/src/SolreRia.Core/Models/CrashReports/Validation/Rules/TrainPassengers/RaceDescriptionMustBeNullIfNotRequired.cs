using System.Collections.Generic;
using ECrash.Core.Models.ReferenceData;
using ECrash.Core.Models.Validation;
using ECrash.Core.Models.Metadata;


namespace SolreRia.Core.Models.CrashReports.Validation.Rules.TrainPassengers
{
    /// <summary>
    /// The race description, when not null, must have the RequiresDescription reference data tag.
    /// The reference data tag is RequiresDescription. Admins manage the tag through Admin, Reference Data, 
    /// Manage Other Codes, Manage Codes With Tags. Codes that have the RequiresDescription tag are Races 
    /// managed through Admin, Reference Data, Manage Codes, Races.
    /// </summary>
    public class RaceDescriptionMustBeNullIfNotRequired : ValidationRuleBase<TrainPassenger>
    {
        ///<summary>
        ///The constructor.
        ///</summary>
        ///<param name="metadataProvider"> An <see cref="IMetadataProvider{T}"/>. </param>
        public RaceDescriptionMustBeNullIfNotRequired(IMetadataProvider<TrainPassenger> metadataProvider)
            : base(metadataProvider)
        {
        }

        ///<inheritdoc/>
        protected override void ValidateCore(TrainPassenger target, ValidationReport report, IDictionary<string, object> context)
        {
            // A missing race is treated like a race without the RequiresDescription tag. Testing
            // null first keeps the tag from being read through a null reference.
            if((target.Race == null) || (!target.Race.RequiresDescription))
            {
                // Plain null test: an empty or whitespace-only description still fails with an
                // Error when the tag is absent.
                if(target.RaceDescription != null)
                {
                    // The must-not-be-empty rule covers the opposite case, where the tag is
                    // present and the description is blank, as a Warning.
                    report.AddRecord(ValidationStatus.Error)
                        .ForRule(this)
                        .AddTarget(target, nameof(target.RaceDescription))
                        .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.RaceDescription)} must be null if {nameof(target.Race)} does not have the RequiresDescription tag.");
                }                
            }
        }
    }
}
