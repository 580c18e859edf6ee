/*
 * Renders two kinds of report pages onto a PDF. One lays several passengers side by side on a
 * single template page. The other draws photo images into numbered slots. Both methods add a fresh
 * page, draw the named template section through RenderTemplate with the page numbering, and then
 * fill fields looked up by section and field name in formInfo. The options redact flag is passed
 * to personal fields and suppresses the matching unknown checkboxes. Photo bytes come from tasks
 * keyed by attachment, so the caller must start one for every attachment placed in the slice.
 */
using ECrash.Pdf;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using MigraDoc.Rendering;
using Attachment = SolreRia.Core.Models.CrashReports.Attachment;
using PdfSharp.Fonts;

namespace SolreRia.Core.Forms.Lucr;

public abstract partial class LucrPdfRendererBase : DocumentPdfRendererBase<LucrOptions>
{
    /// <summary>
    /// Nothing here is awaited, so the result is always an already completed task. The caller
    /// decides how many passengers go into the slice, since each one simply takes the next column.
    /// </summary>
    protected virtual Task RenderPassengerPageAsync(PdfSharp.Pdf.PdfDocument pdf, XPdfForm template, FormInfo formInfo, LucrOptions options, int pageCount, int currentPage, int passengerCount, Slice<Models.CrashReports.Passenger> passengers, CancellationToken cancellationToken = default)
    {
        var page = pdf.AddPage();
        // The using declaration keeps the graphics alive until every field below is drawn, then
        // disposes it when the method returns.
        using var g = RenderTemplate(page, template, formInfo, options, pageCount, currentPage, "08_Passenger");
        // The count is drawn once with no column offset and comes from its own parameter, not from
        // the size of the slice.
        g.DrawText( formInfo, "08_Passenger", "PassengerCount", passengerCount);        var passengerOffset = 0;
        foreach (var passenger in passengers)
        {
            // Each passenger is shifted 2.3 inches right of the template positions. For example,
            // the third passenger (offset 2) lands 4.6 inches right.
            var xOffset = XUnit.FromInch(passengerOffset * 2.3);
            g.DrawText( formInfo, "08_Passenger", "VehicleNumber", passenger.GetParentVehicle().Number, xOffset: xOffset);
            g.DrawText( formInfo, "08_Passenger", "PassengerNumber", passenger.Number, xOffset: xOffset);
            // Under redaction, the unknown checkboxes are left blank along with the name itself,
            // so the form does not show whether a name was recorded.
            if (!options.Redact)
                g.DrawCheck(formInfo, "08_Passenger", "IsNameUnknown", passenger.IsNameUnknown, xOffset: xOffset);
            g.DrawText( formInfo, "08_Passenger", "FirstName", passenger.FirstName, null, null, XStringFormats.CenterLeft, options.Redact, xOffset: xOffset);
            g.DrawText( formInfo, "08_Passenger", "MiddleName", passenger.MiddleName, null, null, XStringFormats.CenterLeft, options.Redact, xOffset: xOffset);
            g.DrawText( formInfo, "08_Passenger", "LastName", passenger.LastName, null, null, XStringFormats.CenterLeft, options.Redact, xOffset: xOffset);
            g.DrawText( formInfo, "08_Passenger", "NameSuffix", passenger.NameSuffix, null, null, XStringFormats.CenterLeft, options.Redact, xOffset: xOffset);
            // The object cast lets the conditional return either the "Unknown" string or the age
            // value, because both branches need a common type.
            g.DrawText( formInfo, "08_Passenger", "Age", passenger.IsAgeUnknown ? "Unknown" : (object)passenger.Age, xOffset: xOffset);
            g.DrawText( formInfo, "08_Passenger", "Sex", passenger.Sex?.Code, xOffset: xOffset);
            g.DrawText( formInfo, "08_Passenger", "Race", passenger.Race?.Code, xOffset: xOffset);
            g.DrawText( formInfo, "08_Passenger", "Ethnicity", passenger.Ethnicity?.Code, xOffset: xOffset);
            if (!options.Redact)
                g.DrawCheck(formInfo, "08_Passenger", "IsAddressUnknown", passenger.IsAddressUnknown, xOffset: xOffset);
            g.DrawText( formInfo, "08_Passenger", "AddressStreet", passenger.AddressStreet, null, null, XStringFormats.CenterLeft, options.Redact, xOffset: xOffset);
            g.DrawText( formInfo, "08_Passenger", "AddressCity", passenger.AddressCity, null, null, XStringFormats.CenterLeft, options.Redact, xOffset: xOffset);
            g.DrawText( formInfo, "08_Passenger", "AddressState", passenger.AddressState?.Code, null, null, XStringFormats.CenterLeft, options.Redact, "XX", xOffset: xOffset);
            g.DrawText( formInfo, "08_Passenger", "AddressPostalCode", passenger.AddressPostalCode, null, null, XStringFormats.CenterLeft, options.Redact, xOffset: xOffset);
            if (!options.Redact)
                g.DrawCheck(formInfo, "08_Passenger", "IsPhoneNumberUnknown", passenger.IsPhoneNumberUnknown, xOffset: xOffset);
            g.DrawText( formInfo, "08_Passenger", "PhoneNumber", passenger.PhoneNumber, null, null, XStringFormats.CenterLeft, options.Redact, xOffset: xOffset);
            g.DrawText( formInfo, "08_Passenger", "IncidentResponder", passenger.IncidentResponder?.Code, xOffset: xOffset);
            // Date of birth passes no alignment, unlike the name and address fields, but it still
            // receives the redact flag.
            g.DrawText( formInfo, "08_Passenger", "DateOfBirth", passenger.IsDateOfBirthUnknown ? "Unknown" : (object)passenger.DateOfBirth, null, null, null, options.Redact, xOffset: xOffset);
            g.DrawText( formInfo, "08_Passenger", "SeatingPosition", passenger.SeatingPosition?.Code, xOffset: xOffset);
            g.DrawText( formInfo, "08_Passenger", "RestraintSystemType", passenger.RestraintSystemType?.Code, xOffset: xOffset);
            g.DrawText( formInfo, "08_Passenger", "ImproperRestraintSystemUsage", passenger.ImproperRestraintSystemUsage?.Code, xOffset: xOffset);
            // Each deployment code chooses its own checkbox by name: a code of "01" targets
            // AirBagDeployments01, and a null entry interpolates as empty, giving plain
            // AirBagDeployments.
            foreach (var deployment in passenger.AirBagDeployments)
                g.TryDrawCheck( formInfo, "08_Passenger", $"AirBagDeployments{deployment?.Code}", true, xOffset: xOffset);
            g.DrawText( formInfo, "08_Passenger", "Ejection", passenger.Ejection?.Code, xOffset: xOffset);
            g.DrawText( formInfo, "08_Passenger", "Extrication", passenger.Extrication?.Code, xOffset: xOffset);
            g.DrawText( formInfo, "08_Passenger", "InjuryStatus", passenger.InjuryStatus?.Code, xOffset: xOffset);
            g.DrawText( formInfo, "08_Passenger", "MedicalTransportationType", passenger.MedicalTransportationType?.Code, xOffset: xOffset);
            g.DrawText( formInfo, "08_Passenger", "EmsResponseAgency", passenger.EmsResponseAgency?.Name, xOffset: xOffset);
            if (!options.Redact)
                g.DrawCheck(formInfo, "08_Passenger", "IsEmsResponseRunNumberUnknown", passenger.IsEmsResponseRunNumberUnknown, xOffset: xOffset);
            g.DrawText( formInfo, "08_Passenger", "EmsResponseRunNumber", passenger.EmsResponseRunNumber, null, null, null, options.Redact, xOffset: xOffset);
            g.DrawText( formInfo, "08_Passenger", "MedicalFacilityReceivingPatient", passenger.MedicalFacilityReceivingPatient?.Name, xOffset: xOffset);
            if (!options.Redact)
                g.DrawCheck(formInfo, "08_Passenger", "IsMedicalUniqueIdentifierNotApplicable", passenger.IsMedicalUniqueIdentifierNotApplicable, xOffset: xOffset);
            if (!options.Redact)
                g.DrawCheck(formInfo, "08_Passenger", "IsMedicalUniqueIdentifierUnknown", passenger.IsMedicalUniqueIdentifierUnknown, xOffset: xOffset);
            g.DrawText( formInfo, "08_Passenger", "MedicalUniqueIdentifier", passenger.MedicalUniqueIdentifier, null, null, null, options.Redact, xOffset: xOffset);
            // The offset advances only after every field is drawn, so all fields of one passenger
            // share a single column.
            passengerOffset++;
        }
        return Task.CompletedTask;
    }
    /// <summary>
    /// Photos are drawn in slice order, and each slot waits for its own download. Downloads that
    /// are still running can keep going while earlier images are being drawn.
    /// </summary>
    protected virtual async Task RenderPhotosPageAsync(PdfSharp.Pdf.PdfDocument pdf, XPdfForm template, FormInfo formInfo, LucrOptions options, int pageCount, int currentPage, Slice<Attachment> photos, Dictionary<Attachment, Task<byte[]>> photoTasks, CancellationToken cancellationToken = default)
    {
        var page = pdf.AddPage();
        using var g = RenderTemplate(page, template, formInfo, options, pageCount, currentPage, "17_Photos");
        for (var i = 0; i < photos.Count; i++)
        {
            // The dictionary indexer throws KeyNotFoundException if an attachment in the slice has
            // no task. Awaiting an already finished task returns its bytes right away.
            var photo = await photoTasks[photos[i]];
            // Slot names are one-based, so index 0 fills Photo1. The page's template must define
            // as many slots as the slice holds.
            await g.DrawImageAsync(formInfo, "17_Photos", $"Photo{i + 1}", ImageConverter, photo);
        }
    }
}
