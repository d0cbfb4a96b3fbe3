using Bunit;
using MudBlazor.Services;

namespace cf_Perfil.Tests
{
    /// <summary>
    /// A bUnit context with the services the site registers, so Mud components render as they do
    /// in the browser.
    /// </summary>
    public abstract class MudTestContext : BunitContext
    {
        protected MudTestContext()
        {
            Services.AddMudServices();
            JSInterop.Mode = JSRuntimeMode.Loose;
        }
    }
}
