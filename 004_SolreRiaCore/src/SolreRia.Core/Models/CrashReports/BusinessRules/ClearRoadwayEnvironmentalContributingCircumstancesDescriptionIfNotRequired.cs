/*
 * Clears the roadway environmental contributing circumstances description unless at least one
 * circumstance in the report's list requires a description. Unlike the single-value rules, this
 * rule receives the whole collection from its base class.
 */
using ECrash.Core.Models.ReferenceData;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules;

public class
    ClearRoadwayEnvironmentalContributingCircumstancesDescriptionIfNotRequired : CrashReportValueCollectionBusinessRuleBase<
        CrashReport, RoadwayEnvironmentalContributingCircumstanceList,
        RoadwayEnvironmentalContributingCircumstance>
{
    public ClearRoadwayEnvironmentalContributingCircumstancesDescriptionIfNotRequired(
        IReferenceDataCache referenceDataCache)
        : base(referenceDataCache)
    {
    }

    protected override void ApplyRule(CrashReport model,
        RoadwayEnvironmentalContributingCircumstanceList collection, ReferenceDataFilter referenceData)
    {
        // An empty list has no element that requires a description, so it also clears the text.
        if (!collection.Any(x => x.RequiresDescription))
            model.RoadwayEnvironmentalContributingCircumstancesDescription = null;
    }
}
