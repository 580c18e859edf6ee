/*
 * Serves one embedded font, SCRIPTBL.TTF, for the family "Script MT Bold". Every bold and italic
 * combination resolves to the same face, and bold-italic simulation is always requested.
 */
using ECrash.Core;
using ECrash.Core.Ioc;
using PdfSharp.Drawing;
using PdfSharp.Fonts;

namespace SolreRia.Core.Fonts
{
    [Singleton]
    public class ScriptMTBoldFontResolver : IFontResolver
    {
        public FontResolverInfo? ResolveTypeface(string familyName, bool isBold, bool isItalic)
        {
            if (familyName != "Script MT Bold")
                return null;

            return new FontResolverInfo("Script MT Bold", XStyleSimulations.BoldItalicSimulation);
        }

        public byte[]? GetFont(string faceName)
        {
            if (faceName != "Script MT Bold")
                return null;

            return GetType().GetEmbeddedResourceBytes("SCRIPTBL.TTF");
        }
    }
}
