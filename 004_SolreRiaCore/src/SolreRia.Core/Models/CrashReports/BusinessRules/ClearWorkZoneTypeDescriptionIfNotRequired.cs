/*
 * Clears WorkZoneTypeDescription when the selected work zone type is missing or does not require a
 * description. WorkZoneType is the property name handed to the base class.
 */
using ECrash.Core.Models.Document;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules
{
    public class ClearWorkZoneTypeDescriptionIfNotRequired : CrashReportBusinessRuleBase
    {
        public ClearWorkZoneTypeDescriptionIfNotRequired(IReferenceDataCache referenceDataCache) : base(referenceDataCache, nameof(CrashReport.WorkZoneType))
        {
        }

        protected override void ApplyRule(CrashReport model, ReferenceDataFilter referenceData, DocumentPropertyChangedEventArgs change)
        {
            // A null type counts as needing no description, so any earlier text is removed.
            if ((model.WorkZoneType == null) || !model.WorkZoneType.RequiresDescription)
            {
                model.WorkZoneTypeDescription = null;
            }
        }
    }
}
