/*
 * Fills one commercial-vehicle page of the PDF by adding a page, drawing its template, and writing
 * the vehicle's carrier, hazardous-material, load and trailer values into named fields of the
 * "05_Vehicle_Commercial" layout. Coded reference values are written as their Code, with null
 * references passed on as null. When options.Redact is set, identifying text is passed to DrawText
 * with the redact flag, and the matching "unknown" or "missing" checkboxes are skipped. Up to
 * three trailers share one set of field names, and each is shifted sideways by a fixed step. All
 * drawing is synchronous, and a completed task is returned.
 */
using System.Threading;
using System.Threading.Tasks;
using ECrash.Pdf;
using SolreRia.Core.Models.CrashReports;
using SolreRia.Core.Models.CrashReports.ReferenceData;
using MigraDoc.DocumentObjectModel;
using MigraDoc.Rendering;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace SolreRia.Core.Forms.Lucr;

public abstract partial class LucrPdfRendererBase : DocumentPdfRendererBase<LucrOptions>
{
    protected virtual Task RenderVehicleCommercialPageAsync(PdfDocument pdf, XPdfForm template, FormInfo formInfo, LucrOptions options, int pageCount, int currentPage, Vehicle vehicle, CancellationToken cancellationToken = default)
    {
        // Add page: Vehicle Commercial
        var page = pdf.AddPage();

        // The graphics object is disposed when the method returns, so every draw call below must
        // happen inside this method; the section name passed here is the one that every field
        // lookup below uses.
        using var gfx = RenderTemplate(page, template, formInfo, options, pageCount, currentPage, "05_Vehicle_Commercial");

        gfx.DrawText(formInfo, "05_Vehicle_Commercial", "VehicleNumber", vehicle.Number);
        gfx.DrawText(formInfo, "05_Vehicle_Commercial", "VehicleConfiguration", vehicle.VehicleConfiguration?.Code);
        gfx.DrawText(formInfo, "05_Vehicle_Commercial", "CargoBodyType", vehicle.CargoBodyType?.Code);

        // Each sizing entry ticks a checkbox whose field name is built from its code; code "X"
        // gives "SpecialSizingX", and a null entry or code interpolates as empty, giving
        // "SpecialSizing".
        for (var i = 0; i < vehicle.VehicleSpecialSizings.Count; i++)
        {
            gfx.TryDrawCheck(formInfo, "05_Vehicle_Commercial", $"SpecialSizing{vehicle.VehicleSpecialSizings[i]?.Code}", true);
        }

        gfx.DrawText(formInfo, "05_Vehicle_Commercial", "VehicleLoadPermit", vehicle.VehicleLoadPermit?.Code);
        gfx.DrawCheck(formInfo, "05_Vehicle_Commercial", "IsNumberOfAxlesUnknown", vehicle.IsNumberOfAxlesUnknown);
        gfx.DrawText(formInfo, "05_Vehicle_Commercial", "NumberOfAxles", vehicle.NumberOfAxles);

        gfx.DrawText(formInfo, "05_Vehicle_Commercial", "HazardousMaterialsPlacardStatus", vehicle.HazardousMaterialsPlacardStatus?.Code);
        // "N/A" takes precedence over "Unknown", and the raw id is used only when neither flag is
        // set; with both flags true the field reads "N/A".
        var hazmatid = vehicle.IsHazardousMaterialsIdNotApplicable ? "N/A" : vehicle.IsHazardousMaterialsIdUnknown ? "Unknown" : vehicle.HazardousMaterialsId;
        gfx.DrawText(formInfo, "05_Vehicle_Commercial", "HazardousMaterialsId", hazmatid);
        gfx.DrawText(formInfo, "05_Vehicle_Commercial", "HazardousMaterialClass", vehicle.HazardousMaterialClass?.Code);
        gfx.DrawText(formInfo, "05_Vehicle_Commercial", "HazardousMaterialRelease", vehicle.HazardousMaterialRelease?.Code);

        gfx.DrawText(formInfo, "05_Vehicle_Commercial", "MotorCarrierType", vehicle.MotorCarrierType?.Code);
        gfx.DrawText(formInfo, "05_Vehicle_Commercial", "MotorCarrierIdentificationType", vehicle.MotorCarrierIdentificationType?.Code);
        gfx.DrawText(formInfo, "05_Vehicle_Commercial", "MotorCarrierIdentificationState", vehicle.MotorCarrierIdentificationState?.Code);
        // The final argument is the redact flag, so when redaction is on this number is drawn
        // through the redaction path instead of as plain text.
        gfx.DrawText(formInfo, "05_Vehicle_Commercial", "MotorCarrierIdentificationNumber", vehicle.MotorCarrierIdentificationNumber, options.Redact);

        gfx.DrawText(formInfo, "05_Vehicle_Commercial", "MotorCarrierName", vehicle.MotorCarrierName, options.Redact);
        // While redacting, this checkbox is left undrawn, so the page shows neither the carrier
        // name nor whether it was known; the same pattern repeats for the address and phone flags
        // below.
        if (!options.Redact)
        {
            gfx.DrawCheck(formInfo, "05_Vehicle_Commercial", "IsMotorCarrierNameUnknown", vehicle.IsMotorCarrierNameUnknown);
        }
        if (!options.Redact)
        {
            gfx.DrawCheck(formInfo, "05_Vehicle_Commercial", "IsMotorCarrierAddressUnknown", vehicle.IsMotorCarrierAddressUnknown);
        }
        gfx.DrawText(formInfo, "05_Vehicle_Commercial", "MotorCarrierAddressStreet", vehicle.MotorCarrierAddressStreet, XStringFormats.CenterLeft, options.Redact);
        gfx.DrawText(formInfo, "05_Vehicle_Commercial", "MotorCarrierAddressCity", vehicle.MotorCarrierAddressCity, XStringFormats.CenterLeft, options.Redact);
        // The state code is given "XX" as its replacement text when redacted, unlike the other
        // address lines, which pass no replacement.
        gfx.DrawText(formInfo, "05_Vehicle_Commercial", "MotorCarrierAddressState", vehicle.MotorCarrierAddressState?.Code, XStringFormats.CenterLeft, options.Redact, "XX");
        gfx.DrawText(formInfo, "05_Vehicle_Commercial", "MotorCarrierAddressPostalCode", vehicle.MotorCarrierAddressPostalCode, XStringFormats.CenterLeft, options.Redact);
        gfx.DrawText(formInfo, "05_Vehicle_Commercial", "MotorCarrierPhoneNumber", vehicle.MotorCarrierPhoneNumber, options.Redact);
        if (!options.Redact)
        {
            gfx.DrawCheck(formInfo, "05_Vehicle_Commercial", "IsMotorCarrierPhoneNumberUnknown", vehicle.IsMotorCarrierPhoneNumberUnknown);
        }

        gfx.DrawText(formInfo, "05_Vehicle_Commercial", "WeightRating", vehicle.WeightRating?.Code);

        // The unknown flag overrides any stored commodity text.
        gfx.DrawText(formInfo, "05_Vehicle_Commercial", "CommodityHauled", vehicle.IsCommodityHauledUnknown ? "Unknown" : vehicle.CommodityHauled);

        // Only the first three trailers are drawn; any further trailers in the list do not appear
        // on this page.
        for (var i = 0; i < 3 && i < vehicle.Trailers.Count; i++)
        {
            var trailer = vehicle.Trailers[i];
            // Each trailer uses the same field positions moved right by 1.55 inches per index, so
            // index 0 gets 0, index 1 gets 1.55 in and index 2 gets 3.10 in.
            var spacing = XUnit.FromInch(i * 1.55);

            gfx.DrawText(formInfo, "05_Vehicle_Commercial", "TrailerNumber", trailer.Number, offsetX: spacing);
            // The trailer VIN is redactable, and its unknown checkbox just below is drawn only
            // when redaction is off.
            gfx.DrawText(formInfo, "05_Vehicle_Commercial", "TrailerVin", trailer.Vin, XStringFormats.CenterLeft, options.Redact, offsetX: spacing);
            if (!options.Redact)
            {
                gfx.DrawCheck(formInfo, "05_Vehicle_Commercial", "TrailerIsVinUnknown", trailer.IsVinUnknown, offsetX: spacing);
            }

            // Axle, year, make and model values and their unknown flags are drawn regardless of
            // redaction.
            gfx.DrawCheck(formInfo, "05_Vehicle_Commercial", "TrailerIsNumberOfAxlesUnknown", trailer.IsNumberOfAxlesUnknown, offsetX: spacing);
            gfx.DrawText(formInfo, "05_Vehicle_Commercial", "TrailerNumberOfAxles", trailer.NumberOfAxles, offsetX: spacing);

            gfx.DrawCheck(formInfo, "05_Vehicle_Commercial", "TrailerIsModelYearUnknown", trailer.IsModelYearUnknown, offsetX: spacing);
            gfx.DrawText(formInfo, "05_Vehicle_Commercial", "TrailerModelYear", trailer.ModelYear, offsetX: spacing);
            gfx.DrawCheck(formInfo, "05_Vehicle_Commercial", "TrailerIsMakeUnknown", trailer.IsMakeUnknown, offsetX: spacing);
            gfx.DrawText(formInfo, "05_Vehicle_Commercial", "TrailerMake", trailer.Make, XStringFormats.CenterLeft, offsetX: spacing);
            gfx.DrawCheck(formInfo, "05_Vehicle_Commercial", "TrailerIsModelUnknown", trailer.IsModelUnknown, offsetX: spacing);
            gfx.DrawText(formInfo, "05_Vehicle_Commercial", "TrailerModel", trailer.Model, XStringFormats.CenterLeft, offsetX: spacing);

            if (!options.Redact)
            {
                // Every tag-related checkbox in this block is omitted while redacting, so redacted
                // output carries no hint about the trailer's tag.
                gfx.DrawCheck(formInfo, "05_Vehicle_Commercial", "TrailerIsTagMissing", trailer.IsTagMissing, offsetX: spacing);
            }
            // Named arguments skip the format parameter here, and a redacted tag state shows "XX",
            // as the carrier state does.
            gfx.DrawText(formInfo, "05_Vehicle_Commercial", "TrailerTagState", trailer.TagState?.Code, redact: options.Redact, redactReplacement: "XX", offsetX: spacing);
            if (!options.Redact)
            {
                gfx.DrawCheck(formInfo, "05_Vehicle_Commercial", "TrailerIsTagStateUnknown", trailer.IsTagStateUnknown, offsetX: spacing);
            }
            gfx.DrawText(formInfo, "05_Vehicle_Commercial", "TrailerTagNumber", trailer.TagNumber, XStringFormats.CenterLeft, options.Redact, offsetX: spacing);
            if (!options.Redact)
            {
                gfx.DrawCheck(formInfo, "05_Vehicle_Commercial", "TrailerIsTagNumberUnknown", trailer.IsTagNumberUnknown, offsetX: spacing);
            }

            // The redact flag is passed positionally with no format argument, matching the form
            // used for the carrier phone number.
            gfx.DrawText(formInfo, "05_Vehicle_Commercial", "TrailerTagYear", trailer.TagYear, options.Redact, offsetX: spacing);
            if (!options.Redact)
            {
                gfx.DrawCheck(formInfo, "05_Vehicle_Commercial", "TrailerIsTagNonExpiring", trailer.IsTagNonExpiring, offsetX: spacing);
            }
            if (!options.Redact)
            {
                gfx.DrawCheck(formInfo, "05_Vehicle_Commercial", "TrailerIsTagYearUnknown", trailer.IsTagYearUnknown, offsetX: spacing);
            }
        }

        // The page has been drawn in full by this point, so the method returns a completed task
        // without awaiting anything.
        return Task.CompletedTask;
    }
}
