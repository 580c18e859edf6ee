/*
 * Clears WorkZoneCircumstanceDescription when the selected work zone circumstance is missing or
 * does not require a description. WorkZoneCircumstance is the property name handed to the base
 * class.
 */
using ECrash.Core.Models.Document;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules
{
    public class ClearWorkZoneCircumstanceDescriptionIfNotRequired : CrashReportBusinessRuleBase
    {
        public ClearWorkZoneCircumstanceDescriptionIfNotRequired(IReferenceDataCache referenceDataCache) : base(referenceDataCache, nameof(CrashReport.WorkZoneCircumstance))
        {
        }

        protected override void ApplyRule(CrashReport model, ReferenceDataFilter referenceData, DocumentPropertyChangedEventArgs change)
        {
            // A null circumstance is handled like one that needs no description, so the text is
            // dropped in both cases.
            if ((model.WorkZoneCircumstance == null) || !model.WorkZoneCircumstance.RequiresDescription)
            {
                model.WorkZoneCircumstanceDescription = null;
            }
        }
    }
}
