/*
 * Draws one page of the witness section, placing the witnesses in the given slice in a two-column
 * grid over the "14_Witness" template. RenderTemplate adds the template to the new page. Each
 * witness's number, name, address, phone, age and sex then go to DrawText with that witness's
 * offset and with options.Redact.
 */
using ECrash.Pdf;
using SolreRia.Core.Models.CrashReports;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using static ECrash.Pdf.PdfSharpExtensions;

namespace SolreRia.Core.Forms.Lucr;

public abstract partial class LucrPdfRendererBase
{
    protected virtual Task RenderWitnessPageAsync(PdfDocument pdf, XPdfForm template, FormInfo formInfo, LucrOptions options, int pageCount, int currentPage, int witnessesCount, Slice<Witness> witnesses, CancellationToken cancellationToken = default)
    {
        var page = pdf.AddPage();
        using var gfx = RenderTemplate(page, template, formInfo, options, pageCount, currentPage, "14_Witness");

        // The count shown comes from witnessesCount, not from the slice, so it can differ from the
        // number of witnesses drawn on this page.
        gfx.DrawText(formInfo, "14_Witness", "WitnessCount", witnessesCount);

        for (var i = 0; i < witnesses.Count; i++)
        {
            var witness = witnesses[i];
            // Row is i / 2 and column is i % 2; the fourth witness (i = 3) lands in row 1, column
            // 1, offset 4 inches right and 1.6 inches down, and every field of that witness gets
            // the same offset.
            var witnessRow = Math.DivRem(i, 2, out var witnessColumn);
            var witnessX = XUnit.FromInch(witnessColumn * 4);
            var witnessY = XUnit.FromInch(witnessRow * 1.6);

            gfx.DrawText(formInfo, "14_Witness", "WitnessNumber", witness.Number, witnessX, witnessY, redact: options.Redact);

            gfx.DrawText(formInfo, "14_Witness", "FirstName", witness.FirstName, witnessX, witnessY, XStringFormats.CenterLeft, redact: options.Redact);

            gfx.DrawText(formInfo, "14_Witness", "MiddleName", witness.MiddleName, witnessX, witnessY, XStringFormats.CenterLeft, redact: options.Redact);

            gfx.DrawText(formInfo, "14_Witness", "LastName", witness.LastName, witnessX, witnessY, XStringFormats.CenterLeft, redact: options.Redact);

            gfx.DrawText(formInfo, "14_Witness", "NameSuffix", witness.NameSuffix, witnessX, witnessY, XStringFormats.CenterLeft, redact: options.Redact);

            // An unknown address fills all four fields with placeholder text, using "Unk" for the
            // state; in both branches the state passes redactString "XX" for when redaction is on.
            if (witness.IsAddressUnknown)
            {
                gfx.DrawText(formInfo, "14_Witness", "AddressStreet", "Unknown", witnessX, witnessY, XStringFormats.CenterLeft, redact: options.Redact);
                gfx.DrawText(formInfo, "14_Witness", "AddressCity", "Unknown", witnessX, witnessY, XStringFormats.CenterLeft, redact: options.Redact);
                gfx.DrawText(formInfo, "14_Witness", "AddressState", "Unk", witnessX, witnessY, XStringFormats.CenterLeft, redact: options.Redact, redactString: "XX");
                gfx.DrawText(formInfo, "14_Witness", "AddressPostalCode", "Unknown", witnessX, witnessY, XStringFormats.CenterLeft, redact: options.Redact);
            }
            else
            {
                gfx.DrawText(formInfo, "14_Witness", "AddressStreet", witness.AddressStreet, witnessX, witnessY, XStringFormats.CenterLeft, redact: options.Redact);
                gfx.DrawText(formInfo, "14_Witness", "AddressCity", witness.AddressCity, witnessX, witnessY, XStringFormats.CenterLeft, redact: options.Redact);
                gfx.DrawText(formInfo, "14_Witness", "AddressState", witness.AddressState?.Code, witnessX, witnessY, XStringFormats.CenterLeft, redact: options.Redact, redactString: "XX");
                gfx.DrawText(formInfo, "14_Witness", "AddressPostalCode", witness.AddressPostalCode, witnessX, witnessY, XStringFormats.CenterLeft, redact: options.Redact);
            }

            gfx.DrawText(formInfo, "14_Witness", "PhoneNumber", witness.PhoneNumber, witnessX, witnessY, XStringFormats.CenterLeft, redact: options.Redact);

            // Age is cast to object so the conditional can yield either the string "Unknown" or
            // the numeric age.
            gfx.DrawText(formInfo, "14_Witness", "Age", witness.IsAgeUnknown ? "Unknown" : (object)witness.Age, witnessX, witnessY, redact: options.Redact);

            gfx.DrawText(formInfo, "14_Witness", "Sex", witness.Sex?.Name, witnessX, witnessY, redact: options.Redact);
        }

        return Task.CompletedTask;
    }
}
