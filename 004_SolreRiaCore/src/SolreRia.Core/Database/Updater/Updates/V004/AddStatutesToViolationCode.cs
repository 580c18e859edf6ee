/*
 * Adds two ViolationCategory rows and seventeen ViolationCode rows to the shared reference data in
 * one update. The categories are added first. Each code names its category twice: by the
 * category's Code string in ViolationCategory and by its Name text in Category, so both fields
 * must match a category row exactly. Code ids run from 152 to 168 with no gaps. Order values are
 * set per row to place each code among related codes, not derived from the id.
 */
using System.Linq;
using ECrash.Core;
using ECrash.Core.Database.Updater.Updates;
using ECrash.Core.Models.ReferenceData;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Database.Updater.Updates.V004
{
    public class AddStatutesToViolationCode : ReferenceDataDatabaseUpdateBase
    {
        /// <inheritdoc/>
        public override string Id => "004.050 Add statutes to violation code";

        /// <inheritdoc/>
        protected override void ApplyUpdate(ReferenceDataList referenceData)
        {
            // Category codes 450 and 550 are the values that later codes put in ViolationCategory.
            // Order equals the numeric code, so these categories sort among the others by code.
            referenceData.AddIfNotPresent(new ViolationCategory(21, RowVersion.Empty)
            {
                Code = "450",
                Name = "Drug Law",
                Order = 450,
            });

            referenceData.AddIfNotPresent(new ViolationCategory(22, RowVersion.Empty)
            {
                Code = "550",
                Name = "Miscellaneous Reporting Provisions",
                Order = 550,
            });

            // ViolationCategory holds a category Code (1800 here), not a category id. Category
            // holds that category's display name.
            referenceData.AddIfNotPresent(new ViolationCode(152, RowVersion.Empty)
            {
                Code = "1802",
                Name = "Loads on vehicles; care required thereto; penalties; definition",
                CodeNumber = "32:383",
                Category = "Vehicle Size, Weight, Load Requirements",
                ViolationCategory = "1800",
                Order = 152,
            });

            // The registration codes interleave by fractional Order: 1706 at 92.125, 1705 at 92.25
            // and 1707 at 92.6 sort in that sequence. Display order therefore follows Order, not
            // code or id.
            referenceData.AddIfNotPresent(new ViolationCode(153, RowVersion.Empty)
            {
                Code = "1705",
            	Name = "Registration; commercial vehicles; exemption",
				CodeNumber = "47:508",
				Category = "Vehicle License Plate, Registration, Title",
				ViolationCategory = "1700",
				Order = 92.25,
            });

            // Orders 90.5 and 91.5 place the equipment codes 1603 and 1604 each between two
            // integer Order values.
            referenceData.AddIfNotPresent(new ViolationCode(154, RowVersion.Empty)
            {
                Code = "1603",
            	Name = "View outward or inward through windshield or windows; obscuring prohibited",
				CodeNumber = "32:361.1",
				Category = "Vehicle Equipment Requirements",
				ViolationCategory = "1600",
				Order = 90.5,
            });

            referenceData.AddIfNotPresent(new ViolationCode(155, RowVersion.Empty)
            {
                Code = "1604",
				Name = "Vehicles without required equipment or in unsafe condition",
				CodeNumber = "32:1301",
				Category = "Vehicle Equipment Requirements",
				ViolationCategory = "1600",
				Order = 91.5,
            });

            // Driver's license codes 306 and 307 take Orders 88.5 and 88.75, so 306 sorts just
            // before 307 within the same gap.
            referenceData.AddIfNotPresent(new ViolationCode(156, RowVersion.Empty)
            {
                Code = "306",
				Name = "No Motorcycle Endorsement",
				CodeNumber = "32:408c",
				Category = "Driver's License Law",
				ViolationCategory = "300",
				Order = 88.5,
            });

            referenceData.AddIfNotPresent(new ViolationCode(157, RowVersion.Empty)
            {
                Code = "1706",
				Name = "Expired Registration",
				CodeNumber = "47:506",
				Category = "Vehicle License Plate, Registration, Title",
				ViolationCategory = "1700",
				Order = 92.125,
            });

            // For ids 158 through 161, Order equals the id, so these four sort in id order after
            // every row with a smaller Order.
            referenceData.AddIfNotPresent(new ViolationCode(158, RowVersion.Empty)
            {
                Code = "511",
				Name = "Texting While Driving",
				CodeNumber = "32:300.5",
				Category = "Miscellaneous Moving Provisions",
				ViolationCategory = "500",
				Order = 158,
            });

            referenceData.AddIfNotPresent(new ViolationCode(159, RowVersion.Empty)
            {
                Code = "512",
				Name = "Under age use of wireless telecommunications",
				CodeNumber = "32:300.6",
				Category = "Miscellaneous Moving Provisions",
				ViolationCategory = "500",
				Order = 159,
            });

            referenceData.AddIfNotPresent(new ViolationCode(160, RowVersion.Empty)
            {
                Code = "513",
				Name = "Use of Certain Wireless Telecommunications Devices by Minors While Driving Prohibited",
				CodeNumber = "32:300.7",
				Category = "Miscellaneous Moving Provisions",
				ViolationCategory = "500",
				Order = 160,
            });

            referenceData.AddIfNotPresent(new ViolationCode(161, RowVersion.Empty)
            {
                Code = "514",
				Name = "Use of Wireless Telecommunications Devices in School Zones Prohibited",
				CodeNumber = "32:300.8",
				Category = "Miscellaneous Moving Provisions",
				ViolationCategory = "500",
				Order = 161,
            });

            referenceData.AddIfNotPresent(new ViolationCode(162, RowVersion.Empty)
            {
                Code = "1707",
				Name = "Failure to transfer title",
				CodeNumber = "47:513.2",
				Category = "Vehicle License Plate, Registration, Title",
				ViolationCategory = "1700",
				Order = 92.6,
            });

            // This is the only code in the 550 category added at the top. Its Order is 164, one
            // above its id 163. Ids 165 and 166 likewise carry Orders 166 and 167.
            referenceData.AddIfNotPresent(new ViolationCode(163, RowVersion.Empty)
            {
                Code = "551",
				Name = "Failure to Report Crash",
				CodeNumber = "32:398",
				Category = "Miscellaneous Reporting Provisions",
				ViolationCategory = "550",
				Order = 164,
            });

            referenceData.AddIfNotPresent(new ViolationCode(164, RowVersion.Empty)
            {
                Code = "307",
				Name = "Expired DL",
				CodeNumber = "32:412",
				Category = "Driver's License Law",
				ViolationCategory = "300",
				Order = 88.75,
            });

            referenceData.AddIfNotPresent(new ViolationCode(165, RowVersion.Empty)
            {
                Code = "1708",
				Name = "Violations of Registration (fake temp tag)",
				CodeNumber = "47:536",
				Category = "Vehicle License Plate, Registration, Title",
				ViolationCategory = "1700",
				Order = 166,
            });

            // Drug Law codes 451 and 452 point at the 450 category added at the top of this
            // method.
            referenceData.AddIfNotPresent(new ViolationCode(166, RowVersion.Empty)
            {
                Code = "451",
				Name = "Possession, and/or Possession with intent to distribute, Schedule 1 narcotics (Marijuana, Synthetic Marijuana, and Heroin)",
				CodeNumber = "40:966",
				Category = "Drug Law",
				ViolationCategory = "450",
				Order = 167,
            });

            // Order 4.5 places code 308 well ahead of the other new license codes at 88.5 and
            // 88.75.
            referenceData.AddIfNotPresent(new ViolationCode(167, RowVersion.Empty)
            {
                Code = "308",
				Name = "Suspended DL from previous DWI",
				CodeNumber = "14:98.8",
				Category = "Driver's License Law",
				ViolationCategory = "300",
				Order = 4.5,
            });

            referenceData.AddIfNotPresent(new ViolationCode(168, RowVersion.Empty)
            {
                Code = "452",
				Name = "Illegal Possession of Drug Paraphernalia",
				CodeNumber = "40:1023",
				Category = "Drug Law",
				ViolationCategory = "450",
				Order = 169,
            });
        }
    }
}
