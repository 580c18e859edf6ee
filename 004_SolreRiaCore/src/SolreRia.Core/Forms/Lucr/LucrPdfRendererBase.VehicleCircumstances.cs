/*
 * Fills the "04_Vehicle_Circumstances" page of the LUCR PDF for one vehicle, as part of the
 * partial renderer class. A new page is added to the document, the template is drawn onto it, and
 * the returned graphics object is then used to place each vehicle value into the named field of
 * that form section. Coded lookups are written by their Code, and list-valued data goes into
 * numbered fields whose names are built at run time.
 */
using System.Threading;
using System.Threading.Tasks;
using ECrash.Pdf;
using SolreRia.Core.Models.CrashReports;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace SolreRia.Core.Forms.Lucr
{
    public abstract partial class LucrPdfRendererBase : DocumentPdfRendererBase<LucrOptions>
    {
        #region Vehicle Circumstances

        /// <summary>
        /// Renders the Vehicle Circumstances page.
        /// </summary>
        protected virtual Task RenderVehicleCircumstancesPageAsync(PdfDocument pdf, XPdfForm template, FormInfo formInfo, LucrOptions options, int pageCount, int currentPage, Vehicle vehicle, CancellationToken cancellationToken = default)
        {
            // The page is appended to the end of the document, so callers must invoke the page
            // renderers in the order the pages should appear.
            var renderPage = pdf.AddPage();
            // The graphics object comes from RenderTemplate and is disposed when the method
            // returns, so every draw call below must happen before then.
            using var graphics = RenderTemplate(renderPage, template, formInfo, options, pageCount, currentPage, "04_Vehicle_Circumstances");

            // Draw fields.
            graphics.DrawText(formInfo, "04_Vehicle_Circumstances", "VehicleNumber", vehicle.Number);
            // The four skidmark lengths are written as separate fields, while the not-applicable
            // and unknown states are drawn as separate checkboxes.
            graphics.DrawText(formInfo, "04_Vehicle_Circumstances", "SkidmarkLengthFrontLeft", vehicle.SkidmarkLengthFrontLeft);
            graphics.DrawText(formInfo, "04_Vehicle_Circumstances", "SkidmarkLengthFrontRight", vehicle.SkidmarkLengthFrontRight);
            graphics.DrawText(formInfo, "04_Vehicle_Circumstances", "SkidmarkLengthRearLeft", vehicle.SkidmarkLengthRearLeft);
            graphics.DrawText(formInfo, "04_Vehicle_Circumstances", "SkidmarkLengthRearRight", vehicle.SkidmarkLengthRearRight);
            graphics.DrawCheck(formInfo, "04_Vehicle_Circumstances", "IsSkidmarkLengthNotApplicable", vehicle.IsSkidmarkLengthNotApplicable);
            graphics.DrawCheck(formInfo, "04_Vehicle_Circumstances", "IsSkidmarkLengthUnknown", vehicle.IsSkidmarkLengthUnknown);
            graphics.DrawCheck(formInfo, "04_Vehicle_Circumstances", "IsDistanceTraveledAfterImpactUnknown", vehicle.IsDistanceTraveledAfterImpactUnknown);
            graphics.DrawText(formInfo, "04_Vehicle_Circumstances", "DistanceTraveledAfterImpact", vehicle.DistanceTraveledAfterImpact);
            // For a coded value that is null, the null-conditional passes null to DrawText instead
            // of throwing.
            graphics.DrawText(formInfo, "04_Vehicle_Circumstances", "Lighting", vehicle.Lighting?.Code);
            graphics.DrawText(formInfo, "04_Vehicle_Circumstances", "ContributingCircumstance", vehicle.ContributingCircumstance?.Code);

            // Field names are numbered from one, so the device at index 0 goes into
            // "TrafficControlDevicesPresent1". The loop runs over the whole list and uses
            // TryDrawText rather than DrawText for these generated names.
            for (var i = 0; i < vehicle.TrafficControlDevicesPresent.Count; ++i)
                graphics.TryDrawText(formInfo, "04_Vehicle_Circumstances", $"TrafficControlDevicesPresent{i + 1}", vehicle.TrafficControlDevicesPresent[i]?.Code);

            // Like the loop above, this one numbers its fields from one, starting with
            // "TrafficControlDevicesInoperativeOrMissing1".
            for (var i = 0; i < vehicle.TrafficControlDevicesInoperativeOrMissing.Count; ++i)
                graphics.TryDrawText(formInfo, "04_Vehicle_Circumstances", $"TrafficControlDevicesInoperativeOrMissing{i + 1}", vehicle.TrafficControlDevicesInoperativeOrMissing[i]?.Code);

            graphics.DrawText(formInfo, "04_Vehicle_Circumstances", "TrafficSignalStatus", vehicle.TrafficSignalStatus?.Code);
            graphics.DrawText(formInfo, "04_Vehicle_Circumstances", "AutomationSystemLevelPresent", vehicle.AutomationSystemLevelPresent?.Code);
            graphics.DrawText(formInfo, "04_Vehicle_Circumstances", "AutomationSystemLevelEngaged", vehicle.AutomationSystemLevelEngaged?.Code);
            graphics.DrawText(formInfo, "04_Vehicle_Circumstances", "TrafficwayDivision", vehicle.TrafficwayDivision?.Code);
            graphics.DrawText(formInfo, "04_Vehicle_Circumstances", "TrafficwayBarrierType", vehicle.TrafficwayBarrierType?.Code);
            graphics.DrawText(formInfo, "04_Vehicle_Circumstances", "RoadwayGrade", vehicle.RoadwayGrade?.Code);
            // Lane counts and the speed limit are passed as they are, with no code lookup.
            graphics.DrawText(formInfo, "04_Vehicle_Circumstances", "TotalThroughLanes", vehicle.TotalThroughLanes);
            graphics.DrawText(formInfo, "04_Vehicle_Circumstances", "TotalAuxiliaryLanes", vehicle.TotalAuxiliaryLanes);
            graphics.DrawText(formInfo, "04_Vehicle_Circumstances", "RoadwayAlignment", vehicle.RoadwayAlignment?.Code);
            graphics.DrawText(formInfo, "04_Vehicle_Circumstances", "TrafficwayTravelDirection", vehicle.TrafficwayTravelDirection?.Code);
            graphics.DrawText(formInfo, "04_Vehicle_Circumstances", "SpeedLimit", vehicle.SpeedLimit);
            graphics.DrawCheck(formInfo, "04_Vehicle_Circumstances", "IsSpeedLimitUnknown", vehicle.IsSpeedLimitUnknown);
            graphics.DrawCheck(formInfo, "04_Vehicle_Circumstances", "IsSpeedLimitNotApplicable", vehicle.IsSpeedLimitNotApplicable);
            graphics.DrawText(formInfo, "04_Vehicle_Circumstances", "TrafficwayHovLanePresence", vehicle.TrafficwayHovLanePresence?.Code);
            graphics.DrawText(formInfo, "04_Vehicle_Circumstances", "TrafficwayHovLaneRelation", vehicle.TrafficwayHovLaneRelation?.Code);

            // Each event picks its field by its own Number, not by its position in the list. An
            // event numbered 3 therefore goes into "SequenceOfEvents3" wherever it appears in the
            // list.
            foreach (var incidentEvent in vehicle.SequenceOfEvents)
            {
                graphics.TryDrawText(formInfo, "04_Vehicle_Circumstances", $"SequenceOfEvents{incidentEvent.Number}", incidentEvent.Event?.Code);

                // Each flagged event draws its code into the one MostHarmfulEvent field, in list
                // order.
                if (incidentEvent.IsMostHarmfulEvent)
                    graphics.DrawText(formInfo, "04_Vehicle_Circumstances", "MostHarmfulEvent", incidentEvent.Event?.Code);
            }

            // All drawing above is synchronous, so a completed task is returned.
            return Task.CompletedTask;
        }

        #endregion
    }
}
