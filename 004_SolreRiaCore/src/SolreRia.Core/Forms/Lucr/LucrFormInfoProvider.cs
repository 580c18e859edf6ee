using ECrash.Core.Ioc;
using ECrash.Pdf;
using Newtonsoft.Json;
using PdfSharp.Drawing;

namespace SolreRia.Core.Forms.Lucr;

/// <summary>
/// The layout of the LUCR form, read from the embedded <c>LucrFormLayout.json</c>: for each page name, each component's
/// rectangle as <c>[x, y, width, height]</c> in points from the page's top left corner. One layout serves every revision.
/// </summary>
[Singleton]
[Service(typeof(IFormInfoProvider<LucrOptions>))]
public class LucrFormInfoProvider : IFormInfoProvider<LucrOptions>
{
    private const string LayoutResourceName = "LucrFormLayout.json";

    private readonly Lazy<FormInfo> _formInfo = new(LoadFormInfo);

    public Task<FormInfo> GetFormInfoAsync(LucrOptions options, CancellationToken cancellationToken = default)
    {
        return Task.FromResult(_formInfo.Value);
    }

    private static FormInfo LoadFormInfo()
    {
        var json = typeof(LucrFormInfoProvider).GetEmbeddedResourceString(LayoutResourceName);
        var pages = JsonConvert.DeserializeObject<Dictionary<string, Dictionary<string, double[]>>>(json)
                    ?? throw new InvalidDataException($"{LayoutResourceName} holds no layout.");

        return new FormInfo(pages.ToDictionary(
            page => page.Key,
            page => new FormPageInfo(page.Value.ToDictionary(
                component => component.Key,
                component => ToRectangle(page.Key, component.Key, component.Value)))));
    }

    private static XRect ToRectangle(string pageName, string componentName, double[] values)
    {
        if (values.Length != 4)
        {
            throw new InvalidDataException(
                $"{LayoutResourceName}: the component \"{componentName}\" of page \"{pageName}\" needs [x, y, width, height], not {values.Length} number(s).");
        }

        return new XRect(values[0], values[1], values[2], values[3]);
    }
}
