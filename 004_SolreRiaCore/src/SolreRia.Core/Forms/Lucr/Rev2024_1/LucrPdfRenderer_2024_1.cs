/*
 * Renders the LUCR 2024.1 revision, reusing all page logic from LucrPdfRendererBase and supplying
 * only its revision id.
 */
using ECrash.Core.Ioc;
using ECrash.Pdf;
using SolreRia.Core.Diagramming;
using SolreRia.Core.Forms.Lucr;

namespace SolreRia.Core.Forms.Lucr.Rev2024_1;

/// <summary>
/// PDF renderer for LUCR rev 2024.1
/// </summary>
[Singleton]
[Service(typeof(IPdfRenderer<LucrOptions>))]
public class LucrPdfRenderer_2024_1 : LucrPdfRendererBase
{
    /// <summary>
    /// Passed to the base constructor along with the injected converters, form info provider and
    /// configuration.
    /// </summary>
    public const string RevisionId = "Rev2024_1";

    public LucrPdfRenderer_2024_1(
        IDiagramConverter diagramConverter,
        IPdfImageConverter imageConverter,
        IFormInfoProvider<LucrOptions> formInfoProvider,
        ILucrConfiguration lucrConfiguration)
        : base(diagramConverter, imageConverter, formInfoProvider, lucrConfiguration, RevisionId)
    {
    }
}
