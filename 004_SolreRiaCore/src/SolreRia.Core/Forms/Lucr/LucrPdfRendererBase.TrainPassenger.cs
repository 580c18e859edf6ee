/*
 * Renders one train-passenger page: it appends a page, draws the template, writes the passenger
 * count, then draws each passenger in the slice as its own column. Each passenger must resolve to
 * a parent train, and that train's number is drawn beside the passenger's number. When redaction
 * is requested, personal text fields are passed with the redact flag and several "unknown" or "not
 * applicable" checkboxes are left out. Coded fields such as sex, race and injury status are drawn
 * the same way whether or not redaction is requested.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using ECrash.Core.Models.Document;
using ECrash.Pdf;
using SolreRia.Core.Models.CrashReports;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace SolreRia.Core.Forms.Lucr
{
    public abstract partial class LucrPdfRendererBase : DocumentPdfRendererBase<LucrOptions>
    {
        /// <summary>
        /// pageCount and currentPage are handed straight to RenderTemplate. trainPassengersCount is
        /// printed as given and does not depend on passengers.Count, so the caller decides what
        /// total appears. passengers holds only the entries meant for this page.
        /// </summary>
        protected virtual async Task RenderTrainPassengerPageAsync(PdfDocument pdf, XPdfForm template, FormInfo formInfo, LucrOptions options, int pageCount, int currentPage, int trainPassengersCount, Slice<TrainPassenger> passengers, CancellationToken cancellationToken = default)
        {
            // The page goes at the end of the document, so page order follows the order in which
            // callers invoke the page renderers.
            PdfPage page = pdf.AddPage();
            using XGraphics gfx = RenderTemplate(page, template, formInfo, options, pageCount, currentPage, "13_TrainPassenger");

            // Drawn once per page, outside the loop, so every passenger page repeats the same
            // count.
            gfx.DrawText(formInfo, "13_TrainPassenger", "TrainPassengerCount", trainPassengersCount);

            // Nothing here limits the number of columns, so the caller must slice the passengers
            // to the number that fits on the template.
            for (int i = 0; i < passengers.Count; ++i)
            {
                TrainPassenger passenger = passengers[i];
                // A passenger without a train parent stops the render with an exception, after
                // this page has already been added to the PDF.
                if (!passenger.TryGetParent(out Train train))
                    throw new InvalidOperationException("Unable to get Train parent of TrainPassenger");
                // Each column sits three inches right of the previous one: i = 0 gives 0 in, i = 1
                // gives 3 in, i = 2 gives 6 in.
                XUnit iOffset = XUnit.FromInch(i * 3);

                gfx.DrawText(formInfo, "13_TrainPassenger", "TrainNumber", train.Number, columnSpacing: iOffset);
                gfx.DrawText(formInfo, "13_TrainPassenger", "PassengerNumber", passenger.Number, columnSpacing: iOffset);
                // Under redaction the checkbox is not drawn at all, so the page does not show
                // whether this value was recorded as unknown.
                if (!options.Redact)
                    gfx.DrawCheck(formInfo, "13_TrainPassenger", "IsNameUnknown", passenger.IsNameUnknown, columnSpacing: iOffset);

                // Name parts are drawn left-aligned and carry the redact flag, unlike the numeric
                // and coded fields.
                gfx.DrawText(formInfo, "13_TrainPassenger", "FirstName", passenger.FirstName, stringFormat: XStringFormats.CenterLeft, redact: options.Redact, columnSpacing: iOffset);
                gfx.DrawText(formInfo, "13_TrainPassenger", "MiddleName", passenger.MiddleName, stringFormat: XStringFormats.CenterLeft, redact: options.Redact, columnSpacing: iOffset);
                gfx.DrawText(formInfo, "13_TrainPassenger", "LastName", passenger.LastName, stringFormat: XStringFormats.CenterLeft, redact: options.Redact, columnSpacing: iOffset);
                gfx.DrawText(formInfo, "13_TrainPassenger", "NameSuffix", passenger.NameSuffix, stringFormat: XStringFormats.CenterLeft, redact: options.Redact, columnSpacing: iOffset);
                // The age-unknown checkbox and the age are drawn whether or not redaction is on,
                // while date of birth below is redacted.
                gfx.DrawCheck(formInfo, "13_TrainPassenger", "IsAgeUnknown", passenger.IsAgeUnknown, columnSpacing: iOffset);
                gfx.DrawText(formInfo, "13_TrainPassenger", "Age", passenger.Age, columnSpacing: iOffset);
                if (!options.Redact)
                    gfx.DrawCheck(formInfo, "13_TrainPassenger", "IsDateOfBirthUnknown", passenger.IsDateOfBirthUnknown, columnSpacing: iOffset);
                gfx.DrawText(formInfo, "13_TrainPassenger", "DateOfBirth", passenger.DateOfBirth, redact: options.Redact, columnSpacing: iOffset);
                // The null-conditional passes null when a code object is absent, so the field is
                // left to DrawText's null handling instead of throwing.
                gfx.DrawText(formInfo, "13_TrainPassenger", "Sex", passenger.Sex?.Code, columnSpacing: iOffset);
                gfx.DrawText(formInfo, "13_TrainPassenger", "Race", passenger.Race?.Code, columnSpacing: iOffset);
                gfx.DrawText(formInfo, "13_TrainPassenger", "Ethnicity", passenger.Ethnicity?.Code, columnSpacing: iOffset);
                if (!options.Redact)
                    gfx.DrawCheck(formInfo, "13_TrainPassenger", "IsAddressUnknown", passenger.IsAddressUnknown, columnSpacing: iOffset);
                gfx.DrawText(formInfo, "13_TrainPassenger", "AddressStreet", passenger.AddressStreet, stringFormat: XStringFormats.CenterLeft, redact: options.Redact, columnSpacing: iOffset);
                gfx.DrawText(formInfo, "13_TrainPassenger", "AddressCity", passenger.AddressCity, stringFormat: XStringFormats.CenterLeft, redact: options.Redact, columnSpacing: iOffset);
                // Uses positional arguments, with two nulls and the literal "XX" between the
                // redact flag and the column offset, which the other address fields do not pass.
                gfx.DrawText(formInfo, "13_TrainPassenger", "AddressState", passenger.AddressState?.Code, null, null, XStringFormats.CenterLeft, options.Redact, "XX", columnSpacing: iOffset);
                gfx.DrawText(formInfo, "13_TrainPassenger", "AddressPostalCode", passenger.AddressPostalCode, stringFormat: XStringFormats.CenterLeft, redact: options.Redact, columnSpacing: iOffset);
                if (!options.Redact)
                    gfx.DrawCheck(formInfo, "13_TrainPassenger", "IsPhoneNumberUnknown", passenger.IsPhoneNumberUnknown, columnSpacing: iOffset);
                gfx.DrawText(formInfo, "13_TrainPassenger", "PhoneNumber", passenger.PhoneNumber, stringFormat: XStringFormats.CenterLeft, redact: options.Redact, columnSpacing: iOffset);
                gfx.DrawText(formInfo, "13_TrainPassenger", "IncidentResponder", passenger.IncidentResponder?.Code, columnSpacing: iOffset);
                gfx.DrawText(formInfo, "13_TrainPassenger", "InjuryStatus", passenger.InjuryStatus?.Code, columnSpacing: iOffset);
                gfx.DrawText(formInfo, "13_TrainPassenger", "MedicalTransportationType", passenger.MedicalTransportationType?.Code, columnSpacing: iOffset);
                // The agency and the receiving facility are drawn by Name, while the other lookups
                // are drawn by Code.
                gfx.DrawText(formInfo, "13_TrainPassenger", "EmsResponseAgency", passenger.EmsResponseAgency?.Name, columnSpacing: iOffset);
                if (!options.Redact)
                    gfx.DrawCheck(formInfo, "13_TrainPassenger", "IsEmsResponseRunNumberUnknown", passenger.IsEmsResponseRunNumberUnknown, columnSpacing: iOffset);
                gfx.DrawText(formInfo, "13_TrainPassenger", "EmsResponseRunNumber", passenger.EmsResponseRunNumber, redact: options.Redact, columnSpacing: iOffset);
                gfx.DrawText(formInfo, "13_TrainPassenger", "MedicalFacilityReceivingPatient", passenger.MedicalFacilityReceivingPatient?.Name, columnSpacing: iOffset);
                // Both medical-identifier checkboxes are skipped under redaction, the same as the
                // other "unknown" boxes.
                if (!options.Redact)
                    gfx.DrawCheck(formInfo, "13_TrainPassenger", "IsMedicalUniqueIdentifierNotApplicable", passenger.IsMedicalUniqueIdentifierNotApplicable, columnSpacing: iOffset);
                if (!options.Redact)
                    gfx.DrawCheck(formInfo, "13_TrainPassenger", "IsMedicalUniqueIdentifierUnknown", passenger.IsMedicalUniqueIdentifierUnknown, columnSpacing: iOffset);
                // The identifier text itself still carries the redact flag, the last field drawn
                // for each column.
                gfx.DrawText(formInfo, "13_TrainPassenger", "MedicalUniqueIdentifier", passenger.MedicalUniqueIdentifier, redact: options.Redact, columnSpacing: iOffset);

            }
        }
    }
}
