/*
 * Blazor page at /accountOne that receives MudBlazor's snackbar service.
 */
using MudBlazor;
using Microsoft.AspNetCore.Components;

namespace cf_Perfil.Pages {
    [Route("/accountOne")]
    public partial class Account : ComponentBase {
        /// <summary>
        /// Set by the framework's dependency injection when the component is created.
        /// </summary>
        [Inject] private ISnackbar Snackbar { get; set; }
    }
}
