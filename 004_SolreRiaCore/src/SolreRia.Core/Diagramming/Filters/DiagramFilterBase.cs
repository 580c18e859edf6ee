/*
 * Abstract base for filters that edit an SVG diagram document in place, sharing the two XML
 * namespace constants.
 */
using System.Xml.Linq;

namespace SolreRia.Core.Diagramming.Filters;

public abstract class DiagramFilterBase : IDiagramFilter
{
    protected static readonly XNamespace SvgNS = "http://www.w3.org/2000/svg";
    protected static readonly XNamespace EsdNS = "http://www.easystreetdraw.com/teton";

    public abstract void FilterDiagram(XDocument diagramSvg);
}
