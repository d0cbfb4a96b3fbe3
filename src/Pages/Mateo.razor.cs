using Microsoft.AspNetCore.Components;

namespace cf_Perfil.Pages {
    [Route("/")]
    [Route("/Mateo")]
    public partial class Mateo : ComponentBase {
    }
}
