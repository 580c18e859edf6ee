/*
 * Drops a TrainPassenger's MedicalTransportationTypeDescription unless the selected transportation
 * type reference entry needs a description.
 */
namespace SolreRia.Core.Models.CrashReports.BusinessRules.TrainPassengerRules
{
    public class ClearMedicalTransportationTypeDescriptionIfNotRequired : CrashReportChildBusinessRuleBase<TrainPassenger>
    {
        public ClearMedicalTransportationTypeDescriptionIfNotRequired(ECrash.Core.Models.ReferenceData.IReferenceDataCache referenceDataCache) : base(referenceDataCache, new string[] { "MedicalTransportationType" })
        {
        }
        protected override void ApplyRule(TrainPassenger model, ECrash.Core.Models.ReferenceData.ReferenceDataFilter referenceData)
        {
            // A null type counts as not needing a description, so clearing the type also clears
            // its text.
            if (model.MedicalTransportationType == null || !model.MedicalTransportationType.RequiresDescription)
            {
                model.MedicalTransportationTypeDescription = null;
            }
        }
    }
}
