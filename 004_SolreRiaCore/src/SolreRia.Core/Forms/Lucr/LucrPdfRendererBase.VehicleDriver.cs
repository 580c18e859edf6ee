/*
 * Renders one driver's page of a crash report into the PDF. It adds a page and has RenderTemplate
 * draw the template for it, which returns a graphics object. Each driver field is then placed by
 * name under this page id. When options.Redact is set, personal text fields get the redacted flag,
 * and the "unknown" checkboxes for name, address, phone and date of birth are not drawn at all.
 * Multi-valued lists become checkboxes keyed by code, or one wrapped block of text. The
 * cancellation token is never read.
 */
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using ECrash.Pdf;
using SolreRia.Core.Models.CrashReports;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
namespace SolreRia.Core.Forms.Lucr;

public abstract partial class LucrPdfRendererBase
{
    protected virtual Task RenderVehicleDriverPageAsync(
        PdfDocument pdf,
        XPdfForm template,
        FormInfo formInfo,
        LucrOptions options,
        int pageCount,
        int currentPage,
        Driver driver,
        CancellationToken cancellationToken = default)
    {
        // Passed with formInfo to RenderTemplate and every draw call, so every field name below is
        // looked up under this id.
        const string pageId = "06_Vehicle_Driver";

        var page = pdf.AddPage();

        // Disposed when the method returns, after every field has been drawn on it.
        using var g = RenderTemplate(page, template, formInfo, options, pageCount, currentPage, pageId);

        g.DrawText(formInfo, pageId, "VehicleNumber", driver.Number);

        // VehicleDriver Information
        if (!options.Redact)
            g.DrawCheck(formInfo, pageId, "IsNameUnknown", driver.IsNameUnknown);

        // Name parts are drawn with the redacted flag, while the IsNameUnknown check above is
        // skipped entirely under redaction.
        g.DrawText(formInfo, pageId, "FirstName", driver.FirstName, null, null, XStringFormats.CenterLeft, redacted: options.Redact);
        g.DrawText(formInfo, pageId, "MiddleName", driver.MiddleName, null, null, XStringFormats.CenterLeft, redacted: options.Redact);
        g.DrawText(formInfo, pageId, "LastName", driver.LastName, null, null, XStringFormats.CenterLeft, redacted: options.Redact);
        g.DrawText(formInfo, pageId, "NameSuffix", driver.NameSuffix, null, null, XStringFormats.CenterLeft, redacted: options.Redact);

        // Age, sex, race and ethnicity are drawn the same way whether or not redaction is on.
        g.DrawCheck(formInfo, pageId, "IsAgeUnknown", driver.IsAgeUnknown);
        g.DrawText(formInfo, pageId, "Age", driver.Age);
        g.DrawText(formInfo, pageId, "Sex", driver.Sex?.Code);
        g.DrawText(formInfo, pageId, "Race", driver.Race?.Code);
        g.DrawText(formInfo, pageId, "Ethnicity", driver.Ethnicity?.Code);

        if (!options.Redact)
            g.DrawCheck(formInfo, pageId, "IsAddressUnknown", driver.IsAddressUnknown);

        g.DrawText(formInfo, pageId, "AddressStreet", driver.AddressStreet, null, null, XStringFormats.CenterLeft, redacted: options.Redact);
        g.DrawText(formInfo, pageId, "AddressCity", driver.AddressCity, null, null, XStringFormats.CenterLeft, redacted: options.Redact);
        // State alone passes an extra argument, "XX", positionally after the redact flag.
        g.DrawText(formInfo, pageId, "AddressState", driver.AddressState?.Code, null, null, XStringFormats.CenterLeft, options.Redact, "XX");
        g.DrawText(formInfo, pageId, "AddressPostalCode", driver.AddressPostalCode, null, null, XStringFormats.CenterLeft, redacted: options.Redact);

        if (!options.Redact)
            g.DrawCheck(formInfo, pageId, "IsPhoneNumberUnknown", driver.IsPhoneNumberUnknown);

        g.DrawText(formInfo, pageId, "PhoneNumber", driver.PhoneNumber, null, null, XStringFormats.CenterLeft, redacted: options.Redact);
        g.DrawText(formInfo, pageId, "IncidentResponder", driver.IncidentResponder?.Code);

        // VehicleDriver License Information
        if (!options.Redact)
            g.DrawCheck(formInfo, pageId, "IsDateOfBirthUnknown", driver.IsDateOfBirthUnknown);
        // Of the license section, only date of birth and license number carry the redacted flag;
        // the coded fields that follow do not.
        g.DrawText(formInfo, pageId, "DateOfBirth", driver.DateOfBirth, redacted: options.Redact);

        g.DrawText(formInfo, pageId, "DriverLicenseStatus", driver.DriverLicenseStatus?.Code);
        g.DrawText(formInfo, pageId, "DriverLicenseClass", driver.DriverLicenseClass?.Code);
        g.DrawText(formInfo, pageId, "DriverLicenseType", driver.DriverLicenseType?.Code);
        g.DrawText(formInfo, pageId, "CommercialDriverLicenseStatus", driver.CommercialDriverLicenseStatus?.Code);
        g.DrawText(formInfo, pageId, "DriverLicenseNumber", driver.DriverLicenseNumber, redacted: options.Redact);
        g.DrawText(formInfo, pageId, "DriverLicenseState", driver.DriverLicenseState?.Code);

        foreach (var x in driver.DriverLicenseEndorsements)
        {
            // The code is appended to form the checkbox name, so code "H" targets
            // "DriverLicenseEndorsementsH"; a null entry adds nothing and gives just the prefix.
            g.TryDrawCheck(formInfo, pageId, "DriverLicenseEndorsements" + x?.Code, true);
        }
        g.DrawText(formInfo, pageId, "EndorsementCompliance", driver.EndorsementCompliance?.Code);

        // Restrictions go one per line as "code - name", for example "B - Corrective lenses", and
        // are drawn as one wrapped block; an empty list draws an empty string, and a null entry
        // gives " - ".
        var sb = new StringBuilder();
        foreach (var x in driver.DriverLicenseRestrictions)
        {
            sb.AppendLine($"{x?.Code} - {x?.Name}");
        }
        g.DrawWrappedText(formInfo, pageId, "DriverLicenseRestrictions", sb.ToString());
        g.DrawText(formInfo, pageId, "AlcoholInterlockPresence", driver.AlcoholInterlockPresence?.Code);
        g.DrawText(formInfo, pageId, "SeatingPosition", driver.SeatingPosition?.Code);
        g.DrawText(formInfo, pageId, "RestraintSystemType", driver.RestraintSystemType?.Code);
        g.DrawText(formInfo, pageId, "ImproperRestraintSystemUsage", driver.ImproperRestraintSystemUsage?.Code);

        foreach (var x in driver.AirBagDeployments)
        {
            // Uses the same code-suffix checkbox naming as endorsements.
            g.TryDrawCheck(formInfo, pageId, "AirBagDeployments" + x?.Code, true);
        }

        g.DrawText(formInfo, pageId, "Ejection", driver.Ejection?.Code);
        g.DrawText(formInfo, pageId, "Extrication", driver.Extrication?.Code);

        // All drawing happens synchronously, so the returned task is already complete.
        return Task.CompletedTask;
    }
}
