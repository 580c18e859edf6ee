using System.Collections.Generic;
using ECrash.Core.Models.ReferenceData;
using ECrash.Core.Models.Validation;
using ECrash.Core.Models.Metadata;


namespace SolreRia.Core.Models.CrashReports.Validation.Rules.TrainPassengers
{
    /// <summary>
    /// The medical transportation type description, when not null, must have the RequiresDescription reference data tag.
    /// The reference data tag is RequiresDescription. Admins manage the tag through Admin, Reference Data, 
    /// Manage Other Codes, Manage Codes With Tags. Codes that have the RequiresDescription tag are TrainPassengerMedicalTransportationTypes 
    /// managed through Admin, Reference Data, Manage Codes, Train Passenger Medical Transportation Types.
    /// </summary>
    public class MedicalTransportationTypeDescriptionMustBeNullIfNotRequired : ValidationRuleBase<TrainPassenger>
    {
        ///<summary>
        ///The constructor.
        ///</summary>
        ///<param name="metadataProvider"> An <see cref="IMetadataProvider{T}"/>. </param>
        public MedicalTransportationTypeDescriptionMustBeNullIfNotRequired(IMetadataProvider<TrainPassenger> metadataProvider)
            : base(metadataProvider)
        {
        }

        ///<inheritdoc/>
        protected override void ValidateCore(TrainPassenger target, ValidationReport report, IDictionary<string, object> context)
        {
            // A missing transportation type is treated like one without the RequiresDescription
            // tag. Checking null first keeps the tag from being read through a null reference.
            if((target.MedicalTransportationType == null) || (!target.MedicalTransportationType.RequiresDescription))
            {
                // Any non-null description fails, including "" or whitespace, so it must be fully
                // cleared when the tag is absent.
                if(target.MedicalTransportationTypeDescription != null)
                {
                    // An Error with code and property names. The must-not-be-empty rule covers the
                    // opposite case, where the tag is present and the description is blank, as a
                    // user Warning.
                    report.AddRecord(ValidationStatus.Error)
                        .ForRule(this)
                        .AddTarget(target, nameof(target.MedicalTransportationTypeDescription))
                        .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.MedicalTransportationTypeDescription)} must be null if {nameof(target.MedicalTransportationType)} does not have the RequiresDescription tag.");
                }                
            }
        }
    }
}
