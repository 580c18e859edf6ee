/*
 * Adds twenty state highway records to the Highway reference data, each built with a fixed Id,
 * RowVersion.Empty and the same category and flag settings. ApplyUpdate receives the
 * ReferenceDataList from the base class and makes one AddIfNotPresent call per highway, in
 * sequence, with no shared state besides that list. Every record uses its route number three ways:
 * as the Code string, inside Name, and as the numeric Order. The record with Id 1233 and Code 1255
 * is also defined, with the same fields, in the update whose Id begins 002.6.2.
 */
namespace SolreRia.Core.Database.Updater.Updates.V002;

using SolreRia.Core.Models.CrashReports.ReferenceData;
using ECrash.Core;
using ECrash.Core.Models.ReferenceData;
using ECrash.Core.Database.Updater.Updates;

/// <summary>
/// Reference-data update whose whole effect is the body of ApplyUpdate; it holds no fields, so
/// running it only touches the list passed in.
/// </summary>
public class AddMissingStateHighways : ReferenceDataDatabaseUpdateBase
{
    /// <summary>
    /// Identifier string of this update; the related update's Id extends it with a further .2
    /// segment, so the two share this prefix.
    /// </summary>
    public override string Id => "002.6 Add missing state highways";

    /// <summary>
    /// Each call builds a new Highway and hands it to the list together with the type-name key; the
    /// calls are independent of one another, so their order only decides the order in which records
    /// are offered to the list.
    /// </summary>
    protected override void ApplyUpdate(ReferenceDataList referenceData)
    {
        // nameof(Highway) is evaluated at compile time to the string "Highway", so renaming the
        // class also renames this key. This first entry uses Id 1233 rather than starting the 1214
        // run used by the entries after it; keep it equal to the copy in the 002.6.2 update if
        // either is edited.
        referenceData.AddIfNotPresent(
            nameof(Highway),
            new Highway(1233, RowVersion.Empty)
            {
                Code = "1255",
                Name = "LA Highway 1255",
                Order = 1255,
                Category = "LA Highway",
                EffectiveDate = null,
                ExpirationDate = null,
                IsState = true,
                BypassCodes = [],
            });

        // From here the Ids run consecutively, one per entry: 1214 for code 1257, 1215 for 1258,
        // up to 1232 for code 61. Inserting an entry in the middle therefore means renumbering the
        // ones after it or choosing an Id outside 1214 to 1233.
        referenceData.AddIfNotPresent(
            nameof(Highway),
            new Highway(1214, RowVersion.Empty)
            {
                Code = "1257",
                Name = "LA Highway 1257",
                Order = 1257,
                Category = "LA Highway",
                EffectiveDate = null,
                ExpirationDate = null,
                IsState = true,
                BypassCodes = [],
            });

        // Each entry sets EffectiveDate and ExpirationDate to null explicitly and BypassCodes to
        // an empty collection expression, so none of these values is left to whatever default the
        // Highway type defines.
        referenceData.AddIfNotPresent(
            nameof(Highway),
            new Highway(1215, RowVersion.Empty)
            {
                Code = "1258",
                Name = "LA Highway 1258",
                Order = 1258,
                Category = "LA Highway",
                EffectiveDate = null,
                ExpirationDate = null,
                IsState = true,
                BypassCodes = [],
            });

        referenceData.AddIfNotPresent(
            nameof(Highway),
            new Highway(1216, RowVersion.Empty)
            {
                Code = "1259",
                Name = "LA Highway 1259",
                Order = 1259,
                Category = "LA Highway",
                EffectiveDate = null,
                ExpirationDate = null,
                IsState = true,
                BypassCodes = [],
            });

        referenceData.AddIfNotPresent(
            nameof(Highway),
            new Highway(1217, RowVersion.Empty)
            {
                Code = "1261",
                Name = "LA Highway 1261",
                Order = 1261,
                Category = "LA Highway",
                EffectiveDate = null,
                ExpirationDate = null,
                IsState = true,
                BypassCodes = [],
            });

        referenceData.AddIfNotPresent(
            nameof(Highway),
            new Highway(1218, RowVersion.Empty)
            {
                Code = "1264",
                Name = "LA Highway 1264",
                Order = 1264,
                Category = "LA Highway",
                EffectiveDate = null,
                ExpirationDate = null,
                IsState = true,
                BypassCodes = [],
            });

        referenceData.AddIfNotPresent(
            nameof(Highway),
            new Highway(1219, RowVersion.Empty)
            {
                Code = "1265",
                Name = "LA Highway 1265",
                Order = 1265,
                Category = "LA Highway",
                EffectiveDate = null,
                ExpirationDate = null,
                IsState = true,
                BypassCodes = [],
            });

        referenceData.AddIfNotPresent(
            nameof(Highway),
            new Highway(1220, RowVersion.Empty)
            {
                Code = "1266",
                Name = "LA Highway 1266",
                Order = 1266,
                Category = "LA Highway",
                EffectiveDate = null,
                ExpirationDate = null,
                IsState = true,
                BypassCodes = [],
            });

        referenceData.AddIfNotPresent(
            nameof(Highway),
            new Highway(1221, RowVersion.Empty)
            {
                Code = "1268",
                Name = "LA Highway 1268",
                Order = 1268,
                Category = "LA Highway",
                EffectiveDate = null,
                ExpirationDate = null,
                IsState = true,
                BypassCodes = [],
            });

        referenceData.AddIfNotPresent(
            nameof(Highway),
            new Highway(1222, RowVersion.Empty)
            {
                Code = "1269",
                Name = "LA Highway 1269",
                Order = 1269,
                Category = "LA Highway",
                EffectiveDate = null,
                ExpirationDate = null,
                IsState = true,
                BypassCodes = [],
            });

        // The codes jump from the 12xx series to the 32xx series here; Order still equals the
        // code, so 3270 sorts after 1269 and before 3283 wherever Order is used for sorting.
        referenceData.AddIfNotPresent(
            nameof(Highway),
            new Highway(1223, RowVersion.Empty)
            {
                Code = "3270",
                Name = "LA Highway 3270",
                Order = 3270,
                Category = "LA Highway",
                EffectiveDate = null,
                ExpirationDate = null,
                IsState = true,
                BypassCodes = [],
            });

        referenceData.AddIfNotPresent(
            nameof(Highway),
            new Highway(1224, RowVersion.Empty)
            {
                Code = "3283",
                Name = "LA Highway 3283",
                Order = 3283,
                Category = "LA Highway",
                EffectiveDate = null,
                ExpirationDate = null,
                IsState = true,
                BypassCodes = [],
            });

        referenceData.AddIfNotPresent(
            nameof(Highway),
            new Highway(1225, RowVersion.Empty)
            {
                Code = "3287",
                Name = "LA Highway 3287",
                Order = 3287,
                Category = "LA Highway",
                EffectiveDate = null,
                ExpirationDate = null,
                IsState = true,
                BypassCodes = [],
            });

        referenceData.AddIfNotPresent(
            nameof(Highway),
            new Highway(1226, RowVersion.Empty)
            {
                Code = "3289",
                Name = "LA Highway 3289",
                Order = 3289,
                Category = "LA Highway",
                EffectiveDate = null,
                ExpirationDate = null,
                IsState = true,
                BypassCodes = [],
            });

        referenceData.AddIfNotPresent(
            nameof(Highway),
            new Highway(1227, RowVersion.Empty)
            {
                Code = "3290",
                Name = "LA Highway 3290",
                Order = 3290,
                Category = "LA Highway",
                EffectiveDate = null,
                ExpirationDate = null,
                IsState = true,
                BypassCodes = [],
            });

        referenceData.AddIfNotPresent(
            nameof(Highway),
            new Highway(1228, RowVersion.Empty)
            {
                Code = "3291",
                Name = "LA Highway 3291",
                Order = 3291,
                Category = "LA Highway",
                EffectiveDate = null,
                ExpirationDate = null,
                IsState = true,
                BypassCodes = [],
            });

        referenceData.AddIfNotPresent(
            nameof(Highway),
            new Highway(1229, RowVersion.Empty)
            {
                Code = "3292",
                Name = "LA Highway 3292",
                Order = 3292,
                Category = "LA Highway",
                EffectiveDate = null,
                ExpirationDate = null,
                IsState = true,
                BypassCodes = [],
            });

        referenceData.AddIfNotPresent(
            nameof(Highway),
            new Highway(1230, RowVersion.Empty)
            {
                Code = "3293",
                Name = "LA Highway 3293",
                Order = 3293,
                Category = "LA Highway",
                EffectiveDate = null,
                ExpirationDate = null,
                IsState = true,
                BypassCodes = [],
            });

        // Code 3490 with Id 1231 is the highest route number in this update, while the next entry,
        // code 61, carries the higher Id 1232, so Id order and route order differ.
        referenceData.AddIfNotPresent(
            nameof(Highway),
            new Highway(1231, RowVersion.Empty)
            {
                Code = "3490",
                Name = "LA Highway 3490",
                Order = 3490,
                Category = "LA Highway",
                EffectiveDate = null,
                ExpirationDate = null,
                IsState = true,
                BypassCodes = [],
            });

        // Order 61 is numeric, so it places this highway before every other entry here (61 <
        // 1255); an ordinal string comparison of the Code values would do the opposite, since "61"
        // is greater than "1255" because '6' follows '1'.
        referenceData.AddIfNotPresent(
            nameof(Highway),
            new Highway(1232, RowVersion.Empty)
            {
                Code = "61",
                Name = "LA Highway 61",
                Order = 61,
                Category = "LA Highway",
                EffectiveDate = null,
                ExpirationDate = null,
                IsState = true,
                BypassCodes = [],
            });
    }
}
