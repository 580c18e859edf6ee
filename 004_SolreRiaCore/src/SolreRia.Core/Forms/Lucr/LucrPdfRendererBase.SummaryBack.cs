/*
 * Adds one page to a Lucr PDF and fills the "02_Summary_Back" layout from a crash report. It
 * covers road and light conditions, weather and environmental circumstances, work-zone data, the
 * reviewing officer, witnesses and damaged non-vehicular property. Each value is drawn into a
 * named field of formInfo, shifted by an offset for repeated blocks. With options.Redact set,
 * witness blocks and property-owner details are left out. The method is part of the abstract
 * LucrPdfRendererBase, and the caller passes the page count and the current page position.
 */
using SolreRia.Core.Models.CrashReports;

using ECrash.Pdf;

using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace SolreRia.Core.Forms.Lucr;

public abstract partial class LucrPdfRendererBase : DocumentPdfRendererBase<LucrOptions>
{
    /// <summary>
    /// Virtual, so a derived renderer can replace this page's layout. All work runs synchronously
    /// before the returned task completes.
    /// </summary>
    protected virtual Task RenderSummaryBackPageAsync(
        PdfDocument pdf,
        XPdfForm template,
        FormInfo formInfo,
        LucrOptions options,
        int pageCount,
        int currentPage,
        CrashReport crashReport,
        CancellationToken cancellationToken = default)
    {
        // The new page is appended after any pages already in pdf, so callers must invoke the page
        // renderers in form order.
        PdfPage page = pdf.AddPage();

        // Drawing happens only inside this block. The XGraphics from RenderTemplate is disposed
        // when the block ends, before the task is returned.
        using (
            XGraphics gfx =
                RenderTemplate(
                    page,
                    template,
                    formInfo,
                    options,
                    pageCount,
                    currentPage,
                    "02_Summary_Back")
        )
        {
            // The ?.Code chains pass null instead of throwing when a lookup value is absent. Each
            // field name must exist under "02_Summary_Back" in formInfo.
            gfx.DrawText(formInfo, "02_Summary_Back", "RoadwaySurfaceCondition", crashReport.RoadwaySurfaceCondition?.Code);
            gfx.DrawText(formInfo, "02_Summary_Back", "LightCondition", crashReport.LightCondition?.Code);

            // Field names are numbered from 1, so index 0 fills "WeatherConditions1" and index 1
            // fills "WeatherConditions2". Unlike the witness and property loops, this loop and the
            // next have no upper bound here.
            for (int i = 0; i < crashReport.WeatherConditions.Count; i++)
            {
                gfx.TryDrawText(formInfo, "02_Summary_Back", $"WeatherConditions{i + 1}", crashReport.WeatherConditions[i]?.Code);
            }

            for (int i = 0; i < crashReport.RoadwayEnvironmentalContributingCircumstances.Count; i++)
            {
                gfx.TryDrawText(formInfo, "02_Summary_Back", $"RoadwayEnvironmentalContributingCircumstances{i + 1}", crashReport.RoadwayEnvironmentalContributingCircumstances[i]?.Code);
            }

            gfx.DrawText(formInfo, "02_Summary_Back", "WorkZoneRelation", crashReport.WorkZoneRelation?.Code);
            gfx.DrawText(formInfo, "02_Summary_Back", "WorkZoneLocation", crashReport.WorkZoneLocation?.Code);
            gfx.DrawText(formInfo, "02_Summary_Back", "WorkZoneType", crashReport.WorkZoneType?.Code);
            gfx.DrawText(formInfo, "02_Summary_Back", "WorkZoneCircumstance", crashReport.WorkZoneCircumstance?.Code);
            gfx.DrawText(formInfo, "02_Summary_Back", "WorkerPresence", crashReport.WorkerPresence?.Code);
            gfx.DrawText(formInfo, "02_Summary_Back", "LawEnforcementPresence", crashReport.LawEnforcementPresence?.Code);
            // The reviewer fields get null when either Status or Reviewer is missing. They are
            // drawn left-aligned rather than with the default alignment.
            gfx.DrawText(formInfo, "02_Summary_Back", "ReviewingOfficerRank", crashReport.Status?.Reviewer?.Rank, alignment: XStringFormats.CenterLeft);
            gfx.DrawText(formInfo, "02_Summary_Back", "ReviewingOfficerFirstName", crashReport.Status?.Reviewer?.FirstName, alignment: XStringFormats.CenterLeft);
            gfx.DrawText(formInfo, "02_Summary_Back", "ReviewingOfficerMiddleName", crashReport.Status?.Reviewer?.MiddleName, alignment: XStringFormats.CenterLeft);
            gfx.DrawText(formInfo, "02_Summary_Back", "ReviewingOfficerLastName", crashReport.Status?.Reviewer?.LastName, alignment: XStringFormats.CenterLeft);
            gfx.DrawText(formInfo, "02_Summary_Back", "ReviewingOfficerNameSuffix", crashReport.Status?.Reviewer?.NameSuffix, alignment: XStringFormats.CenterLeft);

            // With redaction on, no witness data is drawn at all, not even the witness number.
            if (!options.Redact)
            {
                // The loop stops at the smaller of the witness count and
                // SummaryBackPageWitnessCount. Entries are dereferenced directly, so list items
                // must not be null.
                for (int i = 0; i < crashReport.Witnesses.Count && i < SummaryBackPageWitnessCount; i++)
                {
                    Witness witness = crashReport.Witnesses[i];
                    // Even indices draw at the template position and odd indices 4 inches to the
                    // right. For example, i = 0 gives 0 inches, i = 1 gives 4 inches and i = 2
                    // gives 0 again.
                    XUnit witnessPdfXOffset = XUnit.FromInch(4 * (i % 2));

                    gfx.DrawText(formInfo, "02_Summary_Back", "WitnessNumber", witness.Number, xOffset: witnessPdfXOffset);
                    gfx.DrawText(formInfo, "02_Summary_Back", "WitnessFirstName", witness.FirstName, alignment: XStringFormats.CenterLeft, xOffset: witnessPdfXOffset);
                    gfx.DrawText(formInfo, "02_Summary_Back", "WitnessMiddleName", witness.MiddleName, alignment: XStringFormats.CenterLeft, xOffset: witnessPdfXOffset);
                    gfx.DrawText(formInfo, "02_Summary_Back", "WitnessLastName", witness.LastName, alignment: XStringFormats.CenterLeft, xOffset: witnessPdfXOffset);
                    gfx.DrawText(formInfo, "02_Summary_Back", "WitnessNameSuffix", witness.NameSuffix, alignment: XStringFormats.CenterLeft, xOffset: witnessPdfXOffset);
                    gfx.DrawText(formInfo, "02_Summary_Back", "WitnessAddressStreet", witness.AddressStreet, alignment: XStringFormats.CenterLeft, xOffset: witnessPdfXOffset);
                    gfx.DrawText(formInfo, "02_Summary_Back", "WitnessAddressCity", witness.AddressCity, alignment: XStringFormats.CenterLeft, xOffset: witnessPdfXOffset);
                    gfx.DrawText(formInfo, "02_Summary_Back", "WitnessAddressState", witness.AddressState?.Code, alignment: XStringFormats.CenterLeft, valueIfRedacting: "XX", xOffset: witnessPdfXOffset);
                    gfx.DrawText(formInfo, "02_Summary_Back", "WitnessAddressPostalCode", witness.AddressPostalCode, alignment: XStringFormats.CenterLeft, xOffset: witnessPdfXOffset);
                    gfx.DrawText(formInfo, "02_Summary_Back", "WitnessPhoneNumber", witness.PhoneNumber, alignment: XStringFormats.CenterLeft, xOffset: witnessPdfXOffset);
                    // When the age is flagged unknown, the literal "Unknown" replaces the stored
                    // age.
                    gfx.DrawText(formInfo, "02_Summary_Back", "WitnessAge", witness.IsAgeUnknown ? "Unknown" : witness.Age, xOffset: witnessPdfXOffset);
                    gfx.DrawText(formInfo, "02_Summary_Back", "WitnessSex", witness.Sex?.Name, xOffset: witnessPdfXOffset);
                }
            }

            // The loop is capped by SummaryBackPageNonVehicularPropertyDamageCount, and the
            // entries themselves must be non-null.
            for (int i = 0; i < crashReport.DamagedNonVehicularProperty.Count && i < SummaryBackPageNonVehicularPropertyDamageCount; i++)
            {
                NonVehicularProperty propertyDamage = crashReport.DamagedNonVehicularProperty[i];
                // Each property block sits 1.05 inches below the previous one. For example, i = 2
                // gives 2.1 inches down from the template field positions.
                XUnit propertyDamagePdfYOffset = XUnit.FromInch(1.05 * i);

                gfx.DrawText(formInfo, "02_Summary_Back", $"PropertyDamageNumber", propertyDamage.Number, yOffset: propertyDamagePdfYOffset);
                gfx.DrawText(formInfo, "02_Summary_Back", $"PropertyDamageType", propertyDamage.PropertyType?.Code, yOffset: propertyDamagePdfYOffset);
                gfx.DrawText(formInfo, "02_Summary_Back", $"PropertyDamageSeverity", propertyDamage.DamageSeverity?.Code, yOffset: propertyDamagePdfYOffset);
                // Number, type and severity are drawn even when redacting. The owner checkboxes,
                // name, phone and address appear only on unredacted output.
                if (!options.Redact)
                {
                    gfx.DrawCheck(formInfo, "02_Summary_Back", $"IsPropertyOwnerNameUnknown", propertyDamage.IsOwnerNameUnknown, yOffset: propertyDamagePdfYOffset);
                    gfx.DrawText(formInfo, "02_Summary_Back", $"PropertyOwnerName", propertyDamage.OwnerName, alignment: XStringFormats.CenterLeft, yOffset: propertyDamagePdfYOffset);
                    gfx.DrawCheck(formInfo, "02_Summary_Back", $"IsPropertyOwnerPhoneNumberUnknown", propertyDamage.IsOwnerPhoneNumberUnknown, yOffset: propertyDamagePdfYOffset);
                    gfx.DrawText(formInfo, "02_Summary_Back", $"PropertyOwnerPhoneNumber", propertyDamage.OwnerPhoneNumber, alignment: XStringFormats.CenterLeft, yOffset: propertyDamagePdfYOffset);
                    gfx.DrawCheck(formInfo, "02_Summary_Back", $"IsPropertyOwnerAddressUnknown", propertyDamage.IsOwnerAddressUnknown, yOffset: propertyDamagePdfYOffset);
                    gfx.DrawText(formInfo, "02_Summary_Back", $"PropertyOwnerAddressStreet", propertyDamage.OwnerAddressStreet, alignment: XStringFormats.CenterLeft, yOffset: propertyDamagePdfYOffset);
                    gfx.DrawText(formInfo, "02_Summary_Back", $"PropertyOwnerAddressCity", propertyDamage.OwnerAddressCity, alignment: XStringFormats.CenterLeft, yOffset: propertyDamagePdfYOffset);
                    gfx.DrawText(formInfo, "02_Summary_Back", $"PropertyOwnerAddressState", propertyDamage.OwnerAddressState?.Code, alignment: XStringFormats.CenterLeft, valueIfRedacting: "XX", yOffset: propertyDamagePdfYOffset);
                    gfx.DrawText(formInfo, "02_Summary_Back", $"PropertyOwnerAddressPostalCode", propertyDamage.OwnerAddressPostalCode, alignment: XStringFormats.CenterLeft, yOffset: propertyDamagePdfYOffset);
                }
            }
        }

        // A completed task is returned because nothing here awaits. This keeps the signature
        // compatible with overrides that might work asynchronously.
        return Task.CompletedTask;
    }
}
