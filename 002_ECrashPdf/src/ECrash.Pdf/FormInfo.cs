/*
 * Two-level layout lookup that maps a page name to its FormPageInfo, and then a component name to
 * the rectangle where that component is drawn.
 */
using System.Collections.Generic;
using PdfSharp.Drawing;

namespace ECrash.Pdf
{
    public class FormInfo
    {
        private readonly IReadOnlyDictionary<string, FormPageInfo> _pages;

        public FormInfo(IReadOnlyDictionary<string, FormPageInfo> pages)
        {
            _pages = pages;
        }

        /// <summary>
        /// Throws KeyNotFoundException for an unknown page; an unknown component on a known page
        /// throws from FormPageInfo instead.
        /// </summary>
        public XRect GetRectangleForComponent(string page, string componentName)
        {
            if (_pages.TryGetValue(page, out var formPageInfo))
            {
                return formPageInfo.GetRectangleForComponent(componentName);
            }

            throw new KeyNotFoundException($"No page named \"{page}\" was found.");
        }

        /// <summary>
        /// Never throws for missing names: it returns false with a default rectangle when either
        /// the page or the component is absent.
        /// </summary>
        public bool TryGetRectangleForComponent(string page, string componentName, out XRect rect)
        {
            rect = default;

            return _pages.TryGetValue(page, out var formPageInfo) &&
                   formPageInfo.TryGetRectangleForComponent(componentName, out rect);
        }
    }
}
