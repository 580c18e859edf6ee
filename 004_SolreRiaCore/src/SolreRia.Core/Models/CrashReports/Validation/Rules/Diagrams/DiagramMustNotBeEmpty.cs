/*
 * Checks a diagram's already-parsed SVG for at least one populated symbol or base layer and
 * reports an Error if there is none. If the data cannot be loaded as XML, it reports a Fatal
 * record carrying the exception text.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Xml.XPath;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Diagrams
{
    public class DiagramMustNotBeEmpty
        : SvgDiagramRuleBase
    {
        public DiagramMustNotBeEmpty(IMetadataProvider<Diagram> metadataProvider)
            : base(metadataProvider)
        {
        }

        
        protected override void ValidateCore(Diagram target, XDocument svg, ValidationReport report, IDictionary<string, object> context)
        {
            // The svg prefix is bound to the SVG namespace because XPath 1.0 cannot match
            // namespaced elements by an unprefixed name.
            XmlNamespaceManager ns = new XmlNamespaceManager(new NameTable());
            ns.AddNamespace("svg", "http://www.w3.org/2000/svg");
            // This passes only if some g has ttn-agent='layer', a metadata child whose slayer is
            // 'symbols' or 'base', and at least one child g. For example, a base layer with zero
            // child groups still fails.
            if (!svg.XPathSelectElements("//svg:g[@ttn-agent='layer' and (svg:metadata/@slayer='symbols' or svg:metadata/@slayer='base') and count(svg:g) > 0]", ns).Any())
            {
                report
                    .AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(Diagram.Data))
                    .Append(MetadataProvider.GetHumanReadableDescription(target) + " cannot be empty; it must contain at least one symbol.");
            }
        }

        
        /// <summary>
        /// The base class calls this on a fresh parse failure and also when it finds a cached
        /// exception, so this Fatal appears whichever rule parsed the data first.
        /// </summary>
        protected override void OnXmlLoadException(System.Exception exception, Diagram target, ValidationReport report, IDictionary<string, object> context)
        {
            report
                .AddRecord(ValidationStatus.Fatal)
                .ForRule(this)
                .AddTarget(target, nameof(Diagram.Data))
                .AppendLine(MetadataProvider.GetCodeDescription(target) + " does not contain valid SVG data.")
                .Append(exception.ToString());
        }
    }
}
