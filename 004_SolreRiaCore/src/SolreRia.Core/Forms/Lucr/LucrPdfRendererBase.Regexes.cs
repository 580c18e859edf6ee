using System.Text.RegularExpressions;
using ECrash.Pdf;
using SolreRia.Core.Diagramming;
using SolreRia.Core.Models.CrashReports;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace SolreRia.Core.Forms.Lucr;

/// <summary>
/// Base PDF renderer for the LUCR.
/// </summary>
public abstract partial class LucrPdfRendererBase : DocumentPdfRendererBase<LucrOptions>
{
    /// <summary>
    /// Defines a regex that matches a 9-digit ID number. From section 0.31, "Any ID number which may appear in this report shall not be released unless the inclusion of the ID number in the report is mandatory."
    /// </summary>
    protected static readonly Regex IdNumberRedactionRegex = new(@"\d{3}[- ]?\d{2}[- ]?\d{4}");

    /// <summary>
    /// Matches a bare \n or a bare \r, but never either half of a \r\n pair; in "a\nb\r\nc\rd" only
    /// the first \n and the final \r match.
    /// </summary>
    private static readonly Regex CrlfRegex = new(@"((?<!\r)\n|\r(?!\n))");
}
