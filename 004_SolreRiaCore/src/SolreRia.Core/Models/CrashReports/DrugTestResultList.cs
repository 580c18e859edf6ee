namespace SolreRia.Core.Models.CrashReports;

/// <summary>
/// The results of a person's drug test.
/// </summary>
public class DrugTestResultList : DocumentValueCollection<CrashReport, DrugTestResult>
{
}
