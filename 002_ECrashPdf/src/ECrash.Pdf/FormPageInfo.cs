/*
 * Holds the component rectangles of one form page, keyed by component name, for FormInfo to look
 * up.
 */
using System.Collections.Generic;
using PdfSharp.Drawing;

namespace ECrash.Pdf
{
    public class FormPageInfo
    {
        private readonly IReadOnlyDictionary<string, XRect> _components;

        public FormPageInfo(IReadOnlyDictionary<string, XRect> components)
        {
            _components = components;
        }

        /// <summary>
        /// An unknown name throws KeyNotFoundException naming the component; callers with optional
        /// fields use the Try variant.
        /// </summary>
        public XRect GetRectangleForComponent(string componentName)
        {
            if (_components.TryGetValue(componentName, out var rect))
            {
                return rect;
            }

            throw new KeyNotFoundException($"No component named \"{componentName}\" was found.");
        }

        public bool TryGetRectangleForComponent(string componentName, out XRect rect)
        {
            return _components.TryGetValue(componentName, out rect);
        }
    }
}
