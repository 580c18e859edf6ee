/*
 * Fills one train page of a crash report PDF from a Train model. It appends a page, has
 * RenderTemplate draw the "11_Train" template onto it, and then places each value into a named
 * field of that section as text or as a check mark. Lists of reference codes become check marks
 * whose field names are built from a prefix plus each item's code. When options.Redact is set,
 * sensitive values are passed to DrawText with redact, and the "unknown" and "not applicable"
 * checks that go with them are not drawn. All work is synchronous, and the method returns an
 * already completed task.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using SolreRia.Core.Models.CrashReports;
using ECrash.Pdf;
using SolreRia.Core.Models.CrashReports.ReferenceData;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace SolreRia.Core.Forms.Lucr;

public abstract partial class LucrPdfRendererBase
{
    /// <summary>
    /// Renders the page for a single train; it is virtual, so a derived renderer can replace the
    /// whole layout. pageCount and currentPage are used only by RenderTemplate. Every field lookup
    /// uses the section name "11_Train", which must match the names that formInfo holds for this
    /// template.
    /// </summary>
    protected virtual Task RenderTrainPageAsync(
        PdfDocument pdf,
        XPdfForm template,
        FormInfo formInfo,
        LucrOptions options,
        int pageCount,
        int currentPage,
        Train train,
        CancellationToken cancellationToken = default)
    {
        // The page is appended at the end of pdf, so pages appear in the order these render calls
        // are made.
        PdfPage page = pdf.AddPage();

        // The graphics object is disposed when the block ends, so all drawing for this page must
        // happen inside it.
        using (XGraphics graphics = RenderTemplate(
                   page,
                   template,
                   formInfo,
                   options,
                   pageCount,
                   currentPage,
                   "11_Train"))
        {
            graphics.DrawText(formInfo, "11_Train", "TrainNumber", train.Number);
            graphics.DrawText(formInfo, "11_Train", "TrainType", train.TrainType?.Code);

            // In redact mode these checks are left off entirely, so a redacted page carries no
            // mark that would tell a known train ID number from an unknown one. The value below is
            // still passed, with redact set.
            if (!options.Redact)
            {
                graphics.DrawCheck(formInfo, "11_Train", "IsTrainIdNumberNotApplicable", train.IsTrainIdNumberNotApplicable);
                graphics.DrawCheck(formInfo, "11_Train", "IsTrainIdNumberUnknown", train.IsTrainIdNumberUnknown);
            }

            graphics.DrawText(formInfo, "11_Train", "TrainIdNumber", train.TrainIdNumber, redact: options.Redact);
            // This check and the lead engine number are drawn whatever the redact setting is. Only
            // fields whose value is passed with redact also have their status checks hidden.
            graphics.DrawCheck(formInfo, "11_Train", "IsLeadEngineNumberUnknown", train.IsLeadEngineNumberUnknown);
            graphics.DrawText(formInfo, "11_Train", "LeadEngineNumber", train.LeadEngineNumber);

            if (!options.Redact)
            {
                graphics.DrawCheck(formInfo, "11_Train", "IsSerialNumberUnknown", train.IsSerialNumberUnknown);
            }

            graphics.DrawText(formInfo, "11_Train", "SerialNumber", train.SerialNumber, redact: options.Redact);

            // Each status adds one check whose field name is the prefix plus the code; for
            // example, a code "05" gives "EquipmentStatuses05". A null item gives a null Code, and
            // the name becomes just "EquipmentStatuses". Because foreach is used,
            // EquipmentStatuses itself must not be null.
            foreach (TrainEquipmentStatus status in train.EquipmentStatuses)
            {
                graphics
                    .TryDrawCheck(formInfo, "11_Train", "EquipmentStatuses" + status?.Code, true);
            }

            graphics.DrawCheck(formInfo, "11_Train", "IsMakeUnknown", train.IsMakeUnknown);
            graphics.DrawText(formInfo, "11_Train", "Make", train.Make);
            graphics.DrawCheck(formInfo, "11_Train", "IsTypeUnknown", train.IsTypeUnknown);
            graphics.DrawText(formInfo, "11_Train", "Type", train.Type);
            graphics.DrawCheck(formInfo, "11_Train", "IsNumberOfEnginesUnknown", train.IsNumberOfEnginesUnknown);
            graphics.DrawText(formInfo, "11_Train", "NumberOfEngines", train.NumberOfEngines);
            graphics.DrawCheck(formInfo, "11_Train", "IsNumberOfCarsUnknown", train.IsNumberOfCarsUnknown);
            graphics.DrawText(formInfo, "11_Train", "NumberOfCars", train.NumberOfCars);
            graphics.DrawCheck(formInfo, "11_Train", "IsDataRecorderSpeedPending", train.IsDataRecorderSpeedPending);
            graphics.DrawText(formInfo, "11_Train", "DataRecorderSpeed", train.DataRecorderSpeed);
            graphics.DrawCheck(formInfo, "11_Train", "IsDotCrossingNumberNotApplicable", train.IsDotCrossingNumberNotApplicable);
            graphics.DrawCheck(formInfo, "11_Train", "IsDotCrossingNumberUnknown", train.IsDotCrossingNumberUnknown);
            graphics.DrawText(formInfo, "11_Train", "DotCrossingNumber", train.DotCrossingNumber);
            graphics.DrawText(formInfo, "11_Train", "SetsOfTracks", train.SetsOfTracks);
            graphics.DrawText(formInfo, "11_Train", "TrackSpeedLimit", train.TrackSpeedLimit);
            graphics.DrawText(formInfo, "11_Train", "CrossingType", train.CrossingType?.Code);
            graphics.DrawText(formInfo, "11_Train", "CrossingSurfaceMaterial", train.CrossingSurfaceMaterial?.Code);

            // Same pattern as the equipment statuses: one check per item, named "WarningDevices"
            // plus its code.
            foreach (TrainWarningDevice warningDevice in train.WarningDevices)
            {
                graphics
                    .TryDrawCheck(formInfo, "11_Train", "WarningDevices" + warningDevice?.Code, true);
            }

            foreach (TrainAdvanceWarningDevice advanceWarningDevice in train.AdvanceWarningDevices)
            {
                graphics
                    .TryDrawCheck(formInfo, "11_Train", "AdvanceWarningDevices" + advanceWarningDevice?.Code, true);
            }

            // The prefix here is "ActiveWarningDevices", not the property name
            // ActiveWarningDeviceStatuses. Template field names must follow this prefix.
            foreach (TrainActiveWarningDeviceStatus warningDevice in train.ActiveWarningDeviceStatuses)
            {
                graphics
                    .TryDrawCheck(formInfo, "11_Train", "ActiveWarningDevices" + warningDevice?.Code, true);
            }

            graphics.DrawText(formInfo, "11_Train", "Motion", train.Motion?.Code);
            graphics.DrawText(formInfo, "11_Train", "CollisionType", train.CollisionType?.Code);
            graphics.DrawText(formInfo, "11_Train", "CrossingVehicleInteraction", train.CrossingVehicleInteraction?.Code);
            graphics.DrawCheck(formInfo, "11_Train", "IsStruckCarNumberNotApplicable", train.IsStruckCarNumberNotApplicable);
            graphics.DrawCheck(formInfo, "11_Train", "IsStruckCarNumberUnknown", train.IsStruckCarNumberUnknown);
            graphics.DrawText(formInfo, "11_Train", "StruckCarNumber", train.StruckCarNumber);
            graphics.DrawCheck(formInfo, "11_Train", "IsStruckCarTypeNotApplicable", train.IsStruckCarTypeNotApplicable);
            graphics.DrawCheck(formInfo, "11_Train", "IsStruckCarTypeUnknown", train.IsStruckCarTypeUnknown);
            graphics.DrawText(formInfo, "11_Train", "StruckCarType", train.StruckCarType);
            graphics.DrawCheck(formInfo, "11_Train", "IsStruckCarPositionNotApplicable", train.IsStruckCarPositionNotApplicable);
            graphics.DrawCheck(formInfo, "11_Train", "IsStruckCarPositionUnknown", train.IsStruckCarPositionUnknown);
            graphics.DrawText(formInfo, "11_Train", "StruckCarPosition", train.StruckCarPosition);
            graphics.DrawText(formInfo, "11_Train", "DistanceTraveledAfterImpact", train.DistanceTraveledAfterImpact);
            graphics.DrawCheck(formInfo, "11_Train", "IsDistanceTraveledAfterImpactNotApplicable", train.IsDistanceTraveledAfterImpactNotApplicable);
            // At most one of the two unit checks is set: Feet marks the first and Miles the
            // second. Any other unit value leaves both unchecked.
            graphics.DrawCheck(formInfo, "11_Train", "DistanceTraveledAfterImpactUnitFeet", train.DistanceTraveledAfterImpactUnit == DistanceUnit.Feet);
            graphics.DrawCheck(formInfo, "11_Train", "DistanceTraveledAfterImpactUnitMiles", train.DistanceTraveledAfterImpactUnit == DistanceUnit.Miles);
            graphics.DrawText(formInfo, "11_Train", "EstimatedSpeedBeforeBraking", train.EstimatedSpeedBeforeBraking);
            graphics.DrawText(formInfo, "11_Train", "HazardousMaterialsPlacardStatus", train.HazardousMaterialsPlacardStatus?.Code);

            // The hazardous materials ID shows its status as text in the value field rather than
            // as check marks. Not applicable is tested first, so when both flags are true the
            // field reads "N/A"; with neither flag set, the stored ID is drawn, and it may be
            // null.
            string hazardousMaterialsId =
                train.IsHazardousMaterialsIdNotApplicable ? "N/A" :
                train.IsHazardousMaterialsIdUnknown ? "Unknown" :
                train.HazardousMaterialsId;

            graphics.DrawText(formInfo, "11_Train", "HazardousMaterialsId", hazardousMaterialsId);
            graphics.DrawText(formInfo, "11_Train", "HazardousMaterialClass", train.HazardousMaterialClass?.Code);
            graphics.DrawText(formInfo, "11_Train", "HazardousMaterialRelease", train.HazardousMaterialRelease?.Code);

            if (!options.Redact)
            {
                graphics.DrawCheck(formInfo, "11_Train", "IsOperatorNameUnknown", train.IsOperatorNameUnknown);
            }

            // Names and addresses are drawn left-aligned and vertically centred in their boxes.
            // Other fields use DrawText's default alignment.
            graphics.DrawText(formInfo, "11_Train", "OperatorName", train.OperatorName, redact: options.Redact, textFormat: XStringFormats.CenterLeft);

            if (!options.Redact)
            {
                graphics.DrawCheck(formInfo, "11_Train", "IsOperatorAddressUnknown", train.IsOperatorAddressUnknown);
            }

            graphics.DrawText(formInfo, "11_Train", "OperatorAddressStreet", train.OperatorAddressStreet, redact: options.Redact, textFormat: XStringFormats.CenterLeft);
            graphics.DrawText(formInfo, "11_Train", "OperatorAddressCity", train.OperatorAddressCity, redact: options.Redact, textFormat: XStringFormats.CenterLeft);
            // This call uses positional arguments, so the two nulls fill the parameters that come
            // between the value and the text format. The order must match DrawText's signature.
            // The trailing "XX" is passed only for the state fields, here and for the track owner
            // and engineer.
            graphics.DrawText(formInfo, "11_Train", "OperatorAddressState", train.OperatorAddressState?.Code, null, null, XStringFormats.CenterLeft, options.Redact, "XX");
            graphics.DrawText(formInfo, "11_Train", "OperatorAddressPostalCode", train.OperatorAddressPostalCode, redact: options.Redact, textFormat: XStringFormats.CenterLeft);

            // Track owner fields follow the same rule as the operator: the unknown check appears
            // only when not redacting, and the name and address parts are redacted.
            if (!options.Redact)
            {
                graphics.DrawCheck(formInfo, "11_Train", "IsTrackOwnerNameUnknown", train.IsTrackOwnerNameUnknown);
            }

            graphics.DrawText(formInfo, "11_Train", "TrackOwnerName", train.TrackOwnerName, redact: options.Redact, textFormat: XStringFormats.CenterLeft);

            if (!options.Redact)
            {
                graphics.DrawCheck(formInfo, "11_Train", "IsTrackOwnerAddressUnknown", train.IsTrackOwnerAddressUnknown);
            }

            graphics.DrawText(formInfo, "11_Train", "TrackOwnerAddressStreet", train.TrackOwnerAddressStreet, redact: options.Redact, textFormat: XStringFormats.CenterLeft);
            graphics.DrawText(formInfo, "11_Train", "TrackOwnerAddressCity", train.TrackOwnerAddressCity, redact: options.Redact, textFormat: XStringFormats.CenterLeft);
            graphics.DrawText(formInfo, "11_Train", "TrackOwnerAddressState", train.TrackOwnerAddressState?.Code, null, null, XStringFormats.CenterLeft, options.Redact, "XX");
            graphics.DrawText(formInfo, "11_Train", "TrackOwnerAddressPostalCode", train.TrackOwnerAddressPostalCode, redact: options.Redact, textFormat: XStringFormats.CenterLeft);

            // Engineer is nullable. When it is missing, no engineer field is drawn and only the
            // "TrainHadNoEngineer" check is marked in the else branch.
            Engineer? engineer = train.Engineer;

            if (engineer != null)
            {
                // Each engineer "unknown" check sits inside its own redact test so that it pairs
                // with the redacted value drawn right after it.
                if (!options.Redact)
                {
                    graphics.DrawCheck(formInfo, "11_Train", "IsEngineerNameUnknown", engineer.IsNameUnknown);
                }

                graphics.DrawText(formInfo, "11_Train", "EngineerFirstName", engineer.FirstName, redact: options.Redact, textFormat: XStringFormats.CenterLeft);
                graphics.DrawText(formInfo, "11_Train", "EngineerMiddleName", engineer.MiddleName, redact: options.Redact, textFormat: XStringFormats.CenterLeft);
                graphics.DrawText(formInfo, "11_Train", "EngineerLastName", engineer.LastName, redact: options.Redact, textFormat: XStringFormats.CenterLeft);
                graphics.DrawText(formInfo, "11_Train", "EngineerNameSuffix", engineer.NameSuffix, redact: options.Redact, textFormat: XStringFormats.CenterLeft);

                if (!options.Redact)
                {
                    graphics.DrawCheck(formInfo, "11_Train", "IsEngineerCertificationNumberUnknown", engineer.IsCertificationNumberUnknown);
                }

                graphics.DrawText(formInfo, "11_Train", "EngineerCertificationNumber", engineer.CertificationNumber, redact: options.Redact);
                // Age and its unknown check are drawn even when redacting, while the date of birth
                // below is redacted. A redacted page can therefore still show the engineer's age.
                graphics.DrawCheck(formInfo, "11_Train", "IsEngineerAgeUnknown", engineer.IsAgeUnknown);
                graphics.DrawText(formInfo, "11_Train", "EngineerAge", engineer.Age);

                if (!options.Redact)
                {
                    graphics.DrawCheck(formInfo, "11_Train", "IsEngineerDateOfBirthUnknown", engineer.IsDateOfBirthUnknown);
                }

                graphics.DrawText(formInfo, "11_Train", "EngineerDateOfBirth", engineer.DateOfBirth, redact: options.Redact);
                // Sex, race and ethnicity are drawn as reference codes and are not redacted.
                graphics.DrawText(formInfo, "11_Train", "EngineerSex", engineer.Sex?.Code);
                graphics.DrawText(formInfo, "11_Train", "EngineerRace", engineer.Race?.Code);
                graphics.DrawText(formInfo, "11_Train", "EngineerEthnicity", engineer.Ethnicity?.Code);

                if (!options.Redact)
                {
                    graphics.DrawCheck(formInfo, "11_Train", "IsEngineerAddressUnknown", engineer.IsAddressUnknown);
                }

                graphics.DrawText(formInfo, "11_Train", "EngineerAddressStreet", engineer.AddressStreet, redact: options.Redact, textFormat: XStringFormats.CenterLeft);
                graphics.DrawText(formInfo, "11_Train", "EngineerAddressCity", engineer.AddressCity, redact: options.Redact, textFormat: XStringFormats.CenterLeft);
                graphics.DrawText(formInfo, "11_Train", "EngineerAddressState", engineer.AddressState?.Code, null, null, XStringFormats.CenterLeft, options.Redact, "XX");
                graphics.DrawText(formInfo, "11_Train", "EngineerAddressPostalCode", engineer.AddressPostalCode, redact: options.Redact, textFormat: XStringFormats.CenterLeft);

                if (!options.Redact)
                {
                    graphics.DrawCheck(formInfo, "11_Train", "IsEngineerPhoneNumberUnknown", engineer.IsPhoneNumberUnknown);
                }

                graphics.DrawText(formInfo, "11_Train", "EngineerPhoneNumber", engineer.PhoneNumber, redact: options.Redact, textFormat: XStringFormats.CenterLeft);
                // Response, injury and transport details are drawn unredacted from their reference
                // codes.
                graphics.DrawText(formInfo, "11_Train", "EngineerIncidentResponder", engineer.IncidentResponder?.Code);
                graphics.DrawText(formInfo, "11_Train", "EngineerInjuryStatus", engineer.InjuryStatus?.Code);
                graphics.DrawText(formInfo, "11_Train", "EngineerMedicalTransportationType", engineer.MedicalTransportationType?.Code);
                // The EMS agency and, below, the receiving medical facility are drawn by Name
                // rather than Code. A null reference leaves the field empty through the
                // null-conditional.
                graphics.DrawText(formInfo, "11_Train", "EngineerEmsResponseAgency", engineer.EmsResponseAgency?.Name);

                if (!options.Redact)
                {
                    graphics.DrawCheck(formInfo, "11_Train", "IsEngineerEmsResponseRunNumberUnknown", engineer.IsEmsResponseRunNumberUnknown);
                }

                graphics.DrawText(formInfo, "11_Train", "EngineerEmsResponseRunNumber", engineer.EmsResponseRunNumber, redact: options.Redact);
                graphics.DrawText(formInfo, "11_Train", "EngineerMedicalFacilityReceivingPatient", engineer.MedicalFacilityReceivingPatient?.Name);

                // Both medical identifier status checks are hidden together in redact mode, in the
                // same way as the train ID number checks.
                if (!options.Redact)
                {
                    graphics.DrawCheck(formInfo, "11_Train", "IsEngineerMedicalUniqueIdentifierNotApplicable", engineer.IsMedicalUniqueIdentifierNotApplicable);
                    graphics.DrawCheck(formInfo, "11_Train", "IsEngineerMedicalUniqueIdentifierUnknown", engineer.IsMedicalUniqueIdentifierUnknown);
                }

                graphics.DrawText(formInfo, "11_Train", "EngineerMedicalUniqueIdentifier", engineer.MedicalUniqueIdentifier, redact: options.Redact);
            }
            else
            {
                // This field name is fixed rather than built from data, but it still goes through
                // TryDrawCheck like the list-driven checks.
                graphics
                    .TryDrawCheck(formInfo, "11_Train", "TrainHadNoEngineer", true);
            }
        }

        // No drawing is asynchronous, so a completed task is returned and a caller awaiting it
        // continues immediately.
        return Task.CompletedTask;
    }
}
