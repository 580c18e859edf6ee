/*
 * Shared base for renderers that draw an options value onto a PDF template. Derived classes supply
 * the template stream, decide in CanRender whether they handle a given options value, and do the
 * drawing in RenderAsync using the injected image converter and form-layout provider. The helpers
 * here load the template off the calling thread and shade fields while HighlightFields is set.
 * They also convert points to pixels and split long item lists into page-sized slices, whose count
 * ComputePageRepetitionCount gives.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace ECrash.Pdf
{
    public abstract class DocumentPdfRendererBase<TOptions> : IPdfRenderer<TOptions>
    {
        protected DocumentPdfRendererBase(IPdfImageConverter imageConverter, IFormInfoProvider<TOptions> formInfoProvider)
        {
            ImageConverter = imageConverter;
            FormInfoProvider = formInfoProvider;
        }

        protected IPdfImageConverter ImageConverter { get; }

        protected IFormInfoProvider<TOptions> FormInfoProvider { get; }

        protected bool HighlightFields { get; set; }

        public abstract bool CanRender(TOptions options);

        protected abstract Stream GetTemplateStream();

        public abstract Task RenderAsync(PdfDocument pdf, TOptions options, CancellationToken cancellationToken = default);

        protected virtual async Task<XPdfForm> GetTemplateAsync()
        {
            await
                using var stream = GetTemplateStream();

            // The template is parsed on a thread-pool thread, and the stream is disposed only when
            // this method returns, after that task has finished.
            return await Task.Run(() => XPdfForm.FromStream(stream));
        }

        protected virtual void Highlight(XGraphics g, XRect rect)
        {
            if (HighlightFields)
            {
                // Yellow at alpha 128 of 255 gives a roughly half-transparent fill over the field
                // rectangle.
                g.DrawRectangle(new XSolidBrush(XColor.FromArgb(128, 255, 255, 0)), rect);
            }
        }

        protected int ComputePageRepetitionCount(int totalItems, int itemsPerPage)
        {
            // Ceiling division: 25 items at 10 per page gives 2 remainder 5, so 3 pages. Zero
            // items gives 0, and an itemsPerPage of 0 throws DivideByZeroException.
            var pageCount = Math.DivRem(totalItems, itemsPerPage, out var remainder);

            if (remainder > 0)
            {
                pageCount += 1;
            }

            return pageCount;
        }

        protected int PointsToPixels(double points, int dpi = 300)
        {
            // There are 72 points to an inch, so 36 points at the default 300 dpi is 0.5 inch, or
            // 150 pixels, rounded to the nearest whole pixel.
            return (int)Math.Round(XUnit.FromPoint(points).Inch * dpi);
        }

        /// <summary>
        /// Lazily yields consecutive views over the list from startIndex on. With 7 items, a start
        /// of 0 and 3 per slice, it yields (0,3), (3,3) and (6,1); the last slice is shorter, not
        /// padded.
        /// </summary>
        protected IEnumerable<Slice<T>> GetSlices<T>(IReadOnlyList<T> list, int startIndex, int itemsPerSlice)
        {
            while (startIndex < list.Count)
            {
                var sliceLength = Math.Min(itemsPerSlice, list.Count - startIndex);

                yield return new Slice<T>(list, startIndex, sliceLength);

                startIndex += sliceLength;
            }
        }

        /// <summary>
        /// Read-only window over part of another list without copying it. Index 0 maps to the
        /// underlying list at the start index, and enumeration stops after Count items.
        /// </summary>
        protected readonly struct Slice<T> : IReadOnlyList<T>
        {
            private readonly IReadOnlyList<T> _list;

            private readonly int _startIndex;

            private readonly int _count;

            public Slice(IReadOnlyList<T> list, int startIndex, int count)
            {
                _list = list;
                _startIndex = startIndex;
                _count = count;
            }

            public T this[int index] => _list[index + _startIndex];

            public int Count => _count;

            public IEnumerator<T> GetEnumerator()
            {
                for (var i = _startIndex; i < _startIndex + _count; i++)
                {
                    yield return _list[i];
                }
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }
        }
    }
}
