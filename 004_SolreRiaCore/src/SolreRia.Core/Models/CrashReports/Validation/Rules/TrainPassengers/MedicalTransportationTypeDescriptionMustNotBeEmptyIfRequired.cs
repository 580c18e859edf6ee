using System.Collections.Generic;
using ECrash.Core.Models.ReferenceData;
using ECrash.Core.Models.Validation;
using ECrash.Core.Models.Metadata;


namespace SolreRia.Core.Models.CrashReports.Validation.Rules.TrainPassengers
{
    /// <summary>
    /// The medical transportation type description must not be empty if the MedicalTransportationType has a RequiresDescription reference data tag.
    /// The reference data tag is RequiresDescription. Admins manage the tag through Admin, Reference Data, 
    /// Manage Other Codes, Manage Codes With Tags. Codes that have the RequiresDescription tag are TrainPassengerMedicalTransportationTypes 
    /// managed through Admin, Reference Data, Manage Codes, Train Passenger Medical Transportation Types.
    /// </summary>
    public class MedicalTransportationTypeDescriptionMustNotBeEmptyIfRequired : ValidationRuleBase<TrainPassenger>
    {
        ///<summary>
        ///The constructor.
        ///</summary>
        ///<param name="metadataProvider"> An <see cref="IMetadataProvider{T}"/>. </param>
        public MedicalTransportationTypeDescriptionMustNotBeEmptyIfRequired(IMetadataProvider<TrainPassenger> metadataProvider)
            : base(metadataProvider)
        {
        }

        ///<inheritdoc/>
        protected override void ValidateCore(TrainPassenger target, ValidationReport report, IDictionary<string, object> context)
        {
            // A missing transportation type is left to the transportation type must-not-be-empty
            // rule. Returning here also avoids reading RequiresDescription through null.
            if (target.MedicalTransportationType == null)
            {
                return;
            }
            // Without the tag no description is needed; the must-be-null rule then requires it to
            // be absent.
            if(!target.MedicalTransportationType.RequiresDescription)
            {
                return;
            }
            // Whitespace-only text is treated as missing, so "  " raises the same Warning as null.
            if (string.IsNullOrWhiteSpace(target.MedicalTransportationTypeDescription))
            {
                report.AddRecord(ValidationStatus.Warning)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.MedicalTransportationTypeDescription))
                    .Append($"You must describe the type of medical transportation used for {MetadataProvider.GetHumanReadableDescription(target)}.");
            }
        }
    }
}
