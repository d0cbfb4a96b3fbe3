/*
 * A routed Blazor page that builds its MudBlazor alert demo directly in render-tree code instead
 * of markup. A slider writes the public elevation field, and each change re-renders the first
 * alert with the new elevation. Below the slider, two grids each hold three columns built by
 * RenderColumn. Each column pairs every label with the severity at the same index, and the columns
 * differ only in variant and in the first alert's margin class.
 */
namespace cf_Perfil.Pages.Mud
{
    using Microsoft.AspNetCore.Components;
    using Microsoft.AspNetCore.Components.Rendering;
    using MudBlazor;

    [Route("/Mudalertas")]
    public class AlertaTema : ComponentBase
    {
        /// <summary>
        /// Read by the first alert and the slider on every render. The slider's ValueChanged
        /// callback overwrites it, within the slider's 0 to 24 range.
        /// </summary>
        public int elevation = 1;

        /// <summary>
        /// Indexed by position alongside each label array. A label array can hold at most five
        /// entries, or severidades[i] throws.
        /// </summary>
        private static readonly Severity[] severidades =
        {
            Severity.Normal, Severity.Info, Severity.Success, Severity.Warning, Severity.Error
        };

        private static readonly string[] textosSinIcono =
        {
            "Default No Icon", "Info No Icon", "Success No Icon", "Warning No Icon", "Error No Icon"
        };

        private static readonly string[] textosSinIconoOutlined =
        {
            "Icon Default No", "Info No Icon", "Success No Icon", "Warning No Icon", "Error No Icon"
        };

        private static readonly string[] textosSquare =
        {
            "Default Square", "Info Square", "Success Square", "Warning Square", "Error Square"
        };

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.AddMarkupContent(0, "<h1>Alertas:</h1>\r\n");

            builder.OpenComponent<MudAlert>(1);
            builder.AddAttribute(2, "Severity", Severity.Normal);
            builder.AddAttribute(3, "Variant", Variant.Filled);
            builder.AddAttribute(4, "Elevation", elevation);
            builder.AddAttribute(5, "Class", "mt-16");
            builder.AddAttribute(6, "ChildContent", (RenderFragment)(alert =>
                alert.AddMarkupContent(7, "\r\n    Elevated Alert, or is it?\r\n")));
            builder.CloseComponent();
            builder.AddMarkupContent(8, "\r\n");

            builder.OpenComponent<MudSlider<int>>(9);
            builder.AddAttribute(10, "Min", 0);
            builder.AddAttribute(11, "Max", 24);
            builder.AddAttribute(12, "Class", "my-4");
            builder.AddAttribute(13, "Value", elevation);
            // Creating the callback with this as receiver makes the component re-render after the
            // handler runs, so the alert above picks up the new elevation.
            builder.AddAttribute(14, "ValueChanged", EventCallback.Factory.Create<int>(this, value => { elevation = value; }));
            builder.AddAttribute(15, "ChildContent", (RenderFragment)(slider => slider.AddContent(16, "Elevation")));
            builder.CloseComponent();
            builder.AddMarkupContent(17, "\r\n\r\n\r\n\r\n\r\n");

            builder.OpenElement(18, "Alert");
            builder.CloseElement();
            builder.AddMarkupContent(19, "\r\n");
            builder.OpenElement(20, "AlertOutlined");
            builder.CloseElement();
            builder.AddMarkupContent(21, "\r\n");
            builder.OpenElement(22, "AlertFilled");
            builder.CloseElement();
            builder.AddMarkupContent(23, "\r\n");
            builder.OpenElement(24, "AlertDense");
            builder.CloseElement();
            builder.AddMarkupContent(25, "\r\n\r\n");

            builder.OpenComponent<MudGrid>(26);
            builder.AddAttribute(27, "ChildContent", (RenderFragment)(grid =>
            {
                // Each RenderColumn call uses four sequence numbers starting at its base. For
                // example, base 5 uses 5 to 8, which leaves 4 and 9 free for the whitespace markup
                // between columns.
                RenderColumn(grid, 0, null, "mb-2 mt-3", "NoIcon", textosSinIcono);
                grid.AddMarkupContent(4, "\r\n    ");
                RenderColumn(grid, 5, Variant.Outlined, "my-2", "NoIcon", textosSinIconoOutlined);
                grid.AddMarkupContent(9, "\r\n    ");
                RenderColumn(grid, 10, Variant.Filled, "mb-2 mt-3", "NoIcon", textosSinIcono);
            }));
            builder.CloseComponent();
            builder.AddMarkupContent(28, "\r\n");

            builder.OpenComponent<MudGrid>(29);
            builder.AddAttribute(30, "ChildContent", (RenderFragment)(grid =>
            {
                RenderColumn(grid, 0, null, "mb-2 mt-3", "Square", textosSquare);
                grid.AddMarkupContent(4, "\r\n    ");
                RenderColumn(grid, 5, Variant.Outlined, "my-2", "Square", textosSquare);
                grid.AddMarkupContent(9, "\r\n    ");
                RenderColumn(grid, 10, Variant.Filled, "mb-2 mt-3", "Square", textosSquare);
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// Renders one grid item that is full width (xs 12) on small screens and a third of the row
        /// (md 4) from medium up. A null variant leaves the Variant attribute unset, so MudAlert
        /// keeps its own default.
        /// </summary>
        private static void RenderColumn(RenderTreeBuilder builder, int sequence, Variant? variant, string firstClass, string option, string[] labels)
        {
            builder.OpenComponent<MudItem>(sequence);
            builder.AddAttribute(sequence + 1, "md", 4);
            builder.AddAttribute(sequence + 2, "xs", 12);
            builder.AddAttribute(sequence + 3, "ChildContent", (RenderFragment)(column =>
            {
                for (int i = 0; i < labels.Length; i++)
                {
                    // Whitespace goes only between alerts, never before the first one.
                    if (i > 0)
                    {
                        column.AddMarkupContent(0, "\r\n        ");
                    }

                    // Copied to a local so the ChildContent lambda, which runs later, captures
                    // this iteration's text rather than the loop variable. By then the loop
                    // variable would equal labels.Length.
                    string label = labels[i];
                    // The same sequence numbers repeat on every iteration, and the diff matches
                    // the repeated alerts by their order.
                    column.OpenComponent<MudAlert>(1);
                    column.AddAttribute(2, "Severity", severidades[i]);
                    if (variant.HasValue)
                    {
                        column.AddAttribute(3, "Variant", variant.Value);
                    }
                    // Sets a boolean parameter named by option, such as NoIcon or Square, to true.
                    column.AddAttribute(4, option, true);
                    column.AddAttribute(5, "Class", i == 0 ? firstClass : "my-2");
                    column.AddAttribute(6, "ChildContent", (RenderFragment)(alert => alert.AddContent(7, label)));
                    column.CloseComponent();
                }
            }));
            builder.CloseComponent();
        }
    }

}
