/*
 * Warns when the diagram's SVG still holds map content. That is the case when the first g whose
 * ttn-agent is mapLayer has child groups, or its metadata carries sschemeId, sserviceLabel or an
 * EsdNS mapConfiguration element.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Diagrams
{
    public class DiagramMustNotContainMapData
        : SvgDiagramRuleBase
    {
        public DiagramMustNotContainMapData(IMetadataProvider<Diagram> metadataProvider)
            : base(metadataProvider)
        {
        }

        
        protected override void ValidateCore(Diagram target, XDocument svg, ValidationReport report, IDictionary<string, object> context)
        {
            // Only the first map layer is examined. With no map layer, every null-conditional
            // below yields null or false, so nothing is reported.
            var mapLayer = svg
                .Descendants(SvgNS + "g")
                .FirstOrDefault(x => x.Attribute("ttn-agent")?.Value == "mapLayer");

            var mapLayerMetadata = mapLayer?.Element(SvgNS + "metadata");

            // Load failures produce no record from this rule, because it keeps the base class's
            // empty OnXmlLoadException hook.
            if ((mapLayer?.Elements(SvgNS + "g")?.Any() ?? false)
                || mapLayerMetadata?.Attribute("sschemeId") != null
                || mapLayerMetadata?.Attribute("sserviceLabel") != null
                || mapLayerMetadata?.Element(EsdNS + "mapConfiguration") != null)
            {
                report
                    .AddRecord(ValidationStatus.Warning)
                    .ForRule(this)
                    .AddTarget(target, nameof(Diagram.Data))
                    .Append(MetadataProvider.GetHumanReadableDescription(target) + " contains map data that must be removed before the report can be uploaded.");
            }
        }
    }
}
