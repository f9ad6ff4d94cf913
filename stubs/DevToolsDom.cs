// Stand-in for WebView2.DevTools.Dom: only the context type and the call the plug-in makes.
using System.Threading.Tasks;

namespace WebView2.DevTools.Dom
{
    public class WebView2DevToolsContext
    {
        public Task DisposeAsync() => Task.CompletedTask;
    }
}
