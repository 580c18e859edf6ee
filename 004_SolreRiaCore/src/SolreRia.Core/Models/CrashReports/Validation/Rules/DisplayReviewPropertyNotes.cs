/*
 * Turns each review note stored on the report's status into a Notification record in the
 * validation report. It implements IValidationRule directly and uses the global metadata provider.
 * The provider builds a map from node ids to document nodes, and each note is looked up by its
 * NodeId. A note whose node is found is tied to that node's property and prefixed with the node
 * header. A note whose node is not found still appears, with its text only and no target.
 */
using ECrash.Core.Models.Document;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using Humanizer;
using System;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    public class DisplayReviewPropertyNotes : IValidationRule<CrashReport>
    {
        public GlobalMetadataProvider MetadataProvider { get; }

        public DisplayReviewPropertyNotes(GlobalMetadataProvider metadataProvider)
        {
            MetadataProvider = metadataProvider;
        }

        public void Validate(CrashReport target, ValidationReport report, IDictionary<string, object> context)
        {
            // A report with no status has no review notes to show.
            if (target.Status == null)
            {
                return;
            }

            // The map is rebuilt on every call, so it always reflects the report's current node
            // tree.
            var nodeMap = new Dictionary<Guid, IDocumentNode<CrashReport>>();
            MetadataProvider.BuildNodeMap(target, nodeMap);

            foreach (var reviewPropertyNote in target.Status.ReviewPropertyNotes)
            {
                var record = report.AddRecord(ValidationStatus.Notification)
                    .ForRule(this);

                // For a found node the text reads "Header - PropertyDescription: note text", with
                // the header run through Humanizer's Titleize.
                if (nodeMap.TryGetValue(reviewPropertyNote.NodeId, out var node)) {
                    record.AddTarget(node, reviewPropertyNote.PropertyName)
                    .Append(MetadataProvider.GetHeaderDescription(node).Titleize())
                    .Append(" - ").Append(reviewPropertyNote.PropertyDescription).Append(": ");
                }

                // This is appended in both cases, so an unmatched note still shows its text.
                record.Append(reviewPropertyNote.Text);
            }
        }
    }
}
