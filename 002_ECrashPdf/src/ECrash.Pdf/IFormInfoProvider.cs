using System.Threading;
using System.Threading.Tasks;

namespace ECrash.Pdf
{
    /// <summary>
    /// Provides the layout (the rectangle of each component of each page) of the form that a document is rendered on.
    /// </summary>
    public interface IFormInfoProvider<in TOptions>
    {
        /// <summary>
        /// Gives the layout of the form chosen for these options, read asynchronously.
        /// </summary>
        Task<FormInfo> GetFormInfoAsync(TOptions options, CancellationToken cancellationToken = default);
    }
}
