using System.Xml.Linq;

namespace SolreRia.Core.Diagramming;

/// <summary>
/// Changes a diagram's SVG in place (e.g. removes what must not be shown).
/// </summary>
public interface IDiagramFilter
{
    void FilterDiagram(XDocument diagramSvg);
}
