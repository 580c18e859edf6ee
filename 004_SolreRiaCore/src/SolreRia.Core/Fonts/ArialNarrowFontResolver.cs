/*
 * Supplies the embedded Arial Narrow faces to PdfSharp. ResolveTypeface turns a family name plus
 * bold and italic flags into a face name, and GetFont maps that face name to one of four embedded
 * TTF resources.
 */
using ECrash.Core;
using ECrash.Core.Ioc;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using System.Text;

namespace SolreRia.Core.Fonts
{
    [Singleton]
    public class ArialNarrowFontResolver : IFontResolver
    {
        public FontResolverInfo? ResolveTypeface(string familyName, bool isBold, bool isItalic)
        {
            if (familyName != "Arial Narrow")
                return null;

            // Appending " Bold" before " Italic" makes the bold italic case produce "Arial Narrow
            // Bold Italic", which matches a GetFont case. No style simulation is requested because
            // each style has its own font file.
            var sb = new StringBuilder();
            sb.Append(familyName);
            if (isBold)
                sb.Append(" Bold");
            if (isItalic)
                sb.Append(" Italic");

            return new FontResolverInfo(sb.ToString(), XStyleSimulations.None);
        }

        public byte[]? GetFont(string faceName)
        {
            var resourceName = faceName switch
            {
                "Arial Narrow" => "ARIALN.TTF",
                "Arial Narrow Bold" => "ARIALNB.TTF",
                "Arial Narrow Bold Italic" => "ARIALNBI.TTF",
                "Arial Narrow Italic" => "ARIALNI.TTF",
                _ => null
            };

            if (resourceName == null)
                return null;

            return GetType().GetEmbeddedResourceBytes(resourceName);
        }
    }
}
