/*
 * Turns crash report data into a PDF by drawing pages of an embedded template PDF. It produces
 * either plain copies of the template or a filled report. CanRender picks this renderer when the
 * form version matches its revision or when the revision's configuration accepts the report. For a
 * filled report, RenderFilledAsync starts the diagram and photo conversions, loads the PDF
 * attachments and lays out the narrative. It then works out the total page count and renders every
 * section in a fixed order, passing each page its number and that total, and applies the watermark
 * last.
 */
using ECrash.Core;
using ECrash.Pdf;
using SolreRia.Core.Diagramming;
using SolreRia.Core.Models.CrashReports;
using MigraDoc.Rendering;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

using System.IO;

namespace SolreRia.Core.Forms.Lucr;

public abstract partial class LucrPdfRendererBase :
	DocumentPdfRendererBase<LucrOptions>
{
	protected LucrPdfRendererBase(
		IDiagramConverter diagramConverter,
		IPdfImageConverter imageConverter,
		IFormInfoProvider<LucrOptions> formInfoProvider,
		ILucrConfiguration lucrConfiguration,
		string revision)
		: base(imageConverter, formInfoProvider)
	{
		DiagramConverter = diagramConverter;
		LucrConfiguration = lucrConfiguration;
		Revision = revision;
	}

	protected IDiagramConverter DiagramConverter { get; }
	protected ILucrConfiguration LucrConfiguration { get; }
	/// <summary>
	/// Compared directly with the requested form version, and also used as the key into the
	/// configured revisions.
	/// </summary>
	protected string Revision { get; }

	/// <summary>
	/// These per-page capacities feed both the total page count and the GetSlices calls in
	/// RenderFilledAsync, so the two stay in agreement only while both read the same property.
	/// </summary>
	protected virtual int PassengerPageItemCount => 3;
	/// <summary>
	/// The summary back page holds the first witnesses and property-damage items, so overflow pages
	/// begin after these counts, both when counting pages and when slicing.
	/// </summary>
	protected virtual int SummaryBackPageWitnessCount => 2;
	protected virtual int SummaryBackPageNonVehicularPropertyDamageCount => 3;

	protected virtual int NonVehicularPropertyDamagePageItemCount => 8;

	/// <summary>
	/// Each train's Train2 page holds its first passengers; only the passengers beyond this count
	/// go to train passenger pages.
	/// </summary>
	protected virtual int Train2PagePassengerCount => 2;
	protected virtual int TrainPassengerPageItemCount => 3;
	protected virtual int WitnessPageItemCount => 12;
	protected virtual int PhotoPageItemCount => 8;

	protected virtual string AppendedNarrativeDisclaimerText =>
		"================================================================\r\n" +
		"================================================================\r\n" +
		"Disclaimer: All information below this line is auto-generated from report data.\r\n" +
		"================================================================\r\n" +
		"================================================================";

	/// <summary>
	/// Two-digit month, day and four-digit year, then 24-hour time with no separator between hours
	/// and minutes.
	/// </summary>
	protected virtual string DateTimeFormat =>
		"MM/dd/yyyy HHmm";

	public override bool CanRender(LucrOptions options)
	{
		// An exact form version match wins before the configuration is consulted.
		if (options.FormVersion == Revision)
		{
			return true;
		}

		if (LucrConfiguration.Revisions.TryGetValue(Revision, out LucrRevisionConfiguration? revisionConfiguration))
		{
			if (options.CrashReport == null)
			{
				// With no report to take a date or version from, the largest possible DateTime and
				// a Version with int.MaxValue in all four parts are passed to Matches instead.
				var date = DateTime.MaxValue;
				var version = new Version(int.MaxValue, int.MaxValue, int.MaxValue, int.MaxValue);
				return revisionConfiguration.Matches(date, version);
			}
			else
			{
				return revisionConfiguration.Matches(options.CrashReport);
			}
		}

		// Reached when the version differs and no configuration entry exists for this revision.
		return false;
	}

	/// <summary>
	/// The resource is looked up through the runtime type, not through LucrPdfRendererBase itself.
	/// </summary>
	protected override Stream GetTemplateStream() =>
		GetType().GetEmbeddedResourceStream("Template.pdf");

	public override Task RenderAsync(
		PdfDocument pdf,
		LucrOptions options,
		CancellationToken cancellationToken = default)
	{
		if (options.CrashReport != null)
		{
			return RenderFilledAsync(pdf, options, cancellationToken);
		}
		else
		{
			return RenderBlankAsync(pdf, options, cancellationToken);
		}
	}

	protected virtual async Task RenderBlankAsync(
		PdfDocument pdf,
		LucrOptions options,
		CancellationToken cancellationToken)
	{
		// Each template page is drawn once, at its own point size.
		using var template = await GetTemplateAsync();
		for (int i = 0; i < template.PageCount; i++)
		{
			template.PageIndex = i;
			var page = pdf.AddPage();
			page.Width = XUnit.FromPoint(template.PointWidth);
			page.Height = XUnit.FromPoint(template.PointHeight);
			using var g = XGraphics.FromPdfPage(page);
			g.DrawImage(template, 0, 0, page.Width, page.Height);
		}
	}

	protected virtual async Task RenderFilledAsync(
		PdfDocument pdf,
		LucrOptions options,
		CancellationToken cancellationToken)
	{
		var template = await GetTemplateAsync();
		var crashReport = options.CrashReport;
		var formInfo = await FormInfoProvider.GetFormInfoAsync(options, cancellationToken);

		// Photos are chosen by file extension, compared case-insensitively against
		// Attachment.PhotoExtensions; PDF attachments are taken from the report's Attachments
		// list.
		var photos = crashReport
			.EnumerateAttachments(x =>
				Attachment.PhotoExtensions.Contains(x.Filename.Extension, StringComparer.InvariantCultureIgnoreCase))
			.Cast<Attachment>()
			.ToList();

		var pdfAttachments = crashReport.Attachments
			.Where(x => x.Filename.Extension.Equals(".pdf", StringComparison.InvariantCultureIgnoreCase))
			.ToList();

		// Conversions start here but are awaited only when the diagram pages are drawn, so they
		// run while the earlier pages render. Each image is sized from the template's diagram
		// rectangle, with 300 passed as the resolution.
		var diagramTasks = new Dictionary<Diagram, Task<byte[]>>();
		var diagramItemRect = formInfo.GetRectangleForComponent("15_Diagram", "Diagram");
		foreach (var diagram in options.CrashReport.Diagrams)
		{
			var task = DiagramConverter.ConvertDiagramToImage(
				diagram,
				PointsToPixels(diagramItemRect.Width, 300),
				PointsToPixels(diagramItemRect.Height, 300),
				cancellationToken);
			diagramTasks[diagram] = task;
		}

		// Every photo is resized to the first photo slot's rectangle. When photos are excluded,
		// the dictionary stays empty and no photo pages are counted.
		var photoTasks = new Dictionary<Attachment, Task<byte[]>>();
		if (options.IncludePhotos)
		{
			var photoItemRect = formInfo.GetRectangleForComponent("17_Photos", "Photo1");
			foreach (var photo in photos)
			{
				var task = ImageConverter.ResizeImageAsync(
					photo.Data,
					PointsToPixels(photoItemRect.Width, 300),
					PointsToPixels(photoItemRect.Height, 300),
					cancellationToken);
				photoTasks[photo] = task;
			}
		}

		// Attachments must be loaded before the page total, because their page count is part of
		// it.
		using var attachmentLoader = new AttachmentLoader();
		if (options.IncludeAttachments)
		{
			foreach (var attachment in pdfAttachments)
			{
				await attachmentLoader.AddAsync(attachment, cancellationToken);
			}
		}

		// The narrative is laid out now for the same reason: its formatted page count enters the
		// total.
		var narrativeRenderer = PrepareNarrativeRenderer(formInfo, options);

		// pageCount must equal the number of ++currentPage calls below, or the page numbers will
		// disagree with the total. Example: two vehicles, both with drivers, and nothing else
		// gives 2 + 3*2 + 2*2 = 12. The witness and property-damage terms subtract the summary
		// back page capacity, so they can go negative when that page holds every item.
		int currentPage = 0;
		int pageCount =
			2 + // summary front and back
			3 * crashReport.Vehicles.Count + // description, circumstance, commercial pages for each vehicle
			2 * crashReport.Vehicles.Count(x => x.Driver != null) + // driver, medical pages for each present driver
			ComputePageRepetitionCount(crashReport.Vehicles.Sum(x => x.Passengers.Count), PassengerPageItemCount) + // passenger pages
			crashReport.NonMotorists.Count + // pedestrian and bicyclist pages
			ComputePageRepetitionCount(crashReport.DamagedNonVehicularProperty.Count - SummaryBackPageNonVehicularPropertyDamageCount, NonVehicularPropertyDamagePageItemCount) + // nonvehicular property damage pages
			2 * crashReport.Trains.Count + // train, train2 page for each train
			ComputePageRepetitionCount(crashReport.Trains.Sum(x => Math.Max(0, x.Passengers.Count - Train2PagePassengerCount)), TrainPassengerPageItemCount) + // train passenger pages
			(!options.Redact ? ComputePageRepetitionCount(crashReport.Witnesses.Count - SummaryBackPageWitnessCount, WitnessPageItemCount) : 0) + // witness pages (redacted versions exclude this section)
			crashReport.Diagrams.Count + // diagram pages
			narrativeRenderer.FormattedDocument.PageCount + // narrative pages
			(options.IncludePhotos ? ComputePageRepetitionCount(photos.Count, PhotoPageItemCount) : 0) + // photo pages
			attachmentLoader.PageCount; // attachments

		// Pre-incrementing makes the first page number 1.
		await RenderSummaryFrontPageAsync(pdf, template, formInfo, options, pageCount, ++currentPage, crashReport, cancellationToken);
		await RenderSummaryBackPageAsync(pdf, template, formInfo, options, pageCount, ++currentPage, crashReport, cancellationToken);
		foreach (var vehicle in crashReport.Vehicles)
		{
			await RenderVehicleDescriptionPageAsync(pdf, template, formInfo, options, pageCount, ++currentPage, vehicle, cancellationToken);
			await RenderVehicleCircumstancesPageAsync(pdf, template, formInfo, options, pageCount, ++currentPage, vehicle, cancellationToken);
			await RenderVehicleCommercialPageAsync(pdf, template, formInfo, options, pageCount, ++currentPage, vehicle, cancellationToken);

			if (vehicle.Driver != null)
			{
				await RenderVehicleDriverPageAsync(pdf, template, formInfo, options, pageCount, ++currentPage, vehicle.Driver, cancellationToken);
				await RenderVehicleMedicalPageAsync(pdf, template, formInfo, options, pageCount, ++currentPage, vehicle.Driver, cancellationToken);
			}
		}

		// Passengers from all vehicles are flattened in vehicle order; each passenger page also
		// receives the overall total.
		int passengerCount = crashReport.Vehicles.Sum(x => x.Passengers.Count);
		var passengers = crashReport.Vehicles
			.SelectMany(x => x.Passengers)
			.ToList();
		var passengerSlices = GetSlices(passengers, 0, PassengerPageItemCount);
		foreach (var passengerSlice in passengerSlices)
		{
			await RenderPassengerPageAsync(pdf, template, formInfo, options, pageCount, ++currentPage, passengerCount, passengerSlice, cancellationToken);
		}

		foreach (var nonMotorist in crashReport.NonMotorists)
		{
			await RenderNonMotoristPageAsync(pdf, template, formInfo, options, pageCount, ++currentPage, nonMotorist, cancellationToken);
		}

		// The offset skips the items already on the summary back page, matching the subtraction in
		// the page count.
		var damageSlices = GetSlices(crashReport.DamagedNonVehicularProperty, SummaryBackPageNonVehicularPropertyDamageCount, NonVehicularPropertyDamagePageItemCount);
		foreach (var damageSlice in damageSlices)
		{
			await RenderNonVehicularPropertyDamagePageAsync(pdf, template, formInfo, options, pageCount, ++currentPage, damageSlice, cancellationToken);
		}

		foreach (var train in crashReport.Trains)
		{
			await RenderTrainPageAsync(pdf, template, formInfo, options, pageCount, ++currentPage, train, cancellationToken);
			await RenderTrain2PageAsync(pdf, template, formInfo, options, pageCount, ++currentPage, train, cancellationToken);
		}

		// Per-train overflow matches the Math.Max term in the total. Trains with 5 and 1
		// passengers give 3 + 0 = 3 overflow passengers.
		var overflowTrainPassengers = crashReport.Trains
			.SelectMany(x => x.Passengers.Skip(Train2PagePassengerCount))
			.ToList();
		var trainPassengerSlices = GetSlices(overflowTrainPassengers, 0, TrainPassengerPageItemCount);
		foreach (var trainPassengerSlice in trainPassengerSlices)
		{
			await RenderTrainPassengerPageAsync(pdf, template, formInfo, options, pageCount, ++currentPage, overflowTrainPassengers.Count, trainPassengerSlice, cancellationToken);
		}

		// Redacted output leaves out the witness overflow pages, as the zero term in the total
		// does.
		if (!options.Redact)
		{
			var witnessSlices = GetSlices(crashReport.Witnesses, SummaryBackPageWitnessCount, WitnessPageItemCount);
			foreach (var witnessSlice in witnessSlices)
			{
				await RenderWitnessPageAsync(pdf, template, formInfo, options, pageCount, ++currentPage, crashReport.Witnesses.Count, witnessSlice, cancellationToken);
			}
		}

		foreach (var diagram in crashReport.Diagrams)
		{
			// A failed diagram conversion surfaces here, when its task is awaited.
			var diagramBytes = await diagramTasks[diagram];
			await RenderDiagramPageAsync(pdf, template, formInfo, options, pageCount, ++currentPage, diagram, diagramBytes, cancellationToken);
		}

		// Each page of the formatted narrative becomes one output page.
		for (int narrativePage = 0; narrativePage < narrativeRenderer.FormattedDocument.PageCount; narrativePage++)
		{
			await RenderNarrativePageAsync(pdf, template, formInfo, options, pageCount, ++currentPage, narrativeRenderer, narrativePage, cancellationToken);
		}

		if (options.IncludePhotos)
		{
			foreach (var photoSlice in GetSlices(photos, 0, PhotoPageItemCount))
			{
				await RenderPhotosPageAsync(pdf, template, formInfo, options, pageCount, ++currentPage, photoSlice, photoTasks, cancellationToken);
			}
		}

		if (options.IncludeAttachments)
		{
			foreach (var attachment in pdfAttachments)
			{
				var attachmentPdf = attachmentLoader.GetPdf(attachment);
				for (int i = 0; i < attachmentPdf.PageCount; i++)
				{
					// Setting PageIndex selects which page of the attachment the next draw uses.
					attachmentPdf.PageIndex = i;
					await RenderAttachmentPageAsync(pdf, template, formInfo, options, pageCount, ++currentPage, attachment, attachmentPdf, cancellationToken);
				}
			}
		}

		// Applied after all pages exist.
		await ApplyWatermarkAsync(pdf, options);
	}

	protected virtual Task RenderAttachmentPageAsync(
		PdfDocument pdf,
		XPdfForm template,
		FormInfo formInfo,
		LucrOptions options,
		int pageCount,
		int currentPage,
		Attachment attachment,
		XPdfForm attachmentPdf,
		CancellationToken cancellationToken = default)
	{
		var page = pdf.AddPage();

		using var g = RenderTemplate(page, template, formInfo, options, pageCount, currentPage, "18_Attachment");

		// Attachment numbers are shown one-based.
		g.DrawText(formInfo, "18_Attachment", "AttachmentNumber", attachment.Index + 1);

		var attachmentRect = formInfo.GetRectangleForComponent("18_Attachment", "Attachment");
		var actualAspect = attachmentPdf.PointWidth / attachmentPdf.PointHeight;
		var targetAspect = attachmentRect.Width / attachmentRect.Height;
		// The attached page is scaled to fit inside the rectangle with its aspect ratio kept, then
		// centred. Example: a 612x792 page in a 500x500 rectangle has aspect 0.77 < 1, so its
		// height becomes 500, its width 612*500/792 ≈ 386.4, and it is shifted right by about
		// 56.8.
		if (actualAspect < targetAspect)
		{
			var newWidth = attachmentPdf.PointWidth * attachmentRect.Height / attachmentPdf.PointHeight;
			var newHeight = attachmentRect.Height;
			var newX = attachmentRect.X + (attachmentRect.Width - newWidth) / 2;
			var newY = attachmentRect.Y + (attachmentRect.Height - newHeight) / 2;
			attachmentRect = new XRect(newX, newY, newWidth, newHeight);
		}
		else
		{
			// The page is wider than the rectangle, so the width fills the rectangle and the
			// scaled height is centred vertically.
			var newWidth = attachmentRect.Width;
			var newHeight = attachmentPdf.PointHeight * attachmentRect.Width / attachmentPdf.PointWidth;
			var newX = attachmentRect.X + (attachmentRect.Width - newWidth) / 2;
			var newY = attachmentRect.Y + (attachmentRect.Height - newHeight) / 2;
			attachmentRect = new XRect(newX, newY, newWidth, newHeight);
		}

		g.DrawImage(attachmentPdf, attachmentRect);

		// All drawing is synchronous, so an already completed task is returned.
		return Task.CompletedTask;
	}
}
