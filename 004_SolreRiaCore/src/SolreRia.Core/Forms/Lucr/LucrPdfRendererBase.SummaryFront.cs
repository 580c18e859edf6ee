/*
 * Renders the summary front page of the crash report: it appends a page, draws the form template
 * onto it, then fills in fields identified by the "01_Summary_Front" section key plus a field key,
 * most of which come from nameof on CrashReport properties. Before drawing the person totals, it
 * makes one pass over the report's persons to count motorists, non-motorists, fatalities and
 * non-fatal injuries. All drawing goes through the single graphics object returned by
 * RenderTemplate, which is disposed when the method ends. Nullable reference-data values are
 * reduced to their Code or Name with null-conditional access before drawing. The work is
 * synchronous, so the method returns an already completed task.
 */
namespace SolreRia.Core.Forms.Lucr;

using System.Threading;
using System.Threading.Tasks;
using SolreRia.Core.Models.CrashReports;
using SolreRia.Core.Models.CrashReports.ReferenceData;
using ECrash.Core;
using ECrash.Pdf;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

public abstract partial class LucrPdfRendererBase : DocumentPdfRendererBase<LucrOptions>
{
    /// <summary>
    /// Virtual so a derived renderer can replace this page; pageCount and currentPage are only
    /// forwarded to RenderTemplate along with the template and options.
    /// </summary>
    protected virtual Task RenderSummaryFrontPageAsync(
        PdfDocument pdf,
        XPdfForm template,
        FormInfo formInfo,
        LucrOptions options,
        int pageCount,
        int currentPage,
        CrashReport crashReport,
        CancellationToken cancellationToken = default)
    {
        // AddPage appends to the end of the document, so the order in which page renderers are
        // called decides the page order in the output.
        var page = pdf.AddPage();
        // The same section key is passed to every draw call below, so renaming it here means
        // updating each of them; the using declaration keeps the graphics object alive until the
        // final return.
        using var gfx = RenderTemplate(page, template, formInfo, options,
            pageCount, currentPage, "01_Summary_Front");

        // ReadableId is coalesced to an empty string, so TryDrawText never receives null for this
        // field.
        gfx.TryDrawText(formInfo, "01_Summary_Front", nameof(CrashReport.ReadableId), crashReport.ReadableId ?? string.Empty, null, null, XStringFormats.TopLeft);

        gfx.DrawCheck(formInfo, "01_Summary_Front", nameof(CrashReport.SecondaryCrash), crashReport.SecondaryCrash);
        gfx.DrawCheck(formInfo, "01_Summary_Front", nameof(CrashReport.PhotosTaken), crashReport.PhotosTaken);
        gfx.DrawCheck(formInfo, "01_Summary_Front", nameof(CrashReport.VideosTaken), crashReport.VideosTaken);

        // Totals are accumulated in one pass over EnumeratePersons and drawn only after the loop
        // finishes.
        var motoristCount = 0;
        var nonMotoristCount = 0;
        var injuryCount = 0;
        var nonFatallyInjuredCount = 0;
        var fatalityCount = 0;

        foreach (var person in crashReport.EnumeratePersons())
        {
            // The type tests are independent ifs, so a person that is neither Occupant nor
            // NonMotorist adds to neither count but can still add to the injury counts below.
            if (person is Occupant)
            {
                motoristCount++;
            }

            if (person is NonMotorist)
            {
                nonMotoristCount++;
            }

            // A person with no injury status is left out of every injury total.
            var injuryStatus = person.InjuryStatus;
            if (injuryStatus != null)
            {
                // IsFatal is checked first, so a fatal status never also counts as non-fatal;
                // InjuryCount therefore equals FatalityCount plus NonFatallyInjuredCount, e.g. 2
                // fatal and 3 injured persons give 5.
                if (injuryStatus.IsFatal)
                {
                    fatalityCount++;
                    injuryCount++;
                }
                else if (injuryStatus.IsInjury)
                {
                    nonFatallyInjuredCount++;
                    injuryCount++;
                }
            }
        }

        gfx.DrawText(formInfo, "01_Summary_Front", "MotoristCount", motoristCount);
        gfx.DrawText(formInfo, "01_Summary_Front", "NonMotoristCount", nonMotoristCount);
        gfx.DrawText(formInfo, "01_Summary_Front", "NonFatallyInjuredCount", nonFatallyInjuredCount);
        gfx.DrawText(formInfo, "01_Summary_Front", "FatalityCount", fatalityCount);
        gfx.DrawText(formInfo, "01_Summary_Front", "InjuryCount", injuryCount);
        // The vehicle total comes from the Vehicles collection itself, not from the persons loop.
        gfx.DrawText(formInfo, "01_Summary_Front", "VehicleCount", crashReport.Vehicles.Count);

        gfx.DrawText(formInfo, "01_Summary_Front", nameof(CrashReport.TroopRegion), crashReport.TroopRegion);
        gfx.DrawText(formInfo, "01_Summary_Front", nameof(CrashReport.AgencyName), crashReport.AgencyName);
        gfx.DrawText(formInfo, "01_Summary_Front", nameof(CrashReport.AgencyDivision), crashReport.AgencyDivision);
        // Parish and City are reference objects; when either is missing, null is passed instead of
        // a name.
        gfx.DrawText(formInfo, "01_Summary_Front", nameof(CrashReport.Parish), crashReport.Parish?.Name);
        gfx.DrawText(formInfo, "01_Summary_Front", nameof(CrashReport.City), crashReport.City?.Name);

        gfx.DrawText(formInfo, "01_Summary_Front", nameof(CrashReport.Latitude), crashReport.Latitude.ToLatitudeText());
        gfx.DrawText(formInfo, "01_Summary_Front", nameof(CrashReport.Longitude), crashReport.Longitude.ToLongitudeText());

        // Each timestamp is formatted with DateTimeFormat, and a missing value passes null through
        // the null-conditional call.
        gfx.DrawText(formInfo, "01_Summary_Front", nameof(CrashReport.CrashDateTime), crashReport.CrashDateTime?.ToString(DateTimeFormat));
        gfx.DrawText(formInfo, "01_Summary_Front", nameof(CrashReport.PoliceNotificationDateTime), crashReport.PoliceNotificationDateTime?.ToString(DateTimeFormat));
        gfx.DrawText(formInfo, "01_Summary_Front", nameof(CrashReport.PoliceArrivalDateTime), crashReport.PoliceArrivalDateTime?.ToString(DateTimeFormat));
        gfx.DrawText(formInfo, "01_Summary_Front", nameof(CrashReport.RoadwayClearanceDateTime), crashReport.RoadwayClearanceDateTime?.ToString(DateTimeFormat));
        gfx.DrawText(formInfo, "01_Summary_Front", nameof(CrashReport.OnSceneInvestigationCompletionDateTime), crashReport.OnSceneInvestigationCompletionDateTime?.ToString(DateTimeFormat));

        // A missing highway is treated like one marked not applicable; exactly one of the two
        // fields, the check box or the highway name, is drawn.
        if (crashReport.Highway == null || crashReport.Highway.IsNotApplicable)
        {
            gfx.DrawCheck(formInfo, "01_Summary_Front", "IsHighwayNotApplicable", true);
        }
        else
        {
            gfx.DrawText(formInfo, "01_Summary_Front", nameof(CrashReport.Highway), crashReport.Highway.Name);
        }

        // Road number, name and type are combined into one "Road" field by ImprovedJoin with a
        // single-space separator.
        var road = " ".ImprovedJoin(crashReport.RoadNumber, crashReport.RoadName, crashReport.RoadType);
        gfx.DrawText(formInfo, "01_Summary_Front", "Road", road);

        // The not-applicable box is drawn with its actual value, but distance and unit are drawn
        // only when that flag is false.
        gfx.DrawCheck(formInfo, "01_Summary_Front",
            nameof(CrashReport.IsDistanceFromIntersectionNotApplicable),
            crashReport.IsDistanceFromIntersectionNotApplicable);

        if (!crashReport.IsDistanceFromIntersectionNotApplicable)
        {
            gfx.DrawText(formInfo, "01_Summary_Front", nameof(CrashReport.DistanceFromIntersection), crashReport.DistanceFromIntersection);
            gfx.DrawText(formInfo, "01_Summary_Front", nameof(CrashReport.DistanceFromIntersectionUnit), crashReport.DistanceFromIntersectionUnit.Abbreviation());
        }

        // Comparing the nullable result with false skips drawing both when
        // DirectionFromIntersection is null and when it is marked not applicable.
        if (crashReport.DirectionFromIntersection?.IsNotApplicable == false)
        {
            gfx.DrawText(formInfo, "01_Summary_Front", nameof(CrashReport.DirectionFromIntersection), crashReport.DirectionFromIntersection?.Name);
        }

        gfx.DrawCheck(formInfo, "01_Summary_Front", nameof(CrashReport.IsIntersection), crashReport.IsIntersection);

        // Intersecting road name and type are joined the same way as the main road above.
        var intersection = " ".ImprovedJoin(crashReport.IntersectingRoadName, crashReport.IntersectingRoadType);
        gfx.DrawText(formInfo, "01_Summary_Front", "IntersectingRoad", intersection);

        // These reference-data fields print their Code rather than their Name, unlike Parish,
        // City, Highway and direction.
        gfx.DrawText(formInfo, "01_Summary_Front", nameof(CrashReport.RoadClassification), crashReport.RoadClassification?.Code);
        gfx.DrawText(formInfo, "01_Summary_Front", nameof(CrashReport.RoadSubtype), crashReport.RoadSubtype?.Code);
        gfx.DrawText(formInfo, "01_Summary_Front", nameof(CrashReport.PropertyOwnership), crashReport.PropertyOwnership?.Code);
        gfx.DrawText(formInfo, "01_Summary_Front", nameof(CrashReport.TrafficwayCharacteristics), crashReport.TrafficwayCharacteristics?.Code);
        gfx.DrawText(formInfo, "01_Summary_Front", nameof(CrashReport.IntersectionApproach), crashReport.IntersectionApproach?.Code);
        gfx.DrawText(formInfo, "01_Summary_Front", nameof(CrashReport.TrafficFlowDirection), crashReport.TrafficFlowDirection?.Code);

        gfx.DrawText(formInfo, "01_Summary_Front", nameof(CrashReport.InvestigatingOfficerRank), crashReport.InvestigatingOfficerRank);
        gfx.DrawText(formInfo, "01_Summary_Front", nameof(CrashReport.InvestigatingOfficerFirstName), crashReport.InvestigatingOfficerFirstName);
        gfx.DrawText(formInfo, "01_Summary_Front", nameof(CrashReport.InvestigatingOfficerMiddleName), crashReport.InvestigatingOfficerMiddleName);
        gfx.DrawText(formInfo, "01_Summary_Front", nameof(CrashReport.InvestigatingOfficerLastName), crashReport.InvestigatingOfficerLastName);
        gfx.DrawText(formInfo, "01_Summary_Front", nameof(CrashReport.InvestigatingOfficerNameSuffix), crashReport.InvestigatingOfficerNameSuffix);
        gfx.DrawText(formInfo, "01_Summary_Front", nameof(CrashReport.InvestigatingOfficerId), crashReport.InvestigatingOfficerId);
        // The printed-name and signature fields both take Status.CreatorSignature rather than the
        // officer name fields above; the signature is drawn in a 12-point Script MT Bold font
        // instead of the default.
        gfx.DrawText(formInfo, "01_Summary_Front", "InvestigatingOfficerPrintedName", crashReport.Status.CreatorSignature);
        gfx.DrawText(formInfo, "01_Summary_Front", "InvestigatingOfficerSignature", crashReport.Status.CreatorSignature,
            font: new XFont("Script MT Bold", 12));

        // The harmful-event, manner, factor and geometry fields also print only the reference-data
        // Code, with null when a value is not set.
        gfx.DrawText(formInfo, "01_Summary_Front", nameof(CrashReport.FirstHarmfulEvent), crashReport.FirstHarmfulEvent?.Code);
        gfx.DrawText(formInfo, "01_Summary_Front", nameof(CrashReport.FirstHarmfulEventLocation), crashReport.FirstHarmfulEventLocation?.Code);
        gfx.DrawText(formInfo, "01_Summary_Front", nameof(CrashReport.CrashManner), crashReport.CrashManner?.Code);
        gfx.DrawText(formInfo, "01_Summary_Front", nameof(CrashReport.JunctionLocation), crashReport.JunctionLocation?.Code);
        gfx.DrawText(formInfo, "01_Summary_Front", nameof(CrashReport.PrimaryContributingFactor), crashReport.PrimaryContributingFactor?.Code);
        gfx.DrawText(formInfo, "01_Summary_Front", nameof(CrashReport.SecondaryContributingFactor), crashReport.SecondaryContributingFactor?.Code);
        gfx.DrawText(formInfo, "01_Summary_Front", nameof(CrashReport.IntersectionGeometry), crashReport.IntersectionGeometry?.Code);
        gfx.DrawText(formInfo, "01_Summary_Front", nameof(CrashReport.SchoolBusRelation), crashReport.SchoolBusRelation?.Code);
        gfx.DrawText(formInfo, "01_Summary_Front", nameof(CrashReport.IntersectionTrafficControl), crashReport.IntersectionTrafficControl?.Code);

        // No awaited work happens here, so a completed task is returned once every field has been
        // drawn.
        return Task.CompletedTask;
    }
}
