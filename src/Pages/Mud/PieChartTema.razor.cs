/*
 * Draws a fixed MudBlazor pie chart at /MudPieChartTema from code alone, with no markup, using
 * four shares and four language labels held in static arrays shared by every instance.
 */
namespace cf_Perfil.Pages.Mud
{
    using Microsoft.AspNetCore.Components;
    using Microsoft.AspNetCore.Components.Rendering;
    using MudBlazor;

    [Route("/MudPieChartTema")]
    public class PieChartTema : ComponentBase
    {
        private static readonly double[] valores = { 50, 25, 15, 10 };

        private static readonly string[] etiquetas = { "C#", "SQL", "JavaScript", "PHP" };

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<MudChart>(0);
            builder.AddAttribute(1, "ChartType", ChartType.Pie);
            // InputData and InputLabels pair by index, so valores and etiquetas must keep the same
            // length and order.
            builder.AddAttribute(2, "InputData", valores);
            builder.AddAttribute(3, "InputLabels", etiquetas);
            builder.CloseComponent();
        }
    }
}
