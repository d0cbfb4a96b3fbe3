/*
 * Shows a heading, the current count and a button. A click runs IncrementCount through an
 * EventCallback bound to this component, after which the framework calls BuildRenderTree again so
 * the new count appears.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace cf_Perfil.Pages
{
    [Route("/counter")]
    public class Counter : ComponentBase
    {
        private int currentCount = 0;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.AddMarkupContent(0, "<h1>Counter</h1>\r\n\r\n");
            builder.OpenElement(1, "p");
            builder.AddContent(2, "Current count: ");
            builder.AddContent(3, currentCount);
            builder.CloseElement();
            builder.OpenElement(4, "button");
            builder.AddAttribute(5, "class", "btn btn-primary");
            // Sequence numbers 0 to 7 are fixed per source position, so the renderer can match
            // nodes between renders instead of rebuilding them.
            builder.AddAttribute(6, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, IncrementCount));
            builder.AddContent(7, "Click me");
            builder.CloseElement();
        }

        private void IncrementCount()
        {
            currentCount++;
        }
    }
}
