/*
 * Fills one non-motorist page of the LUCR crash report PDF. It appends a page, draws the
 * "09_NonMotorist" template on it, then writes each field of a NonMotorist and its ConditionInfo
 * into the named slot that formInfo holds for that section. When options.Redact is set, personal
 * text fields are drawn with redact: true and the "unknown" checkboxes beside them are left blank.
 * Multi-valued lists are cut down to the slots the form offers. All drawing runs synchronously
 * inside one graphics scope, and the method ends by returning an already completed task.
 */
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using ECrash.Core;
using ECrash.Pdf;
using SolreRia.Core.Models.CrashReports;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace SolreRia.Core.Forms.Lucr
{
    public abstract partial class LucrPdfRendererBase : DocumentPdfRendererBase<LucrOptions>
    {
        #region Helpers

        /// <summary>
        /// Draws one page per call, so the caller's call order sets the page order. pageCount and
        /// currentPage go only to RenderTemplate. nonMotorist, its SafetyEquipment,
        /// ContributingCircumstances, ConditionInfo, ConditionInfo.Conditions and
        /// ConditionInfo.DrugTestResults are all dereferenced with no null check, so each must be
        /// non-null. Being virtual and Task-returning lets a derived renderer override it with
        /// asynchronous work.
        /// </summary>
        protected virtual Task RenderNonMotoristPageAsync(PdfDocument pdf,
            XPdfForm template,
            FormInfo formInfo,
            LucrOptions options,
            int pageCount,
            int currentPage,
            NonMotorist nonMotorist,
            CancellationToken cancellationToken = default)
        {
            // AddPage appends to the end of the document, so this page lands after every page
            // added before this call.
            var page = pdf.AddPage();

            // The graphics object is disposed when this block ends, so every draw for the page has
            // to stay inside it.
            using (var gfx = RenderTemplate(page, template, formInfo, options, pageCount, currentPage, "09_NonMotorist"))
            {
                gfx.DrawText(formInfo, "09_NonMotorist", "NonMotoristNumber", nonMotorist.Number);

                // When redacting, this checkbox is not drawn, so the page shows neither the name
                // nor whether it was unknown. The same pattern guards the address, phone, EMS run
                // number, medical identifier and kit number checkboxes below.
                if (!options.Redact)
                {
                    gfx.DrawCheck(formInfo, "09_NonMotorist", "IsNameUnknown", nonMotorist.IsNameUnknown);
                }

                // Name fields pass options.Redact through to DrawText, which handles the masking.
                // CenterLeft aligns the text to the left edge of the box, vertically centred.
                gfx.DrawText(formInfo, "09_NonMotorist", "FirstName", nonMotorist.FirstName,
                    stringFormat: XStringFormats.CenterLeft, redact: options.Redact);
                gfx.DrawText(formInfo, "09_NonMotorist", "MiddleName", nonMotorist.MiddleName,
                    stringFormat: XStringFormats.CenterLeft, redact: options.Redact);
                gfx.DrawText(formInfo, "09_NonMotorist", "LastName", nonMotorist.LastName,
                    stringFormat: XStringFormats.CenterLeft, redact: options.Redact);
                gfx.DrawText(formInfo, "09_NonMotorist", "NameSuffix", nonMotorist.NameSuffix,
                    stringFormat: XStringFormats.CenterLeft, redact: options.Redact);

                // Age, sex, race and ethnicity are drawn whether or not redaction is on. Lookup
                // values use ?.Code, so a missing lookup passes null rather than throwing.
                gfx.DrawCheck(formInfo, "09_NonMotorist", "IsAgeUnknown", nonMotorist.IsAgeUnknown);
                gfx.DrawText(formInfo, "09_NonMotorist", "Age", nonMotorist.Age);
                gfx.DrawText(formInfo, "09_NonMotorist", "Sex", nonMotorist.Sex?.Code);
                gfx.DrawText(formInfo, "09_NonMotorist", "Race", nonMotorist.Race?.Code);
                gfx.DrawText(formInfo, "09_NonMotorist", "Ethnicity", nonMotorist.Ethnicity?.Code);

                if (!options.Redact)
                {
                    gfx.DrawCheck(formInfo, "09_NonMotorist", "IsAddressUnknown", nonMotorist.IsAddressUnknown);
                }

                gfx.DrawText(formInfo, "09_NonMotorist", "AddressStreet", nonMotorist.AddressStreet,
                    stringFormat: XStringFormats.CenterLeft, redact: options.Redact);
                gfx.DrawText(formInfo, "09_NonMotorist", "AddressCity", nonMotorist.AddressCity,
                    stringFormat: XStringFormats.CenterLeft, redact: options.Redact);
                // This is the only field that supplies its own redactedText, so a redacted state
                // prints "XX" in place of the code.
                gfx.DrawText(formInfo, "09_NonMotorist", "AddressState", nonMotorist.AddressState?.Code,
                    stringFormat: XStringFormats.CenterLeft, redact: options.Redact,
                    redactedText: "XX");
                gfx.DrawText(formInfo, "09_NonMotorist", "AddressPostalCode", nonMotorist.AddressPostalCode,
                    stringFormat: XStringFormats.CenterLeft, redact: options.Redact);

                if (!options.Redact)
                {
                    gfx.DrawCheck(formInfo, "09_NonMotorist", "IsPhoneNumberUnknown", nonMotorist.IsPhoneNumberUnknown);
                }

                gfx.DrawText(formInfo, "09_NonMotorist", "PhoneNumber", nonMotorist.PhoneNumber,
                    stringFormat: XStringFormats.CenterLeft, redact: options.Redact);
                gfx.DrawText(formInfo, "09_NonMotorist", "IncidentResponder", nonMotorist.IncidentResponder?.Code);
                // Unlike the other "unknown" checkboxes, this one is drawn even when redacting,
                // although the date of birth itself is redacted.
                gfx.DrawCheck(formInfo, "09_NonMotorist", "IsDateOfBirthUnknown", nonMotorist.IsDateOfBirthUnknown);
                gfx.DrawText(formInfo, "09_NonMotorist", "DateOfBirth", nonMotorist.DateOfBirth,
                    redact: options.Redact);
                gfx.DrawText(formInfo, "09_NonMotorist", "Type", nonMotorist.Type?.Code);
                gfx.DrawText(formInfo, "09_NonMotorist", "InitialContactPoint", nonMotorist.InitialContactPoint?.Code);
                gfx.DrawText(formInfo, "09_NonMotorist", "Location", nonMotorist.Location?.Code);
                gfx.DrawText(formInfo, "09_NonMotorist", "StrikingVehicleNumber", nonMotorist.StrikingVehicle?.Number);
                gfx.DrawText(formInfo, "09_NonMotorist", "OriginOrDestination", nonMotorist.OriginOrDestination?.Code);

                // Each item's code is appended to "SafetyEquipment" to build the field name: an
                // item with Code 3 targets "SafetyEquipment3", and a null item targets plain
                // "SafetyEquipment". TryDrawCheck is used because a built name may match no field
                // on the template.
                foreach (var equipment in nonMotorist.SafetyEquipment)
                {
                    gfx.TryDrawCheck(formInfo, "09_NonMotorist", $"SafetyEquipment{equipment?.Code}");
                }

                gfx.DrawText(formInfo, "09_NonMotorist", "ActionPriorToCrash", nonMotorist.ActionPriorToCrash?.Code);

                // The form has two slots, so extra entries are dropped. Entry i goes to slot i +
                // 1: with Count 3, entries [0] and [1] fill ContributingCircumstances1 and
                // ContributingCircumstances2, and [2] is not drawn.
                for (var i = 0; i < 2 && i < nonMotorist.ContributingCircumstances.Count; i++)
                {
                    gfx.DrawText(formInfo, "09_NonMotorist", $"ContributingCircumstances{i + 1}",
                        nonMotorist.ContributingCircumstances[i]?.Code);
                }

                gfx.DrawText(formInfo, "09_NonMotorist", "UpperClothingBrightness",
                    nonMotorist.UpperClothingBrightness?.Code);
                gfx.DrawText(formInfo, "09_NonMotorist", "LowerClothingBrightness",
                    nonMotorist.LowerClothingBrightness?.Code);
                gfx.DrawText(formInfo, "09_NonMotorist", "InjuryStatus", nonMotorist.InjuryStatus?.Code);
                gfx.DrawText(formInfo, "09_NonMotorist", "MedicalTransportationType",
                    nonMotorist.MedicalTransportationType?.Code);

                // The EMS agency and the receiving medical facility print their Name, not a Code
                // like the other lookups.
                gfx.DrawText(formInfo, "09_NonMotorist", "EmsResponseAgency",
                    nonMotorist.EmsResponseAgency?.Name);

                if (!options.Redact)
                {
                    gfx.DrawCheck(formInfo, "09_NonMotorist", "IsEmsResponseRunNumberUnknown",
                        nonMotorist.IsEmsResponseRunNumberUnknown);
                }

                gfx.DrawText(formInfo, "09_NonMotorist", "EmsResponseRunNumber",
                    nonMotorist.EmsResponseRunNumber, redact: options.Redact);

                gfx.DrawText(formInfo, "09_NonMotorist", "MedicalFacilityReceivingPatient",
                    nonMotorist.MedicalFacilityReceivingPatient?.Name);

                if (!options.Redact)
                {
                    gfx.DrawCheck(formInfo, "09_NonMotorist", "IsMedicalUniqueIdentifierNotApplicable",
                        nonMotorist.IsMedicalUniqueIdentifierNotApplicable);
                    gfx.DrawCheck(formInfo, "09_NonMotorist", "IsMedicalUniqueIdentifierUnknown",
                        nonMotorist.IsMedicalUniqueIdentifierUnknown);
                }

                gfx.DrawText(formInfo, "09_NonMotorist", "MedicalUniqueIdentifier",
                    nonMotorist.MedicalUniqueIdentifier, redact: options.Redact);

                // Local alias for the condition fields. The loop header below reads the same
                // ConditionInfo through nonMotorist, so a null ConditionInfo fails there first.
                var conditionInfo = nonMotorist.ConditionInfo;

                // Same two-slot cap as the contributing circumstances: Conditions[0] fills
                // Conditions1 and Conditions[1] fills Conditions2.
                for (var i = 0; i < 2 && i < nonMotorist.ConditionInfo.Conditions.Count; i++)
                {
                    gfx.DrawText(formInfo, "09_NonMotorist", $"Conditions{i + 1}",
                        conditionInfo.Conditions[i]?.Code);
                }

                gfx.DrawText(formInfo, "09_NonMotorist", "DistractionAction",
                    conditionInfo.DistractionAction?.Code);
                gfx.DrawText(formInfo, "09_NonMotorist", "DistractionSource",
                    conditionInfo.DistractionSource?.Code);
                gfx.DrawText(formInfo, "09_NonMotorist", "AlcoholUseSuspicion",
                    conditionInfo.AlcoholUseSuspicion?.Code);
                gfx.DrawText(formInfo, "09_NonMotorist", "AlcoholTestStatus",
                    conditionInfo.AlcoholTestStatus?.Code);

                if (!options.Redact)
                {
                    gfx.DrawCheck(formInfo, "09_NonMotorist", "IsAlcoholKitNumberUnknown",
                        conditionInfo.IsAlcoholKitNumberUnknown);
                }

                gfx.DrawText(formInfo, "09_NonMotorist", "AlcoholKitNumber", conditionInfo.AlcoholKitNumber,
                    redact: options.Redact);
                gfx.DrawText(formInfo, "09_NonMotorist", "AlcoholTestType", conditionInfo.AlcoholTestType?.Code);
                gfx.DrawText(formInfo, "09_NonMotorist", "AlcoholTestResult", conditionInfo.AlcoholTestResult?.Code);
                gfx.DrawText(formInfo, "09_NonMotorist", "BloodAlcoholContent", conditionInfo.BloodAlcoholContent);
                gfx.DrawText(formInfo, "09_NonMotorist", "DrugUseSuspicion", conditionInfo.DrugUseSuspicion?.Code);
                gfx.DrawText(formInfo, "09_NonMotorist", "DrugTestStatus", conditionInfo.DrugTestStatus?.Code);

                if (!options.Redact)
                {
                    gfx.DrawCheck(formInfo, "09_NonMotorist", "IsDrugKitNumberUnknown",
                        conditionInfo.IsDrugKitNumberUnknown);
                }

                gfx.DrawText(formInfo, "09_NonMotorist", "DrugKitNumber", conditionInfo.DrugKitNumber, redact: options.Redact);
                gfx.DrawText(formInfo, "09_NonMotorist", "DrugTestType", conditionInfo.DrugTestType?.Code);

                // Joins the result names with ", ", so names A and B become "A, B".
                // DrawWrappedText is used because this list can run longer than one line of its
                // box.
                var drugTestResults = ", ".ImprovedJoin(conditionInfo.DrugTestResults
                    .Select(x => x.Name));

                gfx.DrawWrappedText(formInfo, "09_NonMotorist", "DrugTestResults", drugTestResults);
            }

            // No work is awaited, so a completed task is returned rather than making the method
            // async.
            return Task.CompletedTask;
        }

        #endregion
    }
}
