/*
 * Constructing this class performs one-time PDF setup. It registers the code-page encodings and
 * installs a global font resolver that tries NewFontResolver first, then each injected resolver in
 * list order.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using ECrash.Core.Ioc;
using PdfSharp.Fonts;
using PdfSharp.Snippets.Font;

namespace ECrash.Pdf
{
    [Singleton]
    [Startable]
    public class Startup
    {
        public Startup(IList<IFontResolver> fontResolvers)
        {
            // Makes the code-page encodings beyond the .NET defaults available through
            // Encoding.GetEncoding.
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            GlobalFontSettings.FontResolver = new AggregateFontResolver(fontResolvers);
        }

        /// <summary>
        /// ResolveTypeface returns the first non-null answer and otherwise falls back to the
        /// platform resolver. GetFont returns the first non-null font bytes and throws
        /// FileNotFoundException when no listed resolver has the face.
        /// </summary>
        private class AggregateFontResolver : IFontResolver
        {
            private readonly List<IFontResolver> _fontResolvers = new();

            public AggregateFontResolver(IList<IFontResolver> fontResolvers)
            {
                // Added first, so it takes precedence over every injected resolver.
                _fontResolvers.Add(NewFontResolver.Get());
                _fontResolvers.AddRange(fontResolvers);
            }

            public FontResolverInfo? ResolveTypeface(string familyName, bool isBold, bool isItalic)
            {
                foreach (var fontResolver in _fontResolvers)
                {
                    var resolverInfo = fontResolver.ResolveTypeface(familyName, isBold, isItalic);

                    if (resolverInfo != null)
                    {
                        return resolverInfo;
                    }
                }

                return PlatformFontResolver.ResolveTypeface(familyName, isBold, isItalic);
            }

            public byte[] GetFont(string faceName)
            {
                foreach (var fontResolver in _fontResolvers)
                {
                    var data = fontResolver.GetFont(faceName);

                    if (data != null)
                    {
                        return data;
                    }
                }

                throw new FileNotFoundException($"Unable to find font \"{faceName}\".");
            }
        }
    }
}
