using System.Collections.Generic;
using ECrash.Core.Models.ReferenceData;
using ECrash.Core.Models.Validation;
using ECrash.Core.Models.Metadata;


namespace SolreRia.Core.Models.CrashReports.Validation.Rules.TrainPassengers
{
    /// <summary>
    /// The race description must not be empty if the Race has a RequiresDescription reference data tag.
    /// The reference data tag is RequiresDescription. Admins manage the tag through Admin, Reference Data, 
    /// Manage Other Codes, Manage Codes With Tags. Codes that have the RequiresDescription tag are races 
    /// managed through Admin, Reference Data, Manage Codes, Races.
    /// </summary>
    public class RaceDescriptionMustNotBeEmptyIfRequired : ValidationRuleBase<TrainPassenger>
    {
        ///<summary>
        ///The constructor.
        ///</summary>
        ///<param name="metadataProvider"> An <see cref="IMetadataProvider{T}"/>. </param>
        public RaceDescriptionMustNotBeEmptyIfRequired(IMetadataProvider<TrainPassenger> metadataProvider)
            : base(metadataProvider)
        {
        }

        ///<inheritdoc/>
        protected override void ValidateCore(TrainPassenger target, ValidationReport report, IDictionary<string, object> context)
        {
            // A missing race returns silently here and is left to the race must-not-be-empty rule.
            // The return also prevents a null dereference on the next check.
            if (target.Race == null)
            {
                return;
            }
            // Races without the tag need no description; the must-be-null rule then requires it to
            // be absent.
            if(!target.Race.RequiresDescription)
            {
                return;
            }
            // Whitespace-only text counts as missing, so "   " raises the same Warning as null.
            if (string.IsNullOrWhiteSpace(target.RaceDescription))
            {
                report.AddRecord(ValidationStatus.Warning)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.RaceDescription))
                    .Append($"You must describe the race of {MetadataProvider.GetHumanReadableDescription(target)}.");
            }
        }
    }
}
