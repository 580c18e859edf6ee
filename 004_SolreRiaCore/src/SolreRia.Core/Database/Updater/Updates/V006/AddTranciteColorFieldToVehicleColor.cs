/*
 * Fills the TranciteColor field on the VehicleColor rows with ids 1 through 36, with one
 * referenceData.Update call per id that sets a fixed lowercase color word. The mapping is many to
 * one: several ids share a word, so the field groups colors rather than identifying them. Every
 * call names a different id and changes only that row, so the order of the calls does not affect
 * the result.
 */
using ECrash.Core.Database.Updater.Updates;
using ECrash.Core.Models.ReferenceData;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Database.Updater.Updates.V006;

public class AddTranciteColorFieldToVehicleColor : ReferenceDataDatabaseUpdateBase
{
    public override string Id =>
        "006.002 Add TranciteColor field to VehicleColor";

    /// <summary>
    /// Ids are passed as literal numbers, not looked up by Code or Name, so each word lands on
    /// whatever row currently holds that id; if rows were renumbered, the words would move with the
    /// ids.
    /// </summary>
    protected override void ApplyUpdate(ReferenceDataList referenceData)
    {
        referenceData.Update<VehicleColor>(1, x =>
        {
            x.TranciteColor = "silver";
        });
        referenceData.Update<VehicleColor>(2, x =>
        {
            x.TranciteColor = "purple";
        });
        referenceData.Update<VehicleColor>(3, x =>
        {
            x.TranciteColor = "beige";
        });
        referenceData.Update<VehicleColor>(4, x =>
        {
            x.TranciteColor = "black";
        });
        // Ids 5, 6 and 7 all receive blue. This is the first run where adjacent ids collapse to
        // one word; 8 and 9 both become brown in the same way.
        referenceData.Update<VehicleColor>(5, x =>
        {
            x.TranciteColor = "blue";
        });
        referenceData.Update<VehicleColor>(6, x =>
        {
            x.TranciteColor = "blue";
        });
        referenceData.Update<VehicleColor>(7, x =>
        {
            x.TranciteColor = "blue";
        });
        referenceData.Update<VehicleColor>(8, x =>
        {
            x.TranciteColor = "brown";
        });
        referenceData.Update<VehicleColor>(9, x =>
        {
            x.TranciteColor = "brown";
        });
        referenceData.Update<VehicleColor>(10, x =>
        {
            x.TranciteColor = "purple";
        });
        referenceData.Update<VehicleColor>(11, x =>
        {
            x.TranciteColor = "green";
        });
        referenceData.Update<VehicleColor>(12, x =>
        {
            x.TranciteColor = "silver";
        });
        referenceData.Update<VehicleColor>(13, x =>
        {
            x.TranciteColor = "orange";
        });
        referenceData.Update<VehicleColor>(14, x =>
        {
            x.TranciteColor = "beige";
        });
        referenceData.Update<VehicleColor>(15, x =>
        {
            x.TranciteColor = "gold";
        });
        referenceData.Update<VehicleColor>(16, x =>
        {
            x.TranciteColor = "gray";
        });
        referenceData.Update<VehicleColor>(17, x =>
        {
            x.TranciteColor = "green";
        });
        referenceData.Update<VehicleColor>(18, x =>
        {
            x.TranciteColor = "green";
        });
        referenceData.Update<VehicleColor>(19, x =>
        {
            x.TranciteColor = "green";
        });
        referenceData.Update<VehicleColor>(20, x =>
        {
            x.TranciteColor = "white";
        });
        // Purple is the most repeated value: ids 2, 10, 21, 22, 23 and 27 all map to it, ahead of
        // green with ids 11, 17, 18, 19 and 33.
        referenceData.Update<VehicleColor>(21, x =>
        {
            x.TranciteColor = "purple";
        });
        referenceData.Update<VehicleColor>(22, x =>
        {
            x.TranciteColor = "purple";
        });
        referenceData.Update<VehicleColor>(23, x =>
        {
            x.TranciteColor = "purple";
        });
        referenceData.Update<VehicleColor>(24, x =>
        {
            x.TranciteColor = "white";
        });
        referenceData.Update<VehicleColor>(25, x =>
        {
            x.TranciteColor = "orange";
        });
        referenceData.Update<VehicleColor>(26, x =>
        {
            x.TranciteColor = "red";
        });
        referenceData.Update<VehicleColor>(27, x =>
        {
            x.TranciteColor = "purple";
        });
        referenceData.Update<VehicleColor>(28, x =>
        {
            x.TranciteColor = "red";
        });
        // Ids 29 and 30 join 1 and 12 as silver, and 31 and 32 join 3 and 14 as beige, so grouping
        // by TranciteColor puts four ids in each of those groups.
        referenceData.Update<VehicleColor>(29, x =>
        {
            x.TranciteColor = "silver";
        });
        referenceData.Update<VehicleColor>(30, x =>
        {
            x.TranciteColor = "silver";
        });
        referenceData.Update<VehicleColor>(31, x =>
        {
            x.TranciteColor = "beige";
        });
        referenceData.Update<VehicleColor>(32, x =>
        {
            x.TranciteColor = "beige";
        });
        referenceData.Update<VehicleColor>(33, x =>
        {
            x.TranciteColor = "green";
        });
        referenceData.Update<VehicleColor>(34, x =>
        {
            x.TranciteColor = "blue";
        });
        referenceData.Update<VehicleColor>(35, x =>
        {
            x.TranciteColor = "white";
        });
        // Id 36 is the last id set here. It and ids 4, 15 and 16 are the only ones whose color
        // word (yellow, black, gold, gray) no other id shares.
        referenceData.Update<VehicleColor>(36, x =>
        {
            x.TranciteColor = "yellow";
        });
    }
}
