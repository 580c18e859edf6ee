/*
 * Adds fifteen new LA medical facilities to the reference data list, then edits or expires
 * existing facilities by id. All of this runs inside ApplyUpdate on the ReferenceDataList handed
 * in by ReferenceDataDatabaseUpdateBase. New rows take consecutive ids counted up from a local
 * starting value, and each row's Code is the decimal text of that id. Parish categories for both
 * new and edited rows come from LaCategory, so every category string has one format. The edits run
 * after the additions and only name ids below the ones the additions use, so neither half reads
 * anything the other writes.
 */
namespace SolreRia.Core.Database.Updater.Updates.V002
{
    using System;
    using ECrash.Core.Database.Updater.Updates;
    using ECrash.Core.Models.ReferenceData;
    using SolreRia.Core.Models.CrashReports.ReferenceData;

    /// <summary>
    /// Update to add or update medical facility values.
    /// </summary>
    public class AddAndUpdateMedicalFacilityValues : ReferenceDataDatabaseUpdateBase
    {
        /// <summary>
        /// Identifier string for this update; it shares the 002 prefix with the other updates in
        /// this folder.
        /// </summary>
        public override string Id => "002.8 Add and update medical facility values";

        /// <summary>
        /// Works only through calls on referenceData and reads nothing back. Its whole effect is
        /// what AddIfNotPresent and Update do with the rows and lambdas built here.
        /// </summary>
        protected override void ApplyUpdate(ReferenceDataList referenceData)
        {
            // The counter starts one below the first new id and each constructor call
            // pre-increments it. The new rows therefore get ids 133 through 147 in the order
            // written. Inserting, removing or reordering a block shifts the id and Code of every
            // block after it.
            var id = 132;
            // Shared expiration value for the ten facilities retired at the end of the Updates
            // region. Its time of day is midnight and its kind is DateTimeKind.Unspecified.
            var deactivationDate = new DateTime(2022, 06, 28);

            // The ++id argument is evaluated before the object initializer runs, so Code reads the
            // already incremented counter. Here id becomes 133 and Code becomes "133". Every new
            // row is built with RowVersion.Empty.
            referenceData.AddIfNotPresent(new MedicalFacility(++id, rowVersion: ECrash.Core.RowVersion.Empty)
            {
                Name = "Alexandria Emergency Hospital",
                Code = id.ToString(),
                Order = 87.5,
                Category = LaCategory("Rapides"),
                AddressStreet = "5900 Coliseum Blvd",
                AddressCity = "Alexandria",
                AddressPostalCode = "71303",
                AddressState = "LA",
            });

            // Order 19.4 sits just below the 19.5 that the Updates region gives facility 21 and
            // the 19.6 of Prairieville Hospital. That keeps the three Ascension entries next to
            // each other when sorted by Order.
            referenceData.AddIfNotPresent(new MedicalFacility(++id, rowVersion: ECrash.Core.RowVersion.Empty)
            {
                Name = "Baton Rouge General Ascension",
                Code = id.ToString(),
                Order = 19.4,
                Category = LaCategory("Ascension"),
                AddressStreet = "14105 Highway 73",
                AddressCity = "Prairieville",
                AddressPostalCode = "70769",
                AddressState = "LA",
            });
            // Gets id 135. Its Order of 43.5, like the 46.5 of the other East Baton Rouge addition
            // below, is written by hand rather than derived from the id.
            referenceData.AddIfNotPresent(new MedicalFacility(++id, rowVersion: ECrash.Core.RowVersion.Empty)
            {
                Name = "Baton Rouge General Medical Center Mid-City",
                Code = id.ToString(),
                Order = 43.5,
                Category = LaCategory("East Baton Rouge"),
                AddressStreet = "3600 Florida Blvd",
                AddressCity = "Baton Rouge",
                AddressPostalCode = "70806",
                AddressState = "LA",
            });
            // Order 58.5 places this Jefferson entry just before facility 81, which the Updates
            // region moves to Order 59.5.
            referenceData.AddIfNotPresent(new MedicalFacility(++id, rowVersion: ECrash.Core.RowVersion.Empty)
            {
                Name = "Childrens Hospital Free Standing ER",
                Code = id.ToString(),
                Order = 58.5,
                Category = LaCategory("Jefferson"),
                AddressStreet = "4545 Veterans BLVD",
                AddressCity = "Metairie",
                AddressPostalCode = "70006",
                AddressState = "LA",
            });
            referenceData.AddIfNotPresent(new MedicalFacility(++id, rowVersion: ECrash.Core.RowVersion.Empty)
            {
                Name = "Ochsner LSU Health St. Mary Medical Center",
                Code = id.ToString(),
                Order = 30.1,
                Category = LaCategory("Caddo"),
                AddressStreet = "1 St. Mary Place",
                AddressCity = "Shreveport",
                AddressPostalCode = "71101",
                AddressState = "LA",
            });
            // Order = id assigns the incremented counter, so this row's Order is 138, the same
            // number as its id and Code. Its neighbours use hand-picked fractions instead.
            referenceData.AddIfNotPresent(new MedicalFacility(++id, rowVersion: ECrash.Core.RowVersion.Empty)
            {
                Name = "Ochsner St. Martin Hospital",
                Code = id.ToString(),
                Order = id,
                Category = LaCategory("St. Martin"),
                AddressStreet = "210 Champagne Blvd",
                AddressCity = "Breaux Bridge",
                AddressPostalCode = "70517",
                AddressState = "LA",
            });
            referenceData.AddIfNotPresent(new MedicalFacility(++id, rowVersion: ECrash.Core.RowVersion.Empty)
            {
                Name = "Ochsner St. Mary Medical Center",
                Code = id.ToString(),
                Order = 108.5,
                Category = LaCategory("St. Mary"),
                AddressStreet = "1125 Marguerite Street",
                AddressCity = "Morgan City",
                AddressPostalCode = "70380",
                AddressState = "LA",
            });
            // Order 67.6 falls between facility 66 (67.5) and facility 65 (68.05), both set in the
            // Updates region. With the Scott entry at 68.1 and facility 70 at 68.2, the Lafayette
            // rows sort as 67.5, 67.6, 68.05, 68.1, 68.2.
            referenceData.AddIfNotPresent(new MedicalFacility(++id, rowVersion: ECrash.Core.RowVersion.Empty)
            {
                Name = "Ochsner University Hospital and Clinics",
                Code = id.ToString(),
                Order = 67.6,
                Category = LaCategory("Lafayette"),
                AddressStreet = "2390 W Congress St",
                AddressCity = "Lafayette",
                AddressPostalCode = "70506",
                AddressState = "LA",
            });
            referenceData.AddIfNotPresent(new MedicalFacility(++id, rowVersion: ECrash.Core.RowVersion.Empty)
            {
                Name = "Our Lady of the Lake Children's Hospital",
                Code = id.ToString(),
                Order = 46.5,
                Category = LaCategory("East Baton Rouge"),
                AddressStreet = "8300 Constantin Blvd",
                AddressCity = "Baton Rouge",
                AddressPostalCode = "70809",
                AddressState = "LA",
            });
            referenceData.AddIfNotPresent(new MedicalFacility(++id, rowVersion: ECrash.Core.RowVersion.Empty)
            {
                Name = "Our Lady of the Lourdes Scott ED",
                Code = id.ToString(),
                Order = 68.1,
                Category = LaCategory("Lafayette"),
                AddressStreet = "662 I10 North",
                AddressCity = "Scott",
                AddressPostalCode = "70583",
                AddressState = "LA",
            });
            referenceData.AddIfNotPresent(new MedicalFacility(++id, rowVersion: ECrash.Core.RowVersion.Empty)
            {
                Name = "Prairieville Hospital",
                Code = id.ToString(),
                Order = 19.6,
                Category = LaCategory("Ascension"),
                AddressStreet = "37358 Market Place Dr.",
                AddressCity = "Prairieville",
                AddressPostalCode = "70769",
                AddressState = "LA",
            });
            // Order 93.4 sits just below the 93.5 that the Updates region gives facility 131.
            referenceData.AddIfNotPresent(new MedicalFacility(++id, rowVersion: ECrash.Core.RowVersion.Empty)
            {
                Name = "St. Frances Pediatric Therapy Center",
                Code = id.ToString(),
                Order = 93.4,
                Category = LaCategory("Rapides"),
                AddressStreet = "1804 MacArthur Dr",
                AddressCity = "Alexandria",
                AddressPostalCode = "71301",
                AddressState = "LA",
            });
            referenceData.AddIfNotPresent(new MedicalFacility(++id, rowVersion: ECrash.Core.RowVersion.Empty)
            {
                Name = "St. Tammany Parish Mandeville",
                Code = id.ToString(),
                Order = 113.5,
                Category = LaCategory("St. Tammany"),
                AddressStreet = "2929 Hwy 190",
                AddressCity = "Mandeville",
                AddressPostalCode = "70471",
                AddressState = "LA",
            });
            referenceData.AddIfNotPresent(new MedicalFacility(++id, rowVersion: ECrash.Core.RowVersion.Empty)
            {
                Name = "Trinity Medical Center",
                Code = id.ToString(),
                Order = 41.5,
                Category = LaCategory("Concordia"),
                AddressStreet = "6569 Hwy 84",
                AddressCity = "Ferriday",
                AddressPostalCode = "71334",
                AddressState = "LA",
            });
            // Last addition: the counter reaches 147 here, and Order = id makes the Order 147 as
            // well. Ids 133 to 147 are thus all taken by this update.
            referenceData.AddIfNotPresent(new MedicalFacility(++id, rowVersion: ECrash.Core.RowVersion.Empty)
            {
                Name = "West Carroll Memorial Hospital",
                Code = id.ToString(),
                Order = id,
                Category = LaCategory("West Carroll"),
                AddressStreet = "706 Ross Street",
                AddressCity = "Oak Grove",
                AddressPostalCode = "71263",
                AddressState = "LA",
            });

            #region Updates

            // Each Update call names an existing facility id and a lambda that assigns only the
            // properties it lists. This first one changes only the category, which LaCategory
            // builds as "Dorneto: St. Landry Parish".
            referenceData.Update<MedicalFacility>(
                104,
                x =>
                {
                    // St Landry Parish
                    x.Category = LaCategory("St. Landry");
                });

            // Category and Order change together here, so the row moves both to a new parish group
            // and to a new sort position, 37.5.
            referenceData.Update<MedicalFacility>(
                102,
                x =>
                {
                    // Caldwell Parish
                    x.Category = LaCategory("Caldwell");
                    x.Order = 37.5;
                });

            referenceData.Update<MedicalFacility>(
                88,
                x =>
                {
                    // Avoyelles Parish
                    x.Category = LaCategory("Avoyelles");
                    x.Order = 22.9;
                });

            // Besides the category and street, Order 59.5 puts this row right after the 58.5 of
            // the new Jefferson children's entry above.
            referenceData.Update<MedicalFacility>(
                81,
                x =>
                {
                    // Jefferson Parish
                    x.Category = LaCategory("Jefferson");
                    x.Order = 59.5;
                    x.AddressStreet = "1516 Jefferson Highway";
                });

            // Renames and reorders without touching the category, so the facility keeps whatever
            // category it already has.
            referenceData.Update<MedicalFacility>(
                53,
                x =>
                {
                    x.Name = "Iberia Medical Center - North Campus";
                    x.Order = 54.5;
                });

            referenceData.Update<MedicalFacility>(
                67,
                x =>
                {
                    x.Name = "Lafayette General Orthopedic Hospital";
                    x.AddressCity = "Lafayette";
                });

            // Only the street changes here; the name, city, category and Order are left as they
            // are.
            referenceData.Update<MedicalFacility>(
                116,
                x =>
                {
                    x.AddressStreet = "15790 Paul VegaMD Dr.";
                });

            referenceData.Update<MedicalFacility>(
                124,
                x =>
                {
                    x.Name = "Ochsner Abrom Kaplan Memorial Hospital";
                });

            referenceData.Update<MedicalFacility>(
                16,
                x =>
                {
                    x.Name = "Ochsner Acadia General Hospital";
                    x.Order = 17.5;
                });

            // Order 67.5 starts the Lafayette sequence that continues with 67.6 for the new
            // Ochsner University entry.
            referenceData.Update<MedicalFacility>(
                66,
                x =>
                {
                    x.Name = "Ochsner Lafayette General Medical Center";
                    x.Order = 67.5;
                });

            // Facility 122 moves to Ouachita with Order 86.4. That is just below the 86.5 given to
            // facility 120, which is also placed in Ouachita a few calls later.
            referenceData.Update<MedicalFacility>(
                122,
                x =>
                {
                    x.Name = "Ochsner LSU Health Monroe Medical Center";
                    x.AddressCity = "Monroe";
                    x.Category = LaCategory("Ouachita");
                    x.Order = 86.4;
                });

            referenceData.Update<MedicalFacility>(
                30,
                x =>
                {
                    x.AddressStreet = "1541 Kings Highway";
                });

            referenceData.Update<MedicalFacility>(
                72,
                x =>
                {
                    x.Name = "Ochsner St. Anne General Hospital";
                });

            referenceData.Update<MedicalFacility>(
                68,
                x =>
                {
                    x.AddressStreet = "4801 Ambassador Caffery Pkwy";
                    x.AddressCity = "Lafayette";
                });

            referenceData.Update<MedicalFacility>(
                57,
                x =>
                {
                    x.Category = LaCategory("Livingston");
                });

            referenceData.Update<MedicalFacility>(
                21,
                x =>
                {
                    x.Name = "Our Lady of the Lake Ascension";
                    x.Order = 19.5;
                });

            referenceData.Update<MedicalFacility>(
                48,
                x =>
                {
                    x.AddressStreet = "5000 Hennessy";
                    x.AddressCity = "Baton Rouge";
                });

            // 68.05 is the value chosen to sit between the 67.6 of the Ochsner University addition
            // and the 68.1 of the Scott addition.
            referenceData.Update<MedicalFacility>(
                65,
                x =>
                {
                    x.Name = "Our Lady of the Lourdes Heart Hospital";
                    x.Order = 68.05;
                });

            referenceData.Update<MedicalFacility>(
                70,
                x =>
                {
                    x.Name = "Our Lady of the Lourdes Women's and Children's Hospital";
                    x.AddressStreet = "4600 Ambassador Caffery Pkwy";
                    x.AddressCity = "Lafayette";
                    x.Order = 68.2;
                });

            referenceData.Update<MedicalFacility>(
                92,
                x =>
                {
                    x.AddressCity = "Alexandria";
                });

            // Moves facility 129 to Webster with Order 130.5, a sort position unrelated to its id.
            referenceData.Update<MedicalFacility>(
                129,
                x =>
                {
                    x.Category = LaCategory("Webster");
                    x.Order = 130.5;
                });

            referenceData.Update<MedicalFacility>(
                120,
                x =>
                {
                    x.Category = LaCategory("Ouachita");
                    x.Order = 86.5;
                });

            referenceData.Update<MedicalFacility>(
                113,
                x =>
                {
                    x.AddressCity = "Covington";
                });

            referenceData.Update<MedicalFacility>(
                118,
                x =>
                {
                    x.Name = "Terrebonne General Health System";
                    x.AddressCity = "Houma";
                });

            referenceData.Update<MedicalFacility>(
                73,
                x =>
                {
                    x.Name = "Thibodaux Regional Health System";
                });

            // The calls for ids 6, 8 and 11 through 15 change only street and city pairs, and they
            // leave names and sort positions alone.
            referenceData.Update<MedicalFacility>(
                6,
                x =>
                {
                    x.AddressStreet = "510 E Stoner Ave";
                    x.AddressCity = "Shreveport";
                });

            referenceData.Update<MedicalFacility>(
                131,
                x =>
                {
                    x.Name = "VA-Dept of Veteran's Affairs Medical Center";
                    x.Order = 93.5;
                });

            referenceData.Update<MedicalFacility>(
                8,
                x =>
                {
                    x.AddressStreet = "5266 Commerce St";
                    x.AddressCity = "Saint Francisville";
                });

            referenceData.Update<MedicalFacility>(
                11,
                x =>
                {
                    x.AddressStreet = "2474 Greenwood Road";
                    x.AddressCity = "Shreveport";
                });

            referenceData.Update<MedicalFacility>(
                12,
                x =>
                {
                    x.AddressStreet = "8001 Youree Dr";
                    x.AddressCity = "Shreveport";
                });

            referenceData.Update<MedicalFacility>(
                13,
                x =>
                {
                    x.AddressStreet = "2510 Bert Kouns Industrial Loop";
                    x.AddressCity = "Shreveport";
                });

            referenceData.Update<MedicalFacility>(
                14,
                x =>
                {
                    x.AddressStreet = "301 West Boundary Ave";
                    x.AddressCity = "Winnfield";
                });

            referenceData.Update<MedicalFacility>(
                15,
                x =>
                {
                    x.AddressStreet = "100 Womans Way";
                    x.AddressCity = "Baton Rouge";
                });

            // The remaining ten calls, for ids 27, 90, 110, 45, 91, 36, 95, 93, 108 and 69, set
            // only ExpirationDate, all to the same deactivationDate value. Nothing in this method
            // removes those rows.
            referenceData.Update<MedicalFacility>(
                27,
                x =>
                {
                    x.ExpirationDate = deactivationDate;
                });

            referenceData.Update<MedicalFacility>(
                90,
                x =>
                {
                    x.ExpirationDate = deactivationDate;
                });

            referenceData.Update<MedicalFacility>(
                110,
                x =>
                {
                    x.ExpirationDate = deactivationDate;
                });

            referenceData.Update<MedicalFacility>(
                45,
                x =>
                {
                    x.ExpirationDate = deactivationDate;
                });

            referenceData.Update<MedicalFacility>(
                91,
                x =>
                {
                    x.ExpirationDate = deactivationDate;
                });

            referenceData.Update<MedicalFacility>(
                36,
                x =>
                {
                    x.ExpirationDate = deactivationDate;
                });

            referenceData.Update<MedicalFacility>(
                95,
                x =>
                {
                    x.ExpirationDate = deactivationDate;
                });

            referenceData.Update<MedicalFacility>(
                93,
                x =>
                {
                    x.ExpirationDate = deactivationDate;
                });

            referenceData.Update<MedicalFacility>(
                108,
                x =>
                {
                    x.ExpirationDate = deactivationDate;
                });

            referenceData.Update<MedicalFacility>(
                69,
                x =>
                {
                    x.ExpirationDate = deactivationDate;
                });

            #endregion
        }

        /// <summary>
        /// Builds the category text from a bare parish name, with the word Parish appended by the
        /// format. For example, "Rapides" becomes "Dorneto: Rapides Parish". A null parishName
        /// interpolates as empty text, giving "Dorneto:  Parish". Being internal static, it lets
        /// other code in the assembly build identical strings.
        /// </summary>
        internal static string LaCategory(string parishName) => $"Dorneto: {parishName} Parish";
    }
}
