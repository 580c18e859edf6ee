/*
 * Adds one non-vehicle property damage page to the PDF, draws its form template, then fills one
 * column per property in the given slice by shifting each field rightward from its template
 * position. Every draw call looks up field positions in formInfo under the same page key and
 * applies the same per-property column offset. The redaction option changes how the owner fields
 * are drawn.
 */
using System.Diagnostics.CodeAnalysis;
using ECrash.Pdf;
using SolreRia.Core.Models;
using SolreRia.Core.Models.CrashReports;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace SolreRia.Core.Forms.Lucr;

#pragma warning disable IDE0059 // Unnecessary assignment of a value
#pragma warning disable CA1305 // Specify IFormatProvider
public abstract partial class LucrPdfRendererBase : DocumentPdfRendererBase<LucrOptions>
{
    [SuppressMessage("Usage", "VSTHRD103:Call async methods when in an async method", Justification = "Not supported when using PdfSharp.")]
    protected virtual Task RenderNonVehicularPropertyDamagePageAsync(PdfDocument pdf, XPdfForm template,
        FormInfo formInfo, LucrOptions options, int pageCount, int currentPage,
        Slice<NonVehicularProperty> properties, CancellationToken cancellationToken = default)
    {
        // This key selects the page's field layout in formInfo, and both the template render and
        // every draw call use it, so all of them must name the same page.
        const string page = "10_NonVehicularPropertyDamage";
        var pdfPage = pdf.AddPage();
        // The graphics context is disposed when the method ends, after every field has been drawn
        // on it.
        using var graphics = RenderTemplate(pdfPage, template, formInfo, options, pageCount, currentPage, page);

        for (var i = 0; i < properties.Count; i++)
        {
            var property = properties[i];
            // Each property sits in a column 1.05 inches right of the one before. For example, the
            // third property (i = 2) is shifted 2.1 inches from the template's field positions.
            var offset = XUnit.FromInch(1.05 * i);

            graphics.DrawText(formInfo, page, "PropertyDamageNumber", property.Number, offsetX: offset);
            graphics.DrawText(formInfo, page, "PropertyDamageType", property.PropertyType?.Code, offsetX: offset);
            graphics.DrawText(formInfo, page, "PropertyDamageSeverity", property.DamageSeverity?.Code, offsetX: offset);
            // When redacting, the owner "unknown" checkboxes are not drawn, and the owner text
            // fields below pass always as true.
            if (!options.Redact)
                graphics.DrawCheck(formInfo, page, "IsPropertyOwnerNameUnknown", property.IsOwnerNameUnknown, offsetX: offset);
            graphics.DrawText(formInfo, page, "PropertyOwnerName", property.OwnerName, alignment: XStringFormats.CenterLeft, always: options.Redact, offsetX: offset);
            if (!options.Redact)
                graphics.DrawCheck(formInfo, page, "IsPropertyOwnerPhoneNumberUnknown", property.IsOwnerPhoneNumberUnknown, offsetX: offset);
            graphics.DrawText(formInfo, page, "PropertyOwnerPhoneNumber", property.OwnerPhoneNumber, alignment: XStringFormats.CenterLeft, always: options.Redact, offsetX: offset);
            if (!options.Redact)
                graphics.DrawCheck(formInfo, page, "IsPropertyOwnerAddressUnknown", property.IsOwnerAddressUnknown, offsetX: offset);
            graphics.DrawText(formInfo, page, "PropertyOwnerAddressStreet", property.OwnerAddressStreet, alignment: XStringFormats.CenterLeft, always: options.Redact, offsetX: offset);
            graphics.DrawText(formInfo, page, "PropertyOwnerAddressCity", property.OwnerAddressCity, alignment: XStringFormats.CenterLeft, always: options.Redact, offsetX: offset);
            graphics.DrawText(formInfo, page, "PropertyOwnerAddressState", property.OwnerAddressState?.Code, null, null, XStringFormats.CenterLeft, options.Redact, "XX", offsetX: offset);
            graphics.DrawText(formInfo, page, "PropertyOwnerAddressPostalCode", property.OwnerAddressPostalCode, alignment: XStringFormats.CenterLeft, always: options.Redact, offsetX: offset);
        }

        // All drawing above runs synchronously, so the returned task is already complete.
        return Task.CompletedTask;
    }
}
