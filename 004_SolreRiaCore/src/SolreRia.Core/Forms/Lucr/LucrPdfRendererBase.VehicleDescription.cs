/*
 * Renders one PDF page of a crash-report form for a single vehicle, filling the
 * "03_Vehicle_Description" section of a template. The method adds a page and has RenderTemplate
 * draw the template and return a graphics context. It then draws each vehicle field by name with
 * DrawText, DrawCheck and DrawFilledRectangle, passing formInfo and the section name so each field
 * can be placed. When options.Redact is set, personal fields are drawn with the redact flag and
 * most "unknown" or "missing" check boxes are not drawn at all. All work is synchronous, and the
 * returned task is already complete.
 */
using SolreRia.Core.Models.CrashReports;
using System.Threading;
using System.Threading.Tasks;
using ECrash.Pdf;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace SolreRia.Core.Forms.Lucr;

public abstract partial class LucrPdfRendererBase : DocumentPdfRendererBase<LucrOptions>
{
    /// <summary>
    /// Derived renderers can override this page. pageCount and currentPage are only passed on to
    /// RenderTemplate along with the section name.
    /// </summary>
    protected virtual Task RenderVehicleDescriptionPageAsync(
    PdfDocument pdf,
    XPdfForm template,
    FormInfo formInfo,
    LucrOptions options,
    int pageCount,
    int currentPage,
    Vehicle vehicle,
    CancellationToken cancellationToken = default)
    {
        // Each call appends exactly one page to the end of pdf, so pages come out in the order the
        // calls are made.
        var page = pdf.AddPage();
        // The graphics context is disposed when the method returns, so every draw call below must
        // come before the return.
        using var gfx = RenderTemplate(page, template, formInfo, options, pageCount, currentPage, "03_Vehicle_Description");

        gfx.DrawText(formInfo, "03_Vehicle_Description", "VehicleNumber", vehicle.Number);
        // The box is checked exactly when the vehicle has no Driver object.
        gfx.DrawCheck(formInfo, "03_Vehicle_Description", "HasNoDriver", vehicle.Driver == null);
        // The null-conditional accesses pass null instead of throwing when a coded lookup such as
        // HitAndRun is absent.
        gfx.DrawText(formInfo, "03_Vehicle_Description", "HitAndRun", vehicle.HitAndRun?.Code);
        gfx.DrawText(formInfo, "03_Vehicle_Description", "Type", vehicle.Type?.Code);
        gfx.DrawText(formInfo, "03_Vehicle_Description", "BodyType", vehicle.BodyType?.Code);
        // The VIN is passed with the redact flag. Its "unknown" box is skipped entirely when
        // redacting, so a redacted page carries no VIN flag at all.
        gfx.DrawText(formInfo, "03_Vehicle_Description", "Vin", vehicle.Vin, redact: options.Redact);
        if (!options.Redact)
            gfx.DrawCheck(formInfo, "03_Vehicle_Description", "IsVinUnknown", vehicle.IsVinUnknown);
        // Model year, make, model and color are drawn the same way whether or not redaction is on.
        gfx.DrawCheck(formInfo, "03_Vehicle_Description", "IsModelYearUnknown", vehicle.IsModelYearUnknown);
        gfx.DrawText(formInfo, "03_Vehicle_Description", "ModelYear", vehicle.ModelYear);
        gfx.DrawText(formInfo, "03_Vehicle_Description", "Make", vehicle.Make?.Name);
        gfx.DrawText(formInfo, "03_Vehicle_Description", "Model", vehicle.Model?.Name);
        gfx.DrawText(formInfo, "03_Vehicle_Description", "Color", vehicle.Color?.Name);
        if (!options.Redact)
            gfx.DrawCheck(formInfo, "03_Vehicle_Description", "IsTagMissing", vehicle.IsTagMissing);
        // These are positional arguments: the three nulls fill the parameters before the redact
        // flag, and "XX" is passed as the last argument.
        gfx.DrawText(formInfo, "03_Vehicle_Description", "TagState", vehicle.TagState?.Code, null, null, null, options.Redact, "XX");
        if (!options.Redact)
            gfx.DrawCheck(formInfo, "03_Vehicle_Description", "IsTagStateUnknown", vehicle.IsTagStateUnknown);
        // If LicensePlateType is null or FormatTagNumber returns null, the raw TagNumber is drawn
        // instead.
        gfx.DrawText(formInfo, "03_Vehicle_Description", "TagNumber", vehicle.LicensePlateType?.FormatTagNumber(vehicle.TagNumber) ?? vehicle.TagNumber, redact: options.Redact);
        if (!options.Redact)
            gfx.DrawCheck(formInfo, "03_Vehicle_Description", "IsTagNumberUnknown", vehicle.IsTagNumberUnknown);
        gfx.DrawText(formInfo, "03_Vehicle_Description", "TagYear", vehicle.TagYear, redact: options.Redact);
        if (!options.Redact)
            gfx.DrawCheck(formInfo, "03_Vehicle_Description", "IsTagNonExpiring", vehicle.IsTagNonExpiring);
        if (!options.Redact)
            gfx.DrawCheck(formInfo, "03_Vehicle_Description", "IsTagYearUnknown", vehicle.IsTagYearUnknown);
        if (!options.Redact)
            gfx.DrawCheck(formInfo, "03_Vehicle_Description", "IsOwnerNameUnknown", vehicle.IsOwnerNameUnknown);
        // Owner fields use CenterLeft, which centres the text vertically and aligns it to the
        // left.
        gfx.DrawText(formInfo, "03_Vehicle_Description", "OwnerName", vehicle.OwnerName, format: XStringFormats.CenterLeft, redact: options.Redact);
        if (!options.Redact)
            gfx.DrawCheck(formInfo, "03_Vehicle_Description", "IsOwnerAddressUnknown", vehicle.IsOwnerAddressUnknown);
        gfx.DrawText(formInfo, "03_Vehicle_Description", "OwnerAddressStreet", vehicle.OwnerAddressStreet, format: XStringFormats.CenterLeft, redact: options.Redact);
        gfx.DrawText(formInfo, "03_Vehicle_Description", "OwnerAddressCity", vehicle.OwnerAddressCity, format: XStringFormats.CenterLeft, redact: options.Redact);
        // This follows the same positional pattern as TagState, with CenterLeft alignment added.
        gfx.DrawText(formInfo, "03_Vehicle_Description", "OwnerAddressState", vehicle.OwnerAddressState?.Code, null, null, XStringFormats.CenterLeft, options.Redact, "XX");
        gfx.DrawText(formInfo, "03_Vehicle_Description", "OwnerAddressPostalCode", vehicle.OwnerAddressPostalCode, format: XStringFormats.CenterLeft, redact: options.Redact);
        // The uninsured box is drawn even when redacting, while the insurer details after it are
        // redacted.
        gfx.DrawCheck(formInfo, "03_Vehicle_Description", "IsUninsured", vehicle.IsUninsured);
        gfx.DrawText(formInfo, "03_Vehicle_Description", "LiabilityInsuranceCompany", vehicle.LiabilityInsuranceCompany, format: XStringFormats.CenterLeft, redact: options.Redact);
        if (!options.Redact)
            gfx.DrawCheck(formInfo, "03_Vehicle_Description", "IsLiabilityInsuranceCompanyUnknown", vehicle.IsLiabilityInsuranceCompanyUnknown);
        gfx.DrawText(formInfo, "03_Vehicle_Description", "LiabilityInsuranceCompanyPhoneNumber", vehicle.LiabilityInsuranceCompanyPhoneNumber, format: XStringFormats.CenterLeft, redact: options.Redact);
        if (!options.Redact)
            gfx.DrawCheck(formInfo, "03_Vehicle_Description", "IsLiabilityInsuranceCompanyPhoneNumberUnknown", vehicle.IsLiabilityInsuranceCompanyPhoneNumberUnknown);
        gfx.DrawText(formInfo, "03_Vehicle_Description", "LiabilityInsuranceNaicNumber", vehicle.LiabilityInsuranceNaicNumber, format: XStringFormats.CenterLeft, redact: options.Redact);
        if (!options.Redact)
            gfx.DrawCheck(formInfo, "03_Vehicle_Description", "IsLiabilityInsuranceNaicNumberUnknown", vehicle.IsLiabilityInsuranceNaicNumberUnknown);
        gfx.DrawText(formInfo, "03_Vehicle_Description", "LiabilityInsurancePolicyNumber", vehicle.LiabilityInsurancePolicyNumber, format: XStringFormats.CenterLeft, redact: options.Redact);
        if (!options.Redact)
            gfx.DrawCheck(formInfo, "03_Vehicle_Description", "IsLiabilityInsurancePolicyNumberUnknown", vehicle.IsLiabilityInsurancePolicyNumberUnknown);
        gfx.DrawText(formInfo, "03_Vehicle_Description", "LiabilityInsurancePolicyExpirationDate", vehicle.LiabilityInsurancePolicyExpirationDate, format: XStringFormats.CenterLeft, redact: options.Redact);
        if (!options.Redact)
            gfx.DrawCheck(formInfo, "03_Vehicle_Description", "IsLiabilityInsurancePolicyExpirationDateUnknown", vehicle.IsLiabilityInsurancePolicyExpirationDateUnknown);
        gfx.DrawText(formInfo, "03_Vehicle_Description", "DamageExtent", vehicle.DamageExtent?.Code);
        // A lifted comparison with a null InitialPointOfContact is false, so the else-if also
        // skips it and nothing is drawn. A ClockPoint above 0 fills a rectangle, and 0 or less
        // draws a check mark instead. Both use the field name built from Code; for example, Code
        // "X" gives "InitialPointOfContactX".
        if (vehicle.InitialPointOfContact?.ClockPoint > 0)
            gfx.DrawFilledRectangle(formInfo, "03_Vehicle_Description", $"InitialPointOfContact{vehicle.InitialPointOfContact.Code}", vehicle.InitialPointOfContact.ClockPoint);
        else if (vehicle.InitialPointOfContact != null)
            gfx.DrawCheck(formInfo, "03_Vehicle_Description", $"InitialPointOfContact{vehicle.InitialPointOfContact.Code}", true);
        // DamagedAreas must not be null. Null items inside it are skipped, and each remaining item
        // follows the same clock-point rule as the initial point of contact.
        foreach (var item in vehicle.DamagedAreas)
        {
            if (item?.ClockPoint > 0)
                gfx.DrawFilledRectangle(formInfo, "03_Vehicle_Description", $"DamagedAreas{item.Code}", item.ClockPoint);
            else if (item != null)
                gfx.DrawCheck(formInfo, "03_Vehicle_Description", $"DamagedAreas{item.Code}", true);
        }
        // The tow, usage, maneuver and direction fields are never redacted.
        gfx.DrawText(formInfo, "03_Vehicle_Description", "TowStatus", vehicle.TowStatus?.Code);
        gfx.DrawText(formInfo, "03_Vehicle_Description", "TowAuthority", vehicle.TowAuthority?.Code);
        gfx.DrawCheck(formInfo, "03_Vehicle_Description", "IsTowServiceUnknown", vehicle.IsTowServiceUnknown);
        gfx.DrawText(formInfo, "03_Vehicle_Description", "TowService", vehicle.TowService);
        gfx.DrawText(formInfo, "03_Vehicle_Description", "VehicleUsage", vehicle.VehicleUsage?.Code);
        gfx.DrawText(formInfo, "03_Vehicle_Description", "Maneuver", vehicle.Maneuver?.Code);
        gfx.DrawText(formInfo, "03_Vehicle_Description", "ManeuverReason", vehicle.ManeuverReason?.Code);
        gfx.DrawText(formInfo, "03_Vehicle_Description", "EmergencyVehicleUsage", vehicle.EmergencyVehicleUsage?.Code);
        gfx.DrawText(formInfo, "03_Vehicle_Description", "TravelDirection", vehicle.TravelDirection?.Code);
        // Nothing is awaited, so the method returns an already completed task.
        return Task.CompletedTask;
    }
}
