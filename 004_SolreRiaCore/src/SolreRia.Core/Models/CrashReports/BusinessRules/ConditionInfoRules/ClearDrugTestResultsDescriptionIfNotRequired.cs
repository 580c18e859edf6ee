using SolreRia.Core.Models.CrashReports.ReferenceData;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.ConditionInfoRules;

/// <summary>
/// Clears the ConditionInfo's <see cref="ConditionInfo.DrugTestResultsDescription"/> if none of the items in <see cref="ConditionInfo.DrugTestResults"/> <see cref="DrugTestResult.RequiresDescription"/>.
/// </summary>
public class ClearDrugTestResultsDescriptionIfNotRequired : CrashReportValueCollectionBusinessRuleBase<ConditionInfo, DrugTestResultList, DrugTestResult>
{
	public ClearDrugTestResultsDescriptionIfNotRequired(IReferenceDataCache referenceDataCache) : base(referenceDataCache) { }

	protected override void ApplyRule(ConditionInfo model, DrugTestResultList collection, ReferenceDataFilter referenceData)
	{
		// Any is false for an empty list, so an empty DrugTestResults list clears the description.
		// A single result that requires a description keeps it.
		if(!collection.Any(x => x.RequiresDescription))
		{
			model.DrugTestResultsDescription = null;
		}
	}
}
