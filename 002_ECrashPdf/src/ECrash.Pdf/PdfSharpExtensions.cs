/*
 * Drawing helpers for filling PDF forms with PDFsharp. Each kind of field (check mark, filled box,
 * wrapped text, single-line text, image) has three overloads. A rectangle overload does the
 * drawing, a lookup overload finds the rectangle in a FormInfo by page and component name and
 * throws when it is missing, and a Try overload returns false instead. The lookup overloads shift
 * the rectangle by the given offsets, in points, before drawing. Highlighting applies per call, or
 * to every call through GlobalHighlight, and DrawWatermark stamps text across every page of a
 * finished document.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using ECrash.Core.Models.ReferenceData;
using PdfSharp.Drawing;
using PdfSharp.Drawing.Layout;
using PdfSharp.Pdf;

namespace ECrash.Pdf
{
    public static class PdfSharpExtensions
    {
        /// <summary>
        /// Shared default pen and fonts, used by every call that passes none of its own.
        /// </summary>
        public static readonly XPen BorderPen = new(XColors.Black, 0.5);

        public static readonly XPen CheckPen = new(XColors.Black, 2);

        public static readonly XFont Arial8 = new("Arial", 8);

        public static readonly XFont ArialNarrow8 = new("Arial Narrow", 8);

        /// <summary>
        /// While true, every helper shades its rectangle even when the call passes highlight false.
        /// It is static, so it affects all documents drawn in the process.
        /// </summary>
        public static bool GlobalHighlight { get; set; }

        public static void Highlight(this XGraphics g, XRect rect, bool highlight = false)
        {
            if (highlight || GlobalHighlight)
            {
                g.DrawRectangle(new XSolidBrush(XColor.FromArgb(128, 255, 255, 0)), rect);
            }
        }

        public static void DrawCheck(this XGraphics g, XRect rect, bool value, XPen? pen = default,
            bool highlight = false)
        {
            // Highlighting happens even when value is false, so an empty check box still shows its
            // position.
            g.Highlight(rect, highlight);

            if (!value)
            {
                return;
            }

            // The default stroke is a tenth of the box width, so a 10-point box gets a 1-point
            // black pen.
            pen ??= new XPen(XColor.FromGrayScale(0), rect.Width / 10);

            // Two diagonals drawn from 21% to 79% of each side form an X inset from the edges. In
            // a 10-point box the lines run from 2.1 to 7.9 points in.
            g.DrawLine(pen, rect.Left + 0.21 * rect.Width, rect.Top + 0.21 * rect.Height,
                rect.Left + 0.79 * rect.Width, rect.Top + 0.79 * rect.Height);
            g.DrawLine(pen, rect.Left + 0.21 * rect.Width, rect.Top + 0.79 * rect.Height,
                rect.Left + 0.79 * rect.Width, rect.Top + 0.21 * rect.Height);
        }

        public static void DrawCheck(this XGraphics g, FormInfo formInfo, string pageName, string componentName,
            bool value, XPen? pen = default, bool highlight = false, XUnit offsetX = default, XUnit offsetY = default)
        {
            var rect = formInfo.GetRectangleForComponent(pageName, componentName);

            // XRect is a struct, so the offset changes only this local copy and not the rectangle
            // held by FormInfo.
            rect.Offset(offsetX.Point, offsetY.Point);

            g.DrawCheck(rect, value, pen, highlight);
        }

        public static bool TryDrawCheck(this XGraphics g, FormInfo formInfo, string pageName, string componentName,
            bool value, XPen? pen = default, bool highlight = false, XUnit offsetX = default, XUnit offsetY = default)
        {
            if (formInfo.TryGetRectangleForComponent(pageName, componentName, out var rect))
            {
                rect.Offset(offsetX.Point, offsetY.Point);

                g.DrawCheck(rect, value, pen, highlight);

                return true;
            }

            return false;
        }

        public static void DrawFilledRectangle(this XGraphics g, XRect rect, object? value, bool isFilled,
            XPen? border = default, XFont? font = default, XStringFormat? format = default,
            XBrush? emptyBackground = default, XBrush? emptyForeground = default, XBrush? filledBackground = default,
            XBrush? filledForeground = default, bool highlight = false)
        {
            border ??= BorderPen;
            font ??= ArialNarrow8;
            format ??= XStringFormats.Center;

            emptyBackground ??= XBrushes.White;
            emptyForeground ??= XBrushes.Black;
            filledBackground ??= XBrushes.Black;
            filledForeground ??= XBrushes.White;

            // isFilled swaps the palette: by default the text is black on white when empty and
            // white on black when filled.
            var background = isFilled ? filledBackground : emptyBackground;
            var foreground = isFilled ? filledForeground : emptyForeground;
            // Converts with ToString directly, without the ReferenceDataBase handling that
            // DrawText applies.
            var text = value?.ToString() ?? "";

            // The border and background are drawn first, then the text, and the highlight last, on
            // top of both.
            g.DrawRectangle(border, background, rect);
            g.DrawString(text, font, foreground, rect, format);
            g.Highlight(rect, highlight);
        }

        public static void DrawFilledRectangle(this XGraphics g, FormInfo formInfo, string pageName,
            string componentName, object? value, bool isFilled, XPen? border = default, XFont? font = default,
            XStringFormat? format = default, XBrush? emptyBackground = default, XBrush? emptyForeground = default,
            XBrush? filledBackground = default, XBrush? filledForeground = default, bool highlight = false,
            XUnit offsetX = default, XUnit offsetY = default)
        {
            var rect = formInfo.GetRectangleForComponent(pageName, componentName);

            rect.Offset(offsetX.Point, offsetY.Point);

            g.DrawFilledRectangle(rect, value, isFilled, border, font, format, emptyBackground, emptyForeground,
                filledBackground, filledForeground, highlight);
        }

        public static bool TryDrawFilledRectangle(this XGraphics g, FormInfo formInfo, string pageName,
            string componentName, object? value, bool isFilled, XPen? border = default, XFont? font = default,
            XStringFormat? format = default, XBrush? emptyBackground = default, XBrush? emptyForeground = default,
            XBrush? filledBackground = default, XBrush? filledForeground = default, bool highlight = false,
            XUnit offsetX = default, XUnit offsetY = default)
        {
            if (formInfo.TryGetRectangleForComponent(pageName, componentName, out var rect))
            {
                rect.Offset(offsetX.Point, offsetY.Point);

                g.DrawFilledRectangle(rect, value, isFilled, border, font, format, emptyBackground, emptyForeground,
                    filledBackground, filledForeground, highlight);

                return true;
            }

            return false;
        }

        public static void DrawWrappedText(this XGraphics g, XRect rect, object? value, XFont? font = default,
            XBrush? brush = default, bool redact = false, string redactedText = "XXXXX", bool highlight = false)
        {
            g.Highlight(rect, highlight);

            font ??= Arial8;
            brush ??= XBrushes.Black;

            var text = value?.ToString() ?? "";

            // Redaction replaces the text whatever the value, including null.
            if (redact) text = redactedText;

            // XTextFormatter lays the text out from the top-left of the rectangle; unlike
            // DrawText, the font size is never reduced here.
            var tf = new XTextFormatter(g);

            tf.DrawString(text, font, brush, rect, XStringFormats.TopLeft);
        }

        public static void DrawWrappedText(this XGraphics g, FormInfo formInfo, string pageName, string componentName,
            object? value, XFont? font = default, XBrush? brush = default, bool redact = false,
            string redactedText = "XXXXX", bool highlight = false, XUnit offsetX = default, XUnit offsetY = default)
        {
            var rect = formInfo.GetRectangleForComponent(pageName, componentName);

            rect.Offset(offsetX.Point, offsetY.Point);

            g.DrawWrappedText(rect, value, font, brush, redact, redactedText, highlight);
        }

        public static bool TryDrawWrappedText(this XGraphics g, FormInfo formInfo, string pageName, string componentName,
            object? value, XFont? font = default, XBrush? brush = default, bool redact = false,
            string redactedText = "XXXXX", bool highlight = false, XUnit offsetX = default, XUnit offsetY = default)
        {
            if (formInfo.TryGetRectangleForComponent(pageName, componentName, out var rect))
            {
                rect.Offset(offsetX.Point, offsetY.Point);

                g.DrawWrappedText(rect, value, font, brush, redact, redactedText, highlight);

                return true;
            }

            return false;
        }

        public static void DrawText(this XGraphics g, XRect rect, object? value, XFont? font = default,
            XBrush? brush = default, XStringFormat? format = default, bool redact = false,
            string redactedText = "XXXXX", bool highlight = false)
        {
            g.Highlight(rect, highlight);

            font ??= Arial8;
            format ??= XStringFormats.Center;

            var text = GetText(value);

            if (redact) text = redactedText;

            // Measured after redaction, so the replacement text is what must fit.
            var size = g.MeasureString(text, font, format);

            // Shrinks the font by binary search between 1 point and the original size, keeping the
            // largest size tried that fits. If no size tried fits, the text is drawn at the
            // original size.
            if (size.Width > rect.Width || size.Height > rect.Height)
            {
                const int iterations = 10;

                var low = 1.0;
                var high = font.Size;

                for (var i = 0; i < iterations; i++)
                {
                    // For an 8-point font the first try is 4.5. If that fits, the next try is
                    // 6.25; otherwise it is 2.75. After 10 halvings the search interval is about
                    // 7/1024 of a point wide.
                    var mid = (low + high) / 2;
                    var newFont = new XFont(font.FontFamily.Name, mid, font.Style, font.PdfOptions);

                    size = g.MeasureString(text, newFont, format);

                    if (size.Width > rect.Width || size.Height > rect.Height)
                    {
                        high = mid;
                    }
                    else
                    {
                        font = newFont;
                        low = mid;
                    }
                }
            }

            g.DrawString(text, font, brush ?? XBrushes.Black, rect, format);
        }

        /// <summary>
        /// A reference data item prints its Code, and null becomes an empty string.
        /// </summary>
        private static string GetText(object? value)
        {
            string text;

            if (value != null)
            {
                if (value is ReferenceDataBase refItem)
                {
                    text = refItem.Code;
                }
                else
                {
                    text = value.ToString();
                }
            }
            else
            {
                text = string.Empty;
            }

            return text;
        }

        public static void DrawText(this XGraphics g, FormInfo formInfo, string pageName, string componentName,
            object? value, XFont? font = default, XBrush? brush = default, XStringFormat? format = default,
            bool redact = false, string redactedText = "XXXXX", bool highlight = false, XUnit offsetX = default,
            XUnit offsetY = default)
        {
            var rect = formInfo.GetRectangleForComponent(pageName, componentName);

            rect.Offset(offsetX.Point, offsetY.Point);

            g.DrawText(rect, value, font, brush, format, redact, redactedText, highlight);
        }

        public static bool TryDrawText(this XGraphics g, FormInfo formInfo, string pageName, string componentName,
            object? value, XFont? font = default, XBrush? brush = default, XStringFormat? format = default,
            bool redact = false, string redactedText = "XXXXX", bool highlight = false, XUnit offsetX = default,
            XUnit offsetY = default)
        {
            if (formInfo.TryGetRectangleForComponent(pageName, componentName, out var rect))
            {
                rect.Offset(offsetX.Point, offsetY.Point);

                g.DrawText(rect, value, font, brush, format, redact, redactedText, highlight);

                return true;
            }

            return false;
        }

        public static async Task DrawImageAsync(this XGraphics g, XRect rect, IPdfImageConverter imageConverter,
            byte[] data, bool resizeLargeImages = true, bool highlight = false)
        {
            if (resizeLargeImages)
            {
                // The target pixel size is the rectangle at 300 dpi, so a 72-point-wide rectangle
                // asks for 300 pixels.
                data = await imageConverter.ResizeImageAsync(data, (int)Math.Round(rect.Width * 300 / 72d),
                    (int)Math.Round(rect.Height * 300 / 72d));
            }

            await
                using var stream = new MemoryStream(data, 0, data.Length, false, true);

            using var image = XImage.FromStream(stream);

            // The highlight covers the full field rectangle, drawn before the rectangle is
            // narrowed to the image's shape.
            g.Highlight(rect, highlight);

            // Fits the image inside the rectangle, keeping its aspect ratio, and centres it.
            // Example: a 200 by 100 point image in a 100 by 100 rectangle has a ratio of 2 against
            // 1. It therefore takes the full width, a height of 50 and a top padding of 25.
            var imageRatio = image.PointWidth / image.PointHeight;

            var rectRatio = rect.Width / rect.Height;

            // Make imageRatio == rectRatio

            if (imageRatio < rectRatio)
            {
                // Pad left and right

                var newW = image.PointWidth * rect.Height / image.PointHeight;
                var newH = rect.Height;

                var padLeft = (rect.Width - newW) / 2;
                // padTop is always 0 in this branch, since the height is unchanged.
                var padTop = (rect.Height - newH) / 2;

                rect = new XRect(rect.X + padLeft, rect.Y + padTop, newW, newH);
            }
            else
            {
                // Pad top and bottom

                var newW = rect.Width;
                var newH = image.PointHeight * rect.Width / image.PointWidth;

                var padLeft = (rect.Width - newW) / 2;
                var padTop = (rect.Height - newH) / 2;

                rect = new XRect(rect.X + padLeft, rect.Y + padTop, newW, newH);
            }

            g.DrawImage(image, rect);
        }

        public static Task DrawImageAsync(this XGraphics g, FormInfo formInfo, string pageName, string componentName,
            IPdfImageConverter imageConverter, byte[] data, bool resizeLargeImages = true, bool highlight = false,
            XUnit offsetX = default, XUnit offsetY = default)
        {
            var rect = formInfo.GetRectangleForComponent(pageName, componentName);

            rect.Offset(offsetX.Point, offsetY.Point);

            return g.DrawImageAsync(rect, imageConverter, data, resizeLargeImages, highlight);
        }

        public static async Task<bool> TryDrawImageAsync(this XGraphics g, FormInfo formInfo, string pageName,
            string componentName, IPdfImageConverter imageConverter, byte[] data, bool resizeLargeImages = true,
            bool highlight = false, XUnit offsetX = default, XUnit offsetY = default)
        {
            if (formInfo.TryGetRectangleForComponent(pageName, componentName, out var rect))
            {
                rect.Offset(offsetX.Point, offsetY.Point);

                await g.DrawImageAsync(rect, imageConverter, data, resizeLargeImages, highlight);

                return true;
            }

            return false;
        }

        public static void DrawWatermark(this PdfDocument pdf, IReadOnlyList<string> watermarkLines,
            XFont? font = default, XBrush? brush = default)
        {
            // A null or empty list of lines leaves the document untouched.
            if (watermarkLines == null || watermarkLines.Count == 0) return;

            // Defaults are 96-point bold Arial in black at alpha 64 of 255, so the mark stays
            // faint.
            font ??= new XFont("Arial", 96, XFontStyleEx.Bold);
            brush ??= new XSolidBrush(XColor.FromArgb(64, 0, 0, 0));

            foreach (var page in pdf.Pages)
            {
                var center = new XPoint(page.Width / 2, page.Height / 2);

                // Each page gets its own XGraphics, which is disposed at the end of that
                // iteration.
                using var g = XGraphics.FromPdfPage(page);

                g.Save();

                // Rotates about the page centre by the angle of the page diagonal, converted to
                // degrees, so the text runs along the diagonal. Save and Restore keep the rotation
                // from affecting later drawing on the page.
                g.RotateAtTransform(-System.Math.Atan2(page.Height, page.Width) * (180 / System.Math.PI), center);

                for (var i = 0; i < watermarkLines.Count; i++)
                {
                    var text = watermarkLines[i];
                    var size = g.MeasureString(text, font);

                    // Each line is centred horizontally, and the lines are stacked one line height
                    // apart. With two lines, the first is placed at the centre and the second one
                    // line height lower; a single line sits half a line height below the centre.
                    var pt = new XPoint(center.X - size.Width / 2,
                        center.Y + size.Height * (i + 1 - (double)watermarkLines.Count / 2));

                    g.DrawString(text, font, brush, pt);
                }

                g.Restore();
            }
        }
    }
}
