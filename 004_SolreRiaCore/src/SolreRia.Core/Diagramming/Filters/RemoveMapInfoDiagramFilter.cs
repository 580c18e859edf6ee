/*
 * Strips map content from a diagram SVG in place. It finds the first svg g element whose ttn-agent
 * attribute is "mapLayer" and removes that element's child g elements, then deletes two link
 * attributes and the mapConfiguration element from its metadata.
 */
using ECrash.Core.Ioc;
using System.Linq;
using System.Xml.Linq;

namespace SolreRia.Core.Diagramming.Filters;

[Singleton]
public class RemoveMapInfoDiagramFilter : DiagramFilterBase
{
    public override void FilterDiagram(System.Xml.Linq.XDocument diagramSvg)
    {
        // find the map layer and metadata
        var mapLayer = diagramSvg.Descendants(SvgNS + "g")
            .FirstOrDefault(x => x.Attribute("ttn-agent")?.Value == "mapLayer");

        // remove map information
        mapLayer?.Elements(SvgNS + "g").Remove();

        // remove link information
        var metadata = mapLayer?.Element(SvgNS + "metadata");
        metadata?.Attribute("sschemeId")?.Remove();
        metadata?.Attribute("sserviceLabel")?.Remove();
        metadata?.Element(EsdNS + "mapConfiguration")?.Remove();
    }
}
