/*
 * Renames three parishes and eight cities, reassigns the parishes of one city, expires another
 * city and inserts five new cities, all in one reference data list. Existing rows are changed
 * through the Update<T>(id, ...) overload, and the new cities, with ids 367 to 371, go through
 * AddOrReplace.
 */
using System;
using ECrash.Core;
using ECrash.Core.Database.Updater.Updates;
using ECrash.Core.Models.ReferenceData;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Database.Updater.Updates.V001;

/// <summary>
///     Represents an update to change the name of existing cities and parishes as well as add some new ones.
/// </summary>
public class UpdateCitiesAndParishes : ReferenceDataDatabaseUpdateBase
{
    /// <inheritdoc />
    public override string Id => "001.3 Update city and parish reference data (solreRia3-215)";

    /// <inheritdoc />
    protected override void ApplyUpdate(ReferenceDataList referenceData)
    {
        // Ids are looked up per type, so Parish 48 and City 48 below are separate records and get
        // different names.
        referenceData.Update<Parish>(16, x => x.Name = "DeSoto");
        referenceData.Update<Parish>(30, x => x.Name = "LaSalle");
        referenceData.Update<Parish>(48, x => x.Name = "St. John the Baptist");
        referenceData.Update<City>(48, x => x.Name = "Rural St. John the Baptist");
        referenceData.Update<City>(57, x => x.Name = "Rural Vermilion");
        referenceData.Update<City>(67, x => x.Name = "Estherwood");
        referenceData.Update<City>(162, x => x.Name = "Winnsboro");
        referenceData.Update<City>(178, x => x.Name = "St. Gabriel");
        referenceData.Update<City>(220, x => x.Name = "Killian");
        referenceData.Update<City>(245, x => x.Name = "Richwood");
        referenceData.Update<City>(349, x => x.Name = "Sarepta");

        // A new two-element array is assigned, so the parishes City 93 held before are replaced,
        // not extended.
        referenceData.Update<City>(93, x => x.Parishes = new[] { "06", "58" });
        // City 337 is expired by date rather than removed, so the row stays in the list.
        referenceData.Update<City>(337, x => x.ExpirationDate = new DateTime(2021, 9, 17));

        // The digits after the decimal point of each Order repeat its parish and code: parish "11"
        // and code "01" give 124.011001, and Columbia and Grayson follow as .011002 and .011003,
        // so the three cities ascend with Code.
        referenceData.AddOrReplace(new City(367, RowVersion.Empty)
        {
            Code = "01",
            Order = 124.011001,
            Name = "Clarks",
            Parishes = new[] { "11" }
        });
        referenceData.AddOrReplace(new City(368, RowVersion.Empty)
        {
            Code = "02",
            Order = 124.011002,
            Name = "Columbia",
            Parishes = new[] { "11" }
        });
        referenceData.AddOrReplace(new City(369, RowVersion.Empty)
        {
            Code = "03",
            Order = 124.011003,
            Name = "Grayson",
            Parishes = new[] { "11" }
        });
        referenceData.AddOrReplace(new City(370, RowVersion.Empty)
        {
            Code = "04",
            Order = 146.017004,
            Name = "Central",
            Parishes = new[] { "17" }
        });
        referenceData.AddOrReplace(new City(371, RowVersion.Empty)
        {
            Code = "06",
            Order = 164.022006,
            Name = "Creola",
            Parishes = new[] { "22" }
        });
    }
}
