/*
 * Parses a diagram's SVG bytes once for all rules derived from this class. The parsed XDocument,
 * or the load exception, is cached in the shared validation context under AttachmentId plus
 * "_SVG". Each rule then sends null data, a cached failure or a parsed document to the matching
 * hook or to the typed ValidateCore overload.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Diagrams
{
    public abstract class SvgDiagramRuleBase
        : ValidationRuleBase<Diagram>
    {
        protected SvgDiagramRuleBase(IMetadataProvider<Diagram> metadataProvider)
            : base(metadataProvider)
        {
        }

        
        protected override void ValidateCore(Diagram target, ValidationReport report, IDictionary<string, object> context)
        {
            // Null data stops validation here, and the default hook records nothing.
            if (target.Data == null)
            {
                OnDataUnavailable(target, report, context);
                return;
            }

            var key = target.AttachmentId + "_SVG";
            object value;
            // A cached exception is replayed to this rule's own hook without reparsing, so each
            // subclass decides how to report bad data.
            if (context.TryGetValue(key, out value) && value is Exception e)
            {
                OnXmlLoadException(e, target, report, context);
                return;
            }

            // Every rule receives the same cached XDocument instance, so any change one rule makes
            // to it is seen by later rules.
            var svg = value as XDocument ?? LoadSvgOrNull(target, report, context);
            if (svg == null)
                return;

            ValidateCore(target, svg, report, context);
        }

        protected abstract void ValidateCore(Diagram target, XDocument svg, ValidationReport report, IDictionary<string, object> context);

        private XDocument LoadSvgOrNull(Diagram diagram, ValidationReport report, IDictionary<string, object> context)
        {
            // This key must match the one built in ValidateCore. Diagrams with equal AttachmentId
            // values share one cache entry.
            var key = diagram.AttachmentId + "_SVG";

            try
            {
                using (var ms = new MemoryStream(diagram.Data))
                {
                    var result = XDocument.Load(ms);
                    context[key] = result;
                    return result;
                }
            }
            catch (Exception ex)
            {
                // Any exception type is caught. The hook runs before the exception is cached, so
                // later rules see it through the replay path.
                OnXmlLoadException(ex, diagram, report, context);
                context[key] = ex;
                return null;
            }
        }

        protected virtual void OnDataUnavailable(Diagram target, ValidationReport report, IDictionary<string, object> context)
        {
        }

        protected virtual void OnXmlLoadException(Exception exception, Diagram target, ValidationReport report, IDictionary<string, object> context)
        {
        }

        /// <summary>
        /// Shared namespace objects that subclasses combine with local names to build element
        /// names.
        /// </summary>
        protected static readonly XNamespace SvgNS = XNamespace.Get("http://www.w3.org/2000/svg");
        protected static readonly XNamespace EsdNS = XNamespace.Get("http://www.easystreetdraw.com/teton");
    }
}
