/*
 * Builds crash-report PDF pages by drawing each page of a form template as a background and
 * writing report data onto it at positions that FormInfo looks up by page name and field name.
 * RenderTemplate prepares one output page and returns its graphics, which RenderDiagramPageAsync
 * and RenderNarrativePageAsync then use to draw their own content on top. PrepareNarrativeRenderer
 * must run before any narrative page is rendered: it builds the full narrative with
 * GetNarrativeText, lays it out in a MigraDoc document whose margins match the form's narrative
 * box, and returns a prepared renderer that the narrative page method reads from one page at a
 * time. ApplyWatermarkAsync works on the finished PdfDocument and stamps status lines built from
 * the report's approval state and revision.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using ECrash.Pdf;
using SolreRia.Core.Models.CrashReports;
using SolreRia.Core.Models.CrashReports.ReferenceData;
using MigraDoc.DocumentObjectModel;
using MigraDoc.Rendering;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace SolreRia.Core.Forms.Lucr
{
    /// <summary>
    /// Base class for generating PDFs for LUCR documents.
    /// </summary>
    public abstract partial class LucrPdfRendererBase : DocumentPdfRendererBase<LucrOptions>
    {
        /// <summary>
        /// Renders the provided template and injects common text footers into the page.
        /// </summary>
        /// <returns>The returned graphics object can be used to draw additional text and images.</returns>
        protected virtual XGraphics RenderTemplate(PdfPage page, XPdfForm template, FormInfo formInfo, LucrOptions options, int pageCount, int currentPage, string pageName)
        {
            // Selects which page of the multi-page template to draw. The index is the page name's
            // position in LucrPages.PageNames, so that array's order must match the template's
            // page order.
            template.PageIndex = GetTemplatePageIndex(pageName);
            page.Width = XUnit.FromPoint(template.PointWidth); // the page is sized like the form's (a new page's size follows the machine's region)
            page.Height = XUnit.FromPoint(template.PointHeight);
            var xGraphics = XGraphics.FromPdfPage(page);
            // The template is drawn first and stretched to the full page, so every field written
            // below lands on top of it rather than being hidden by it.
            xGraphics.DrawImage(template, 0, 0, page.Width, page.Height);
            // Page number and count come from the caller, which must already know the total number
            // of pages before the first page is drawn.
            xGraphics.TryDrawText(formInfo, pageName, "PageNumber", currentPage);
            xGraphics.TryDrawText(formInfo, pageName, "PageCount", pageCount);
            // The state case number is anchored at its top-right corner, so longer numbers grow to
            // the left within the field.
            xGraphics.TryDrawText(
                formInfo,
                pageName,
                "StateCaseNumber",
                options.CrashReport.StateCaseNumber,
                stringFormat: XStringFormats.TopRight);
            xGraphics.TryDrawText(formInfo, pageName, "LocalCaseNumber", options.CrashReport.LocalCaseNumber);
            // Shows the report's revision against the latest one; for example, revision 2 with a
            // latest revision of 3 prints "2 of 3".
            xGraphics.TryDrawText(
                formInfo,
                pageName,
                "Revision",
                $"{options.CrashReport.Revision} of {options.CrashReport.Status.LatestRevision}");
            // Local time at render, formatted as two-digit month, day and four-digit year followed
            // by 24-hour hours and minutes with no separator between them.
            xGraphics.TryDrawText(formInfo, pageName, "PrintTimestamp", DateTime.Now.ToString("MM/dd/yyyy HHmm"));

            // The caller owns the returned graphics and must dispose of it; both page methods here
            // do so with a using declaration once their drawing is done.
            return xGraphics;
        }

        protected virtual int GetTemplatePageIndex(string pageName)
        {
            // Array.IndexOf returns -1 when pageName is not in LucrPages.PageNames.
            return Array.IndexOf(LucrPages.PageNames, pageName);
        }

        protected virtual Task ApplyWatermarkAsync(PdfDocument pdf, LucrOptions options)
        {
            // Blank or whitespace-only caller lines are dropped, and the rest keep their order
            // ahead of the lines added below.
            var watermarkLines = new List<string>(
                options.WatermarkLines.Where(x => !string.IsNullOrWhiteSpace(x)));

            // Approved reports get no status label, voided reports get "VOID" and every other
            // approval status gets "UNOFFICIAL".
            var officialStatusLabel = options.CrashReport.Status.ApprovalStatus switch
            {
                CrashReportApprovalStatus.Approved => null,
                CrashReportApprovalStatus.Voided => "VOID",
                _ => "UNOFFICIAL"
            };

            if (!string.IsNullOrWhiteSpace(officialStatusLabel))
            {
                watermarkLines.Add(officialStatusLabel);
            }

            // A revision line is added only when this is not the latest revision. For example,
            // caller lines "", "COPY" on a voided report at revision 2 of 3 give "COPY", "VOID",
            // "Revision 2 of 3".
            if (options.CrashReport.Revision != options.CrashReport.Status.LatestRevision)
            {
                watermarkLines.Add($"Revision {options.CrashReport.Revision} of {options.CrashReport.Status.LatestRevision}");
            }

            // All work is synchronous; the method returns a completed task only to fit its
            // asynchronous signature.
            pdf.DrawWatermark(watermarkLines);
            return Task.CompletedTask;
        }

        protected virtual async Task RenderDiagramPageAsync(
            PdfDocument pdf,
            XPdfForm template,
            FormInfo formInfo,
            LucrOptions options,
            int pageCount,
            int currentPage,
            Diagram diagram,
            byte[] image,
            CancellationToken cancellationToken = default)
        {
            // Each diagram gets its own new page appended at the end of the PDF, so calls must be
            // made in page order.
            var page = pdf.AddPage();

            // The graphics stay open until the end of the method, after the awaited image draw,
            // and are disposed of then.
            using var xGraphics = RenderTemplate(page, template, formInfo, options, pageCount, currentPage, "15_Diagram");

            xGraphics.DrawText(formInfo, "15_Diagram", "DiagramNumber", diagram.Number);
            // The image bytes go through ImageConverter before being placed in the form's
            // "Diagram" field on the "15_Diagram" page.
            await xGraphics.DrawImageAsync(formInfo, "15_Diagram", "Diagram", ImageConverter, image);
        }

        protected virtual Task RenderNarrativePageAsync(
            PdfDocument pdf,
            XPdfForm template,
            FormInfo formInfo,
            LucrOptions options,
            int pageCount,
            int currentPage,
            DocumentRenderer narrativeRenderer,
            int narrativePageIndex,
            CancellationToken cancellationToken = default)
        {
            var page = pdf.AddPage();

            using var xGraphics = RenderTemplate(page, template, formInfo, options, pageCount, currentPage, "16_Narrative");

            // narrativePageIndex is zero-based, but MigraDoc's RenderPage numbers pages from 1, so
            // index 0 draws the first formatted narrative page. The text lands in the narrative
            // box because the renderer's margins were set to that box's position.
            narrativeRenderer.RenderPage(xGraphics, narrativePageIndex + 1);
            return Task.CompletedTask;
        }

        protected virtual DocumentRenderer PrepareNarrativeRenderer(FormInfo formInfo, LucrOptions options)
        {
            // The rectangle of the form's narrative box, in points, with the origin at the
            // template page's top-left corner.
            var bounds = formInfo.GetRectangleForComponent("16_Narrative", "Narrative");

            //Note:  The 1/20th of an inch adjustment was determined by comparing the printed results of this narrative to one
            //       generated directly from Word.
            bounds.Inflate(XUnit.FromInch(-0.05), XUnit.FromInch(-0.05));

            // Each narrative page in this document stands for one template page, and its margins
            // leave exactly the narrative box as the text area.
            var document = new Document();

            var section = document.AddSection();
            // The page is fixed at US Letter, 612 by 792 points. The margins below only line up
            // with the form's box when the template page has that same size.
            section.PageSetup.PageWidth = Unit.FromInch(8.5);
            section.PageSetup.PageHeight = Unit.FromInch(11);
            section.PageSetup.TopMargin = Unit.FromPoint(bounds.Top);
            // Bottom and right margins are measured from the far edges. For example, a box bottom
            // at 700 points gives a bottom margin of 792 − 700 = 92 points.
            section.PageSetup.BottomMargin = section.PageSetup.PageHeight - Unit.FromPoint(bounds.Bottom);
            section.PageSetup.LeftMargin = Unit.FromPoint(bounds.Left);
            section.PageSetup.RightMargin = section.PageSetup.PageWidth - Unit.FromPoint(bounds.Right);

            var narrativeText = GetNarrativeText(options);
            // Splitting keeps empty entries, so blank lines in the narrative become empty
            // paragraphs and keep their vertical space. The trailing line break added by
            // GetNarrativeText also yields a final empty paragraph.
            var narrativeParagraphLines = narrativeText.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
            
            foreach (var narrativeParagraphLine in narrativeParagraphLines)
            {
                var narrativeParagraph = section.AddParagraph();
                narrativeParagraph.Format.Alignment = ParagraphAlignment.Justify;
                narrativeParagraph.Format.Font.Name = "Arial";
                narrativeParagraph.Format.Font.Size = 12;
                narrativeParagraph.Format.Font.Color = Colors.Black;
                narrativeParagraph.AddText(narrativeParagraphLine);
            }

            // PrepareDocument formats the whole document up front, so the page count is known and
            // individual pages can later be rendered by number onto separate PDF pages.
            var renderer = new DocumentRenderer(document);
            renderer.PrepareDocument();
            return renderer;
        }

        protected virtual string GetNarrativeText(LucrOptions options)
        {
            var report = options.CrashReport;
            var redact = options.Redact;
            
            var sb = new StringBuilder();

            // A null narrative is treated as empty, so the text below can still hold the
            // description block alone.
            var raw = report.Narrative ?? string.Empty;
            // CrlfRegex matches are replaced with Environment.NewLine because
            // PrepareNarrativeRenderer splits paragraphs on exactly that string.
            raw = CrlfRegex.Replace(raw, Environment.NewLine); //Windows can get a little wacky with newlines...
            sb.AppendLine(raw);
            
            // Descriptions are collected separately so the disclaimer and block are added only
            // when at least one line exists. Each line reads "prefix field: value", for example
            // "Vehicle 2 Color: Blue".
            var sbDescriptions = new StringBuilder();
            // Report-level fields have no prefix, so they appear as, for example, "Light
            // Condition: Daylight".
            AppendDescription(null, "First Harmful Event", report.FirstHarmfulEventDescription, sbDescriptions);
            AppendDescription(null, "Crash Manner", report.CrashMannerDescription, sbDescriptions);
            AppendDescription(null, "Junction Location", report.JunctionLocationDescription, sbDescriptions);
            AppendDescription(null, "Light Condition", report.LightConditionDescription, sbDescriptions);
            AppendDescription(null, "Roadway Surface Condition", report.RoadwaySurfaceConditionDescription, sbDescriptions);
            AppendDescription(null, "Weather Conditions", report.WeatherConditionsDescription, sbDescriptions);
            AppendDescription(null, "Roadway Environmental Contributing Circumstances", report.RoadwayEnvironmentalContributingCircumstancesDescription, sbDescriptions);
            AppendDescription(null, "Work Zone Type", report.WorkZoneTypeDescription, sbDescriptions);
            AppendDescription(null, "Work Zone Circumstances", report.WorkZoneCircumstanceDescription, sbDescriptions);

            // These collections are enumerated without null checks, so the report must supply
            // them, possibly empty; the same holds for the vehicle, non-motorist, train, witness
            // and passenger lists below.
            foreach (var nonVehicularProperty in report.DamagedNonVehicularProperty)
            {
                var nonVehiclePropertyPrefix = $"Non-Vehicular Property Damage {nonVehicularProperty.Number}";
                AppendDescription(nonVehiclePropertyPrefix, "Property Type", nonVehicularProperty.PropertyTypeDescription, sbDescriptions);
                AppendDescription(nonVehiclePropertyPrefix, "Owner Address State", nonVehicularProperty.OwnerAddressStateDescription, sbDescriptions);
            }

            foreach (var vehicle in report.Vehicles)
            {
                var vehiclePrefix = $"Vehicle {vehicle.Number}";

                AppendDescription(vehiclePrefix, "Body Type", vehicle.BodyTypeDescription, sbDescriptions);
                AppendDescription(vehiclePrefix, "Make", vehicle.MakeDescription, sbDescriptions);
                AppendDescription(vehiclePrefix, "Model", vehicle.ModelDescription, sbDescriptions);
                AppendDescription(vehiclePrefix, "Color", vehicle.ColorDescription, sbDescriptions);
                AppendDescription(vehiclePrefix, "Tag State", vehicle.TagStateDescription, sbDescriptions);

                // Vehicles without a driver skip all driver lines, including citations.
                if (vehicle.Driver != null)
                {
                    var driver = vehicle.Driver;
                    var driverPrefix = $"{vehiclePrefix} Driver";
                    AppendDescriptionsForPerson(driverPrefix, driver, sbDescriptions);
                    AppendDescription(driverPrefix, "License State", driver.DriverLicenseStateDescription, sbDescriptions);
                    AppendDescription(driverPrefix, "CDL Status", driver.CommercialDriverLicenseStatusDescription, sbDescriptions);
                    AppendDescription(driverPrefix, "License Endorsements", driver.DriverLicenseEndorsementsDescription, sbDescriptions);
                    AppendDescription(driverPrefix, "License Restrictions", driver.DriverLicenseRestrictionsDescription, sbDescriptions);
                    AppendDescription(driverPrefix, "Restraint System Type", driver.RestraintSystemTypeDescription, sbDescriptions);
                    AppendDescription(driverPrefix, "Air Bag Deployments", driver.AirBagDeploymentsDescription, sbDescriptions);
                    // Condition lines read from ConditionInfo without a null check, so a driver
                    // must carry a ConditionInfo object.
                    AppendDescription(driverPrefix, "Condition", driver.ConditionInfo.ConditionsDescription, sbDescriptions);
                    AppendDescription(driverPrefix, "Alcohol Test Type", driver.ConditionInfo.AlcoholTestTypeDescription, sbDescriptions);
                    AppendDescription(driverPrefix, "Drug Test Type", driver.ConditionInfo.DrugTestTypeDescription, sbDescriptions);
                    AppendDescription(driverPrefix, "Drug Test Result", driver.ConditionInfo.DrugTestResultsDescription, sbDescriptions);
                    AppendDescription(driverPrefix, "Distraction Action", driver.ConditionInfo.DistractionActionDescription, sbDescriptions);
                    AppendDescription(driverPrefix, "Distraction Source", driver.ConditionInfo.DistractionSourceDescription, sbDescriptions);
                    AppendDescription(driverPrefix, "Avoidance Maneuver", driver.AvoidanceManeuverDescription, sbDescriptions);
                    AppendDescription(driverPrefix, "Pre-Collision Stability", driver.PreCollisionStabilityDescription, sbDescriptions);
                    AppendDescription(driverPrefix, "Vision Obscurement", driver.VisionObscurementDescription, sbDescriptions);
                    AppendDescription(driverPrefix, "Actions", driver.DriverActionsDescription, sbDescriptions);

                    if (vehicle.Driver.Citations != null && vehicle.Driver.Citations.Count > 0)
                    {
                        foreach (var citation in vehicle.Driver.Citations)
                        {
                            // Citations are labelled under their driver, for example "Vehicle 1
                            // Driver Citation 2 Violation Code: …".
                            var citationPrefix = $"{driverPrefix} Citation {citation.Number}";
                            AppendDescription(citationPrefix, "Violation Code", citation.ViolationCodeDescription, sbDescriptions);
                        }
                    }
                }

                AppendDescription(vehiclePrefix, "Owner Address State", vehicle.OwnerAddressStateDescription, sbDescriptions);

                foreach (var passenger in vehicle.Passengers)
                {
                    var passengerPrefix = $"{vehiclePrefix} Passenger {passenger.Number}";
                    AppendDescriptionsForPerson(passengerPrefix, passenger, sbDescriptions);
                }

                foreach (var trailer in vehicle.Trailers)
                {
                    var trailerPrefix = $"{vehiclePrefix} Trailer {trailer.Number}";
                    AppendDescription(trailerPrefix, "Tag State", trailer.TagStateDescription, sbDescriptions);
                }

                AppendDescription(vehiclePrefix, "Usage", vehicle.VehicleUsageDescription, sbDescriptions);
                AppendDescription(vehiclePrefix, "Maneuver", vehicle.ManeuverDescription, sbDescriptions);
                AppendDescription(vehiclePrefix, "Maneuver Reason", vehicle.ManeuverReasonDescription, sbDescriptions);
                AppendDescription(vehiclePrefix, "Contributing Circumstances", vehicle.ContributingCircumstanceDescription, sbDescriptions);
                AppendDescription(vehiclePrefix, "Tow Authority", vehicle.TowAuthorityDescription, sbDescriptions);
                AppendDescription(vehiclePrefix, "Trafficway Barrier Type", vehicle.TrafficwayBarrierTypeDescription, sbDescriptions);
                AppendDescription(vehiclePrefix, "Traffic Control Devices Present", vehicle.TrafficControlDevicesPresentDescription, sbDescriptions);
                AppendDescription(vehiclePrefix, "Traffic Control Devices Inoperative or Missing", vehicle.TrafficControlDevicesInoperativeOrMissingDescription, sbDescriptions);

                foreach (var incidentEvent in vehicle.SequenceOfEvents)
                {
                    // Each event's number becomes part of the field name, giving lines such as
                    // "Vehicle 1 Event 3: …" in the order of SequenceOfEvents.
                    AppendDescription(vehiclePrefix, $"Event {incidentEvent.Number}", incidentEvent.EventDescription, sbDescriptions);
                }

                // Hazardous material uses its own helper because it is an object whose Name is
                // printed only when the class allows it.
                AppendHazardousMaterialClassDescription(vehiclePrefix, "Hazardous Material Class", vehicle.HazardousMaterialClass, sbDescriptions);

                AppendDescription(vehiclePrefix, "Cargo Body Type", vehicle.CargoBodyTypeDescription, sbDescriptions);
                AppendDescription(vehiclePrefix, "Motor Carrier Type", vehicle.MotorCarrierTypeDescription, sbDescriptions);
                AppendDescription(vehiclePrefix, "Motor Carrier Identification State", vehicle.MotorCarrierIdentificationStateDescription, sbDescriptions);
                AppendDescription(vehiclePrefix, "Motor Carrier Address State", vehicle.MotorCarrierAddressStateDescription, sbDescriptions);
            }

            foreach (var nonMotorist in report.NonMotorists)
            {
                var nonMotoristPrefix = $"Non-Motorist {nonMotorist.Number}";

                AppendDescriptionsForPerson(nonMotoristPrefix, nonMotorist, sbDescriptions);
                AppendDescription(nonMotoristPrefix, "Type", nonMotorist.TypeDescription, sbDescriptions);
                AppendDescription(nonMotoristPrefix, "Action Prior to Crash", nonMotorist.ActionPriorToCrashDescription, sbDescriptions);
                AppendDescription(nonMotoristPrefix, "Location", nonMotorist.LocationDescription, sbDescriptions);
                AppendDescription(nonMotoristPrefix, "Contributing Circumstances", nonMotorist.ContributingCircumstancesDescription, sbDescriptions);
                AppendDescription(nonMotoristPrefix, "Safety Equipment", nonMotorist.SafetyEquipmentDescription, sbDescriptions);
                AppendDescription(nonMotoristPrefix, "Condition", nonMotorist.ConditionInfo.ConditionsDescription, sbDescriptions);
                AppendDescription(nonMotoristPrefix, "Alcohol Test Type", nonMotorist.ConditionInfo.AlcoholTestTypeDescription, sbDescriptions);
                AppendDescription(nonMotoristPrefix, "Drug Test Type", nonMotorist.ConditionInfo.DrugTestTypeDescription, sbDescriptions);
                AppendDescription(nonMotoristPrefix, "Drug Test Result", nonMotorist.ConditionInfo.DrugTestResultsDescription, sbDescriptions);
                AppendDescription(nonMotoristPrefix, "Distraction Action", nonMotorist.ConditionInfo.DistractionActionDescription, sbDescriptions);
                AppendDescription(nonMotoristPrefix, "Distraction Source", nonMotorist.ConditionInfo.DistractionSourceDescription, sbDescriptions);
            }

            foreach (var train in report.Trains)
            {
                var trainPrefix = $"Train {train.Number}";

                AppendDescription(trainPrefix, "Crossing Surface Material", train.CrossingSurfaceMaterialDescription, sbDescriptions);
                AppendDescription(trainPrefix, "Operator Address State", train.OperatorAddressStateDescription, sbDescriptions);
                AppendDescription(trainPrefix, "Track Owner Address State", train.TrackOwnerAddressStateDescription, sbDescriptions);
                AppendDescription(trainPrefix, "Warning Devices", train.WarningDevicesDescription, sbDescriptions);
                AppendDescription(trainPrefix, "Advance Warning Devices", train.AdvanceWarningDevicesDescription, sbDescriptions);
                AppendDescription(trainPrefix, "Active Warning Device Statuses", train.ActiveWarningDeviceStatusesDescription, sbDescriptions);

                // Engineer and conductor are optional; when they are present they get the same
                // person lines as drivers and passengers.
                if (train.Engineer != null)
                {
                    var engineerPrefix = $"{trainPrefix} Engineer";
                    AppendDescriptionsForPerson(engineerPrefix, train.Engineer, sbDescriptions);
                }

                if (train.Conductor != null)
                {
                    var conductorPrefix = $"{trainPrefix} Conductor";
                    AppendDescriptionsForPerson(conductorPrefix, train.Conductor, sbDescriptions);
                }

                foreach (var passenger in train.Passengers)
                {
                    var passengerPrefix = $"{trainPrefix} Passenger {passenger.Number}";
                    AppendDescriptionsForPerson(passengerPrefix, passenger, sbDescriptions);
                }

                AppendHazardousMaterialClassDescription(trainPrefix, "Hazardous Material Class", train.HazardousMaterialClass, sbDescriptions);
            }

            foreach (var witness in report.Witnesses)
            {
                var witnessPrefix = $"Witness {witness.Number}";
                AppendDescription(witnessPrefix, "Address State", witness.AddressStateDescription, sbDescriptions);
            }

            // The disclaimer block appears when descriptions exist, when reassignment must be
            // shown, or both. Its layout is a blank line, the disclaimer, then a blank line before
            // each part that is present.
            if (sbDescriptions.Length > 0 || NeedToDisplayReassignmentInformation(report))
            {
                sb.AppendLine();
                sb.AppendLine(AppendedNarrativeDisclaimerText);

                if(sbDescriptions.Length > 0)
                {
                    sb.AppendLine();
                    sb.Append(sbDescriptions);
                }

                if (NeedToDisplayReassignmentInformation(report))
                {
                    sb.AppendLine();
                    // The owner is written through string interpolation, so the text comes from
                    // the owner object's string form.
                    sb.AppendLine($"This report was reassigned to {report.Status.Owner}.");
                }
            }
            
            var finalText = sb.ToString();

            // Redaction runs on the assembled text, so it covers both the officer's narrative and
            // the appended description lines.
            if (redact)
            {
                finalText = RedactNarrativeText(finalText);
            }

            return finalText;
        }

        /// <summary>
        /// Shared by drivers, passengers, non-motorists, engineers and conductors, so a field added
        /// here appears for all of them under their own prefixes.
        /// </summary>
        private void AppendDescriptionsForPerson(string prefix, Person person, StringBuilder sbDescriptions)
        {
            AppendDescription(prefix, "Address State", person.AddressStateDescription, sbDescriptions);
            AppendDescription(prefix, "Race", person.RaceDescription, sbDescriptions);
            AppendDescription(prefix, "Incident Responder", person.IncidentResponderDescription, sbDescriptions);
            AppendDescription(prefix, "Medical Transportation Type", person.MedicalTransportationTypeDescription, sbDescriptions);
            AppendDescription(prefix, "EMS Response Agency", person.EmsResponseAgencyDescription, sbDescriptions);
            AppendDescription(prefix, "Medical Facility Receiving Patient", person.MedicalFacilityReceivingPatientDescription, sbDescriptions);
        }

        protected virtual void AppendHazardousMaterialClassDescription(string prefix, string fieldName, HazardousMaterialClass value, StringBuilder sbDescriptions)
        {
            // Nothing is written for a missing class or for one whose DescribeInNarrative flag is
            // off.
            if (value == null || !value.DescribeInNarrative)
            {
                return;
            }

            // Prefix handling and line format match AppendDescription, so hazardous material lines
            // look the same as the other entries.
            if (!string.IsNullOrWhiteSpace(prefix))
            {
                sbDescriptions.Append(prefix).Append(' ');
            }

            sbDescriptions.Append(fieldName).Append(": ").AppendLine(value.Name);
        }

        private void AppendDescription(string prefix, string fieldName, string description, StringBuilder sbDescriptions, bool redactValue = false, string redactedText = "XXXXX")
        {
            // Null, empty or whitespace-only descriptions add nothing, which keeps sbDescriptions
            // empty when a report has no descriptions and leaves out the disclaimer.
            if (string.IsNullOrWhiteSpace(description))
            {
                return;
            }

            if (!string.IsNullOrWhiteSpace(prefix))
            {
                sbDescriptions.Append(prefix).Append(' ');
            }

            // When redactValue is set, the line is still written but with redactedText in place of
            // the value, so the field's presence stays visible.
            sbDescriptions.Append(fieldName).Append(": ").AppendLine(redactValue ? redactedText : description);
        }

        private bool NeedToDisplayReassignmentInformation(CrashReport report)
        {
            // Reassignment is reported only for reports whose source is LEADS.
            if (report.Status.Source != CrashReportSource.LEADS)
                return false;

            //When the owner is the creator, obviously we don't need to inform on reassignment status.
            if (report.CreatorUserId == report.Status.Owner.UserId)
                return false;

            return true;
        }

        protected virtual string RedactNarrativeText(string narrativeText)
        {
            // Every match of IdNumberRedactionRegex is replaced by the same fixed string of nine X
            // characters, whatever the match's length. Subclasses can override this to change what
            // is masked.
            return IdNumberRedactionRegex.Replace(narrativeText, "XXXXXXXXX");
        }
    }
}
