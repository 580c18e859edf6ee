/*
 * Fills one driver's vehicle and medical page of the report. A new page is added to the PDF and
 * covered with the "07_Vehicle_Medical" template by RenderTemplate. The returned graphics then
 * places each field from the driver and its ConditionInfo through DrawText, DrawCheck and
 * DrawWrappedText. Coded values use null-conditional access, so an absent reference gives the
 * field null. The options.Redact flag controls every run, kit and medical identifier field.
 */
using System.Linq;
using System.Text;
using ECrash.Pdf;
using SolreRia.Core.Models.CrashReports;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using static ECrash.Pdf.PdfSharpExtensions;

namespace SolreRia.Core.Forms.Lucr;

public abstract partial class LucrPdfRendererBase
{
    /// <summary>
    /// Runs synchronously and returns a completed task, so a derived revision can override it with
    /// asynchronous work under the same signature.
    /// </summary>
    protected virtual Task RenderVehicleMedicalPageAsync(PdfDocument pdf, XPdfForm template, FormInfo formInfo, LucrOptions options, int pageCount, int currentPage, Driver driver, CancellationToken cancellationToken = default)
    {
        var page = pdf.AddPage();
        // The graphics object is disposed when the method ends, so every draw call below has to
        // happen before it returns.
        using var gfx = RenderTemplate(page, template, formInfo, options, pageCount, currentPage, "07_Vehicle_Medical");

        gfx.DrawText(formInfo, "07_Vehicle_Medical", "VehicleNumber", driver.Number);

        gfx.DrawText(formInfo, "07_Vehicle_Medical", "InjuryStatus", driver.InjuryStatus?.Code);

        gfx.DrawText(formInfo, "07_Vehicle_Medical", "MedicalTransportationType", driver.MedicalTransportationType?.Code);

        gfx.DrawText(formInfo, "07_Vehicle_Medical", "EmsResponseAgency", driver.EmsResponseAgency?.Name);

        // When redacting, the unknown checkbox is not drawn at all, so the page gives no hint
        // whether a run number existed; the number itself goes to DrawText with the redact flag.
        if (!options.Redact)
            gfx.DrawCheck(formInfo, "07_Vehicle_Medical", "IsEmsResponseRunNumberUnknown", driver.IsEmsResponseRunNumberUnknown);
        gfx.DrawText(formInfo, "07_Vehicle_Medical", "EmsResponseRunNumber", driver.EmsResponseRunNumber, redact: options.Redact);

        gfx.DrawText(formInfo, "07_Vehicle_Medical", "MedicalFacilityReceivingPatient", driver.MedicalFacilityReceivingPatient?.Name);

        if (!options.Redact)
            gfx.DrawCheck(formInfo, "07_Vehicle_Medical", "IsMedicalUniqueIdentifierNotApplicable", driver.IsMedicalUniqueIdentifierNotApplicable);

        if (!options.Redact)
            gfx.DrawCheck(formInfo, "07_Vehicle_Medical", "IsMedicalUniqueIdentifierUnknown", driver.IsMedicalUniqueIdentifierUnknown);
        gfx.DrawText(formInfo, "07_Vehicle_Medical", "MedicalUniqueIdentifier", driver.MedicalUniqueIdentifier, redact: options.Redact);

        var ci = driver.ConditionInfo;
        // The form has two condition slots: with three conditions, Conditions1 and Conditions2 get
        // the first two and the third is dropped; with none, both slots stay empty.
        for (var i = 0; i < 2 && i < ci.Conditions.Count; i++)
        {
            gfx.DrawText(formInfo, "07_Vehicle_Medical", $"Conditions{i + 1}", ci.Conditions[i]?.Code);
        }

        gfx.DrawText(formInfo, "07_Vehicle_Medical", "DistractionAction", ci.DistractionAction?.Code);

        gfx.DrawText(formInfo, "07_Vehicle_Medical", "DistractionSource", ci.DistractionSource?.Code);

        gfx.DrawText(formInfo, "07_Vehicle_Medical", "SpeedingRelation", driver.SpeedingRelation?.Code);

        gfx.DrawText(formInfo, "07_Vehicle_Medical", "VisionObscurement", driver.VisionObscurement?.Code);

        gfx.DrawText(formInfo, "07_Vehicle_Medical", "AlcoholUseSuspicion", ci.AlcoholUseSuspicion?.Code);

        gfx.DrawText(formInfo, "07_Vehicle_Medical", "AlcoholTestStatus", ci.AlcoholTestStatus?.Code);

        if (!options.Redact)
            gfx.DrawCheck(formInfo, "07_Vehicle_Medical", "IsAlcoholKitNumberUnknown", ci.IsAlcoholKitNumberUnknown);
        gfx.DrawText(formInfo, "07_Vehicle_Medical", "AlcoholKitNumber", ci.AlcoholKitNumber, redact: options.Redact);

        gfx.DrawText(formInfo, "07_Vehicle_Medical", "AlcoholTestType", ci.AlcoholTestType?.Code);

        gfx.DrawText(formInfo, "07_Vehicle_Medical", "AlcoholTestResult", ci.AlcoholTestResult?.Code);

        gfx.DrawText(formInfo, "07_Vehicle_Medical", "BloodAlcoholContent", ci.BloodAlcoholContent);

        gfx.DrawText(formInfo, "07_Vehicle_Medical", "DrugUseSuspicion", ci.DrugUseSuspicion?.Code);

        gfx.DrawText(formInfo, "07_Vehicle_Medical", "DrugTestStatus", ci.DrugTestStatus?.Code);

        if (!options.Redact)
            gfx.DrawCheck(formInfo, "07_Vehicle_Medical", "IsDrugKitNumberUnknown", ci.IsDrugKitNumberUnknown);
        gfx.DrawText(formInfo, "07_Vehicle_Medical", "DrugKitNumber", ci.DrugKitNumber, redact: options.Redact);

        gfx.DrawText(formInfo, "07_Vehicle_Medical", "DrugTestType", ci.DrugTestType?.Code);

        // Every drug test result name is joined with ", " into one string and wrapped, because the
        // form has a single DrugTestResults field.
        var drugTestResultsCell = ECrash.Core.StringExtensions.ImprovedJoin(", ", ci.DrugTestResults.Select(x => x.Name));
        gfx.DrawWrappedText(formInfo, "07_Vehicle_Medical", "DrugTestResults", drugTestResultsCell);

        // Only the first four driver actions are drawn, in DriverActions1 to DriverActions4; a
        // null entry reaches DrawText as null.
        for (var i = 0; i < 4 && i < driver.DriverActions.Count; i++)
        {
            gfx.DrawText(formInfo, "07_Vehicle_Medical", $"DriverActions{i + 1}", driver.DriverActions[i]?.Code);
        }

        gfx.DrawText(formInfo, "07_Vehicle_Medical", "AvoidanceManeuver", driver.AvoidanceManeuver?.Code);

        gfx.DrawText(formInfo, "07_Vehicle_Medical", "PreCollisionStability", driver.PreCollisionStability?.Code);

        var citationsText = new StringBuilder();
        // The delimiter starts empty and becomes a newline after the first citation, so two
        // citations give "T1: C1: Name1", a line break, then "T2: C2: Name2", with no leading or
        // trailing break; a citation without a violation code still prints "T1: : ".
        var delimeter = string.Empty;
        foreach (var citation in driver.Citations)
        {
            citationsText.Append(delimeter)
               .Append(citation.TicketNumber)
               .Append(": ")
               .Append(citation.ViolationCode?.CodeNumber)
               .Append(": ")
               .Append(citation.ViolationCode?.Name);
            delimeter = Environment.NewLine;
        }

        gfx.DrawWrappedText(formInfo, "07_Vehicle_Medical", "Citations", citationsText.ToString());

        return Task.CompletedTask;
    }
}
