/*
 * Draws the same tilting card with test text instead of a chart and no console output. Pointer
 * events call Change, which maps the pointer offset to rotation degrees and stores them as the
 * card's inline style. Once the 350 ms one-shot timer started by pointerover has fired, moves add
 * "transition: 0s" so the card follows the pointer at once. During the first 350 ms after entry,
 * the class's 0.4s transition smooths the jump.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using System;

namespace cf_Perfil.Pages
{
    [Route("/Desarrollo3D")]
    public class Desarrollo3D : ComponentBase, IDisposable
    {
        [Inject]
        private ISnackbar Snackbar { get; set; }

        private string css;
        /// <summary>
        /// Starts true. Pointerover sets it false, and the timer's Elapsed handler sets it true
        /// again 350 ms after the latest entry.
        /// </summary>
        private bool animate;

        private System.Timers.Timer timer;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.AddMarkupContent(0, "<style>\r\n    .mainContenido {\r\n        margin: 0;\r\n        background-image: linear-gradient(90deg, #373740, #e27607);\r\n        display: grid;\r\n        justify-content: center;\r\n        align-content: center;\r\n        perspective: 1000px;\r\n    }\r\n\r\n    .cardMovil {\r\n        color:black;\r\n        border-radius: 10px;\r\n        height: 500px;\r\n        width: 1000px;\r\n        background-color: rgba(255, 255, 255, 0.4);\r\n        border: 1px solid white;\r\n        transform: rotateX(0deg) rotateY(0deg);\r\n        transition: 0.4s;\r\n    }\r\n</style>\r\n");
            builder.OpenComponent<MudGrid>(1);
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(grid =>
            {
                grid.OpenComponent<MudItem>(3);
                grid.AddAttribute(4, "xs", 12);
                grid.AddAttribute(5, "ChildContent", (RenderFragment)(item =>
                {
                    item.OpenComponent<MudCard>(6);
                    item.AddAttribute(7, "Class", "mainContenido");
                    item.AddAttribute(8, "ChildContent", (RenderFragment)(card =>
                    {
                        card.OpenElement(9, "div");
                        card.AddAttribute(10, "class", "cardMovil");
                        // The inline style overrides the class's transform and transition, which
                        // is how Change drives the tilt.
                        card.AddAttribute(11, "style", css);
                        card.AddAttribute(12, "onpointermove", EventCallback.Factory.Create<PointerEventArgs>(this, p => Change(p, "move")));
                        card.AddAttribute(13, "onpointerover", EventCallback.Factory.Create<PointerEventArgs>(this, p =>
                        {
                            Change(p, "in");
                            animate = false;
                            timer.Stop();
                            // Calling Stop and then Start restarts the full 350 ms interval, even
                            // if an earlier entry's countdown is still running.
                            timer.Start();
                        }));
                        card.AddAttribute(14, "onpointerout", EventCallback.Factory.Create<PointerEventArgs>(this, p => Change(p, "out")));
                        card.AddMarkupContent(15, "\r\n\r\n                texto de prueba... pantalla para pruebas de responsive, tamaños y numeros %\r\n            ");
                        card.CloseElement();
                    }));
                    item.CloseComponent();
                }));
                grid.CloseComponent();
            }));
            builder.CloseComponent();
        }

        public void Change(PointerEventArgs args, string method)
        {
            // Leaving the card resets both angles to 0 with a 1s transition so it eases back. Any
            // method other than the three listed gives a flat transform with no inline transition.
            css = method switch
            {
                "out" => TransformToCss(0, 0) + "transition: 1s;",
                "in" => TransformToCss(GetDegree(args.OffsetX, "x"), GetDegree(args.OffsetY, "y")),
                "move" when animate => "transition: 0s;" + TransformToCss(GetDegree(args.OffsetX, "x"), GetDegree(args.OffsetY, "y")),
                "move" => TransformToCss(GetDegree(args.OffsetX, "x"), GetDegree(args.OffsetY, "y")),
                _ => TransformToCss(0, 0),
            };
        }

        protected override void OnInitialized()
        {
            timer = new System.Timers.Timer(350);
            animate = true;
            timer.AutoReset = false;
            // The handler requests no render, so the flag only matters on the next Change call.
            timer.Elapsed += (o, args) => { animate = true; };
        }

        public void Dispose()
        {
            // Disposing stops the timer from firing after the component is removed.
            timer.Dispose();
        }

        public string TransformToCss(double x, double y)
        {
            return FormattableString.Invariant($"transform: rotateY({x}deg) rotateX({y}deg);");
        }

        /// <summary>
        /// Maps a pixel offset to degrees clamped to plus or minus 10: y is centred on 250, and x
        /// is centred on 500 and negated. For example, offset (100, 400) gives x 8 and y 6. A
        /// dimension other than "x" or "y" throws SwitchExpressionException.
        /// </summary>
        public double GetDegree(double number, string dimension)
        {
            return dimension switch
            {
                "y" => Math.Clamp((number - 250) / 250, -1, 1) * 10,
                "x" => -Math.Clamp((number - 500) / 500, -1, 1) * 10,
            };
        }
    }
}
