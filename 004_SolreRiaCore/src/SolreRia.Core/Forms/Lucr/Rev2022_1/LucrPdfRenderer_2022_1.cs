/*
 * Registers a singleton IPdfRenderer<LucrOptions> for revision "Rev2022_1". The constructor hands
 * its dependencies and that id to LucrPdfRendererBase, and RevisionId hides an inherited member of
 * the same name.
 */
using ECrash.Core.Ioc;
using ECrash.Pdf;
using SolreRia.Core.Diagramming;

namespace SolreRia.Core.Forms.Lucr.Rev2022_1;

[Singleton]
[Service(typeof(IPdfRenderer<LucrOptions>))]
public class LucrPdfRenderer_2022_1 : LucrPdfRendererBase
{
    public new const string RevisionId = "Rev2022_1";

    public LucrPdfRenderer_2022_1(IDiagramConverter diagramConverter, IPdfImageConverter imageConverter, IFormInfoProvider<LucrOptions> formInfoProvider, ILucrConfiguration lucrConfiguration)
        : base(diagramConverter, imageConverter, formInfoProvider, lucrConfiguration, RevisionId)
    {
    }
}
