/*
 * Draws the same counter with MudBlazor components: a container holds a title, a text line with
 * the count and a button whose click increments the field and re-renders the component.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;

namespace cf_Perfil.Pages
{
    [Route("/counterAvanzado")]
    public class CounterAvanzado : ComponentBase
    {
        private int currentCount = 0;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<MudContainer>(0);
            builder.AddAttribute(1, "MaxWidth", MaxWidth.Medium);
            builder.AddAttribute(2, "Class", "mt-2");
            // Each ChildContent is a RenderFragment lambda that the child component invokes with
            // its own builder. Sequence numbers keep counting upward through the nested lambdas,
            // so every source position has its own number.
            builder.AddAttribute(3, "ChildContent", (RenderFragment)(content =>
            {
                content.OpenComponent<MudText>(4);
                content.AddAttribute(5, "Typo", Typo.h3);
                content.AddAttribute(6, "GutterBottom", true);
                content.AddAttribute(7, "ChildContent", (RenderFragment)(title => title.AddContent(8, "Contador")));
                content.CloseComponent();

                content.OpenComponent<MudText>(9);
                content.AddAttribute(10, "Class", "mb-4");
                content.AddAttribute(11, "ChildContent", (RenderFragment)(text =>
                {
                    text.AddContent(12, "Valor de variable: ");
                    // The count is read when the fragment runs, so each re-render shows the value
                    // current at that moment.
                    text.AddContent(13, currentCount);
                }));
                content.CloseComponent();

                content.OpenComponent<MudButton>(14);
                content.AddAttribute(15, "Color", Color.Primary);
                content.AddAttribute(16, "Variant", Variant.Filled);
                // The callback's receiver is this page, so the page re-renders after each click.
                content.AddAttribute(17, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, IncrementCount));
                content.AddAttribute(18, "ChildContent", (RenderFragment)(label => label.AddContent(19, "Aumentar")));
                content.CloseComponent();
            }));
            builder.CloseComponent();
        }

        private void IncrementCount()
        {
            currentCount++;
        }
    }
}
