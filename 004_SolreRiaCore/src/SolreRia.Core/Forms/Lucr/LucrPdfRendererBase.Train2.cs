/*
 * Renders one train's page of the report. It appends a page, draws the page template through
 * RenderTemplate, then fills the fields of the "12_Train2" section: the train number, the
 * conductor's details, and the passengers that fit on this page side by side. When options.Redact
 * is set, personal text fields are drawn as fixed placeholder strings and most "unknown" or "not
 * applicable" checkboxes are left out. All drawing is synchronous, the method returns an already
 * completed task, and the cancellation token is never read.
 */
using ECrash.Pdf;
using SolreRia.Core.Models.CrashReports;
using MigraDoc.DocumentObjectModel;
using MigraDoc.Rendering;
using Newtonsoft.Json;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using System.Threading;
using System.Threading.Tasks;

namespace SolreRia.Core.Forms.Lucr;

public abstract partial class LucrPdfRendererBase : DocumentPdfRendererBase<LucrOptions>
{
	/// <summary>
	/// Draws one page for a single train. pageCount and currentPage are passed on to
	/// RenderTemplate. It is virtual so that a derived renderer can replace this page's layout.
	/// </summary>
	protected virtual Task RenderTrain2PageAsync(
		PdfDocument pdf,
		XPdfForm template,
		FormInfo formInfo,
		LucrOptions options,
		int pageCount,
		int currentPage,
		Train train,
		CancellationToken cancellationToken = default)
	{
		// AddPage appends to the end of the document, so pages come out in the order this and the
		// other page methods are called.
		var page = pdf.AddPage();
		// The using declaration keeps the graphics object open for every draw below and disposes
		// it when the method returns. No field may be drawn on this page after that point.
		using var xgfx = RenderTemplate(page, template, formInfo, options, pageCount, currentPage, "12_Train2");

		// Calls that pass only redactedText leave the other DrawText parameters at their defaults,
		// including whether to redact. The calls further down that pass options.Redact set it
		// explicitly.
		xgfx.DrawText(formInfo, "12_Train2", "TrainNumber", train.Number, redactedText: "XXXXX");

		// With no conductor, the only mark is the "no conductor" checkbox and every conductor
		// field stays blank. The passenger loop below still runs.
		if (train.Conductor is null)
		{
			xgfx.TryDrawCheck(formInfo, "12_Train2", "TrainHadNoConductor", true);
		}
		else
		{
			// Under redaction the unknown flags for name, date of birth, address, phone, run
			// number and medical identifier are not drawn. The age-unknown flag is always drawn.
			if (!options.Redact)
				xgfx.DrawCheck(formInfo, "12_Train2", "IsConductorNameUnknown", train.Conductor.IsNameUnknown);

			// Name and address fields pass CenterLeft alignment with the redact flag and
			// placeholder. The two nulls leave the middle parameters unset.
			xgfx.DrawText(formInfo, "12_Train2", "ConductorFirstName", train.Conductor.FirstName, null, null, XStringFormats.CenterLeft, options.Redact, "XXXXX");
			xgfx.DrawText(formInfo, "12_Train2", "ConductorMiddleName", train.Conductor.MiddleName, null, null, XStringFormats.CenterLeft, options.Redact, "XXXXX");
			xgfx.DrawText(formInfo, "12_Train2", "ConductorLastName", train.Conductor.LastName, null, null, XStringFormats.CenterLeft, options.Redact, "XXXXX");
			xgfx.DrawText(formInfo, "12_Train2", "ConductorNameSuffix", train.Conductor.NameSuffix, null, null, XStringFormats.CenterLeft, options.Redact, "XXXXX");

			xgfx.DrawCheck(formInfo, "12_Train2", "IsConductorAgeUnknown", train.Conductor.IsAgeUnknown);
			// Age passes only the placeholder, unlike date of birth below, which passes
			// options.Redact explicitly with no alignment.
			xgfx.DrawText(formInfo, "12_Train2", "ConductorAge", train.Conductor.Age, redactedText: "XXXXX");

			if (!options.Redact)
				xgfx.DrawCheck(formInfo, "12_Train2", "IsConductorDateOfBirthUnknown", train.Conductor.IsDateOfBirthUnknown);

			xgfx.DrawText(formInfo, "12_Train2", "ConductorDateOfBirth", train.Conductor.DateOfBirth, null, null, null, options.Redact, "XXXXX");

			// The ?. operator turns a missing lookup value into null, so DrawText receives null
			// instead of throwing. The same holds for every ?.Code and ?.Name below.
			xgfx.DrawText(formInfo, "12_Train2", "ConductorSex", train.Conductor.Sex?.Code, redactedText: "XXXXX");
			xgfx.DrawText(formInfo, "12_Train2", "ConductorRace", train.Conductor.Race?.Code, redactedText: "XXXXX");
			xgfx.DrawText(formInfo, "12_Train2", "ConductorEthnicity", train.Conductor.Ethnicity?.Code, redactedText: "XXXXX");

			if (!options.Redact)
				xgfx.DrawCheck(formInfo, "12_Train2", "IsConductorAddressUnknown", train.Conductor.IsAddressUnknown);

			xgfx.DrawText(formInfo, "12_Train2", "ConductorAddressStreet", train.Conductor.AddressStreet, null, null, XStringFormats.CenterLeft, options.Redact, "XXXXX");
			xgfx.DrawText(formInfo, "12_Train2", "ConductorAddressCity", train.Conductor.AddressCity, null, null, XStringFormats.CenterLeft, options.Redact, "XXXXX");
			// State uses the two-character placeholder "XX". Every other field uses "XXXXX".
			xgfx.DrawText(formInfo, "12_Train2", "ConductorAddressState", train.Conductor.AddressState?.Code, null, null, XStringFormats.CenterLeft, options.Redact, "XX");
			xgfx.DrawText(formInfo, "12_Train2", "ConductorAddressPostalCode", train.Conductor.AddressPostalCode, null, null, XStringFormats.CenterLeft, options.Redact, "XXXXX");

			if (!options.Redact)
				xgfx.DrawCheck(formInfo, "12_Train2", "IsConductorPhoneNumberUnknown", train.Conductor.IsPhoneNumberUnknown);

			xgfx.DrawText(formInfo, "12_Train2", "ConductorPhoneNumber", train.Conductor.PhoneNumber, null, null, XStringFormats.CenterLeft, options.Redact, "XXXXX");

			xgfx.DrawText(formInfo, "12_Train2", "ConductorIncidentResponder", train.Conductor.IncidentResponder?.Code, redactedText: "XXXXX");
			xgfx.DrawText(formInfo, "12_Train2", "ConductorInjuryStatus", train.Conductor.InjuryStatus?.Code, redactedText: "XXXXX");
			xgfx.DrawText(formInfo, "12_Train2", "ConductorMedicalTransportationType", train.Conductor.MedicalTransportationType?.Code, redactedText: "XXXXX");
			// Agency and receiving facility print the lookup's Name, while the other lookups print
			// its Code.
			xgfx.DrawText(formInfo, "12_Train2", "ConductorEmsResponseAgency", train.Conductor.EmsResponseAgency?.Name, redactedText: "XXXXX");

			if (!options.Redact)
				xgfx.DrawCheck(formInfo, "12_Train2", "IsConductorEmsResponseRunNumberUnknown", train.Conductor.IsEmsResponseRunNumberUnknown);

			xgfx.DrawText(formInfo, "12_Train2", "ConductorEmsResponseRunNumber", train.Conductor.EmsResponseRunNumber, null, null, null, options.Redact, "XXXXX");
			xgfx.DrawText(formInfo, "12_Train2", "ConductorMedicalFacilityReceivingPatient", train.Conductor.MedicalFacilityReceivingPatient?.Name, redactedText: "XXXXX");

			// Both medical-identifier flags are skipped together under redaction. When not
			// redacting, each is drawn from its own property, so both boxes can appear checked.
			if (!options.Redact)
			{
				xgfx.DrawCheck(formInfo, "12_Train2", "IsConductorMedicalUniqueIdentifierNotApplicable", train.Conductor.IsMedicalUniqueIdentifierNotApplicable);
				xgfx.DrawCheck(formInfo, "12_Train2", "IsConductorMedicalUniqueIdentifierUnknown", train.Conductor.IsMedicalUniqueIdentifierUnknown);
			}

			xgfx.DrawText(formInfo, "12_Train2", "ConductorMedicalUniqueIdentifier", train.Conductor.MedicalUniqueIdentifier, null, null, null, options.Redact, "XXXXX");
		}

		// Stops at whichever is smaller, the per-page constant or the passenger count. For
		// example, a limit of 2 with 5 passengers draws indexes 0 and 1 only, and passengers 2 to
		// 4 get no fields from this method. An empty list draws no passenger fields.
		for (int i = 0; i < Train2PagePassengerCount && i < train.Passengers.Count; i++)
		{
			var passenger = train.Passengers[i];
			// Each passenger column reuses the same template field names, shifted right by 3
			// inches per index. Index 0 sits at the field's own position, index 1 at +3 in and
			// index 2 at +6 in. The template's columns must therefore be exactly 3 inches apart.
			var xOffset = XUnit.FromInch(i * 3);

			// Every passenger call passes xOffset by name. A call that leaves it out would draw on
			// the first column for every passenger.
			xgfx.DrawText(formInfo, "12_Train2", "PassengerNumber", passenger.Number, redactedText: "XXXXX", offset: xOffset);

			// Passenger checkboxes follow the conductor's redaction pattern: the same flags are
			// hidden, and age-unknown is always drawn.
			if (!options.Redact)
				xgfx.DrawCheck(formInfo, "12_Train2", "IsPassengerNameUnknown", passenger.IsNameUnknown, offset: xOffset);

			xgfx.DrawText(formInfo, "12_Train2", "PassengerFirstName", passenger.FirstName, null, null, XStringFormats.CenterLeft, options.Redact, "XXXXX", offset: xOffset);
			xgfx.DrawText(formInfo, "12_Train2", "PassengerMiddleName", passenger.MiddleName, null, null, XStringFormats.CenterLeft, options.Redact, "XXXXX", offset: xOffset);
			xgfx.DrawText(formInfo, "12_Train2", "PassengerLastName", passenger.LastName, null, null, XStringFormats.CenterLeft, options.Redact, "XXXXX", offset: xOffset);
			xgfx.DrawText(formInfo, "12_Train2", "PassengerNameSuffix", passenger.NameSuffix, null, null, XStringFormats.CenterLeft, options.Redact, "XXXXX", offset: xOffset);

			xgfx.DrawCheck(formInfo, "12_Train2", "IsPassengerAgeUnknown", passenger.IsAgeUnknown, offset: xOffset);
			xgfx.DrawText(formInfo, "12_Train2", "PassengerAge", passenger.Age, redactedText: "XXXXX", offset: xOffset);

			if (!options.Redact)
				xgfx.DrawCheck(formInfo, "12_Train2", "IsPassengerDateOfBirthUnknown", passenger.IsDateOfBirthUnknown, offset: xOffset);

			xgfx.DrawText(formInfo, "12_Train2", "PassengerDateOfBirth", passenger.DateOfBirth, null, null, null, options.Redact, "XXXXX", offset: xOffset);

			xgfx.DrawText(formInfo, "12_Train2", "PassengerSex", passenger.Sex?.Code, redactedText: "XXXXX", offset: xOffset);
			xgfx.DrawText(formInfo, "12_Train2", "PassengerRace", passenger.Race?.Code, redactedText: "XXXXX", offset: xOffset);
			xgfx.DrawText(formInfo, "12_Train2", "PassengerEthnicity", passenger.Ethnicity?.Code, redactedText: "XXXXX", offset: xOffset);

			if (!options.Redact)
				xgfx.DrawCheck(formInfo, "12_Train2", "IsPassengerAddressUnknown", passenger.IsAddressUnknown, offset: xOffset);

			xgfx.DrawText(formInfo, "12_Train2", "PassengerAddressStreet", passenger.AddressStreet, null, null, XStringFormats.CenterLeft, options.Redact, "XXXXX", offset: xOffset);
			xgfx.DrawText(formInfo, "12_Train2", "PassengerAddressCity", passenger.AddressCity, null, null, XStringFormats.CenterLeft, options.Redact, "XXXXX", offset: xOffset);
			// Same two-character state placeholder as the conductor's state field.
			xgfx.DrawText(formInfo, "12_Train2", "PassengerAddressState", passenger.AddressState?.Code, null, null, XStringFormats.CenterLeft, options.Redact, "XX", offset: xOffset);
			xgfx.DrawText(formInfo, "12_Train2", "PassengerAddressPostalCode", passenger.AddressPostalCode, null, null, XStringFormats.CenterLeft, options.Redact, "XXXXX", offset: xOffset);

			if (!options.Redact)
				xgfx.DrawCheck(formInfo, "12_Train2", "IsPassengerPhoneNumberUnknown", passenger.IsPhoneNumberUnknown, offset: xOffset);

			xgfx.DrawText(formInfo, "12_Train2", "PassengerPhoneNumber", passenger.PhoneNumber, null, null, XStringFormats.CenterLeft, options.Redact, "XXXXX", offset: xOffset);

			xgfx.DrawText(formInfo, "12_Train2", "PassengerIncidentResponder", passenger.IncidentResponder?.Code, redactedText: "XXXXX", offset: xOffset);
			xgfx.DrawText(formInfo, "12_Train2", "PassengerInjuryStatus", passenger.InjuryStatus?.Code, redactedText: "XXXXX", offset: xOffset);
			xgfx.DrawText(formInfo, "12_Train2", "PassengerMedicalTransportationType", passenger.MedicalTransportationType?.Code, redactedText: "XXXXX", offset: xOffset);
			xgfx.DrawText(formInfo, "12_Train2", "PassengerEmsResponseAgency", passenger.EmsResponseAgency?.Name, redactedText: "XXXXX", offset: xOffset);

			if (!options.Redact)
				xgfx.DrawCheck(formInfo, "12_Train2", "IsPassengerEmsResponseRunNumberUnknown", passenger.IsEmsResponseRunNumberUnknown, offset: xOffset);

			xgfx.DrawText(formInfo, "12_Train2", "PassengerEmsResponseRunNumber", passenger.EmsResponseRunNumber, null, null, null, options.Redact, "XXXXX", offset: xOffset);
			xgfx.DrawText(formInfo, "12_Train2", "PassengerMedicalFacilityReceivingPatient", passenger.MedicalFacilityReceivingPatient?.Name, redactedText: "XXXXX", offset: xOffset);

			// Both passenger medical-identifier flags are omitted together under redaction, as for
			// the conductor.
			if (!options.Redact)
			{
				xgfx.DrawCheck(formInfo, "12_Train2", "IsPassengerMedicalUniqueIdentifierNotApplicable", passenger.IsMedicalUniqueIdentifierNotApplicable, offset: xOffset);
				xgfx.DrawCheck(formInfo, "12_Train2", "IsPassengerMedicalUniqueIdentifierUnknown", passenger.IsMedicalUniqueIdentifierUnknown, offset: xOffset);
			}

			xgfx.DrawText(formInfo, "12_Train2", "PassengerMedicalUniqueIdentifier", passenger.MedicalUniqueIdentifier, null, null, null, options.Redact, "XXXXX", offset: xOffset);
		}

		// No work is awaited, so the finished task is returned directly. Callers still await it
		// like any other page renderer.
		return Task.CompletedTask;
	}
}
