using ECrash.Pdf;
using PdfSharp.Drawing;

namespace SolreRia.Core.Forms.Lucr;

/// <summary>
/// The LUCR page renderers name the parameters of <see cref="PdfSharpExtensions" />' form drawing methods in several ways
/// (<c>xOffset</c>, <c>offset</c>, <c>columnSpacing</c> for <c>offsetX</c>; <c>alignment</c>, <c>stringFormat</c>, <c>textFormat</c>
/// for <c>format</c>; <c>redacted</c>, <c>always</c> for <c>redact</c>; <c>valueIfRedacting</c>, <c>redactReplacement</c>,
/// <c>redactString</c> for <c>redactedText</c>), pass some of them in other orders and leave some out (a check's value,
/// a filled rectangle's <c>isFilled</c>). These overloads take every spelling
/// and hand on to <see cref="PdfSharpExtensions" />; being in the renderers' namespace they are found before it.
/// </summary>
internal static class LucrGraphicsExtensions
{
    public static void DrawText(
        this XGraphics g,
        FormInfo formInfo,
        string pageName,
        string componentName,
        object? value,
        XFont? font = default,
        XBrush? brush = default,
        XStringFormat? format = default,
        bool redact = false,
        string redactedText = "XXXXX",
        bool highlight = false,
        XUnit offsetX = default,
        XUnit offsetY = default,
        XStringFormat? alignment = default,
        XStringFormat? stringFormat = default,
        XStringFormat? textFormat = default,
        bool redacted = false,
        bool always = false,
        string? valueIfRedacting = default,
        string? redactReplacement = default,
        string? redactString = default,
        XUnit xOffset = default,
        XUnit yOffset = default,
        XUnit offset = default,
        XUnit columnSpacing = default)
    {
        PdfSharpExtensions.DrawText(
            g,
            formInfo,
            pageName,
            componentName,
            value,
            font,
            brush,
            format ?? alignment ?? stringFormat ?? textFormat,
            redact || redacted || always,
            valueIfRedacting ?? redactReplacement ?? redactString ?? redactedText,
            highlight,
            Sum(offsetX, xOffset, offset, columnSpacing),
            Sum(offsetY, yOffset));
    }

    /// <summary>
    /// <c>DrawText(formInfo, page, component, value, redact)</c>.
    /// </summary>
    public static void DrawText(
        this XGraphics g,
        FormInfo formInfo,
        string pageName,
        string componentName,
        object? value,
        bool redactValue,
        XUnit offsetX = default)
    {
        PdfSharpExtensions.DrawText(g, formInfo, pageName, componentName, value, redact: redactValue, offsetX: offsetX);
    }

    /// <summary>
    /// <c>DrawText(formInfo, page, component, value, format[, redact[, redactedText]])</c>.
    /// </summary>
    public static void DrawText(
        this XGraphics g,
        FormInfo formInfo,
        string pageName,
        string componentName,
        object? value,
        XStringFormat textAlignment,
        bool redactValue = false,
        string redactionText = "XXXXX",
        XUnit offsetX = default)
    {
        PdfSharpExtensions.DrawText(
            g,
            formInfo,
            pageName,
            componentName,
            value,
            format: textAlignment,
            redact: redactValue,
            redactedText: redactionText,
            offsetX: offsetX);
    }

    /// <summary>
    /// <c>DrawText(formInfo, page, component, value, offsetX, offsetY[, format])</c>. The redaction is only ever named: a
    /// <c>(value, null, null, format, redact, redactedText)</c> call must not bind here (null would become an <see cref="XUnit" />).
    /// </summary>
    public static void DrawText(
        this XGraphics g,
        FormInfo formInfo,
        string pageName,
        string componentName,
        object? value,
        XUnit columnOffset,
        XUnit rowOffset,
        XStringFormat? format = default,
        string redactString = "XXXXX",
        bool redact = false)
    {
        PdfSharpExtensions.DrawText(
            g,
            formInfo,
            pageName,
            componentName,
            value,
            format: format,
            redact: redact,
            redactedText: redactString,
            offsetX: columnOffset,
            offsetY: rowOffset);
    }

    public static bool TryDrawText(
        this XGraphics g,
        FormInfo formInfo,
        string pageName,
        string componentName,
        object? value,
        XFont? font = default,
        XBrush? brush = default,
        XStringFormat? format = default,
        bool redact = false,
        string redactedText = "XXXXX",
        bool highlight = false,
        XUnit offsetX = default,
        XUnit offsetY = default,
        XStringFormat? stringFormat = default)
    {
        return PdfSharpExtensions.TryDrawText(
            g,
            formInfo,
            pageName,
            componentName,
            value,
            font,
            brush,
            format ?? stringFormat,
            redact,
            redactedText,
            highlight,
            offsetX,
            offsetY);
    }

    public static void DrawCheck(
        this XGraphics g,
        FormInfo formInfo,
        string pageName,
        string componentName,
        bool value,
        XPen? pen = default,
        bool highlight = false,
        XUnit offsetX = default,
        XUnit offsetY = default,
        XUnit xOffset = default,
        XUnit yOffset = default,
        XUnit offset = default,
        XUnit columnSpacing = default)
    {
        PdfSharpExtensions.DrawCheck(
            g,
            formInfo,
            pageName,
            componentName,
            value,
            pen,
            highlight,
            Sum(offsetX, xOffset, offset, columnSpacing),
            Sum(offsetY, yOffset));
    }

    /// <summary>
    /// Draws the check if the form has the component; without a value the box is checked.
    /// </summary>
    public static bool TryDrawCheck(
        this XGraphics g,
        FormInfo formInfo,
        string pageName,
        string componentName,
        bool value = true,
        XPen? pen = default,
        bool highlight = false,
        XUnit offsetX = default,
        XUnit offsetY = default,
        XUnit xOffset = default)
    {
        return PdfSharpExtensions.TryDrawCheck(
            g,
            formInfo,
            pageName,
            componentName,
            value,
            pen,
            highlight,
            Sum(offsetX, xOffset),
            offsetY);
    }

    /// <summary>
    /// <c>DrawFilledRectangle(formInfo, page, component, value)</c>: the box is filled and shows the value (e.g. a clock point).
    /// </summary>
    public static void DrawFilledRectangle(
        this XGraphics g,
        FormInfo formInfo,
        string pageName,
        string componentName,
        object? value)
    {
        PdfSharpExtensions.DrawFilledRectangle(g, formInfo, pageName, componentName, value, isFilled: true);
    }

    private static XUnit Sum(params XUnit[] offsets)
    {
        return XUnit.FromPoint(offsets.Sum(x => x.Point));
    }
}
