/*
 * Draws a translucent card that tilts in 3D toward the pointer. Pointer events on the card div
 * call Change, which turns the pointer offset into rotation degrees through GetDegree and
 * TransformToCss and stores the result as the div's inline style. A one-shot 350 ms timer,
 * restarted on each pointerover, clears animate on entry and sets it back when it fires, so
 * pointer moves just after entering get a different transition from later ones. The timer is
 * created in OnInitialized and released in Dispose.
 */
using cf_Perfil.Pages.Mud;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using System;

namespace cf_Perfil.Pages
{
    [Route("/Desarrollo")]
    public class Desarrollo : ComponentBase, IDisposable
    {
        [Inject]
        private ISnackbar Snackbar { get; set; }

        /// <summary>
        /// Inline style for the card div. Change rewrites it, and the render that follows each
        /// pointer event applies it.
        /// </summary>
        private string css;
        /// <summary>
        /// False from pointerover until the timer fires, true otherwise. While it is true, moves
        /// add an inline 1s transition that overrides the class's 0.5s.
        /// </summary>
        private bool animate;

        private System.Timers.Timer timer;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.AddMarkupContent(0, "<style>\r\n    .mainContenido {\r\n        margin: 0;\r\n        height: 545px;\r\n        background-image: linear-gradient(to right, #373740,#ad3b04);\r\n        display: grid;\r\n        justify-content: center;\r\n        align-content: center;\r\n        perspective: 1000px;\r\n    }\r\n\r\n    .cardMovil {\r\n        border-radius: 10px;\r\n        height: 500px;\r\n        width: 1000px;\r\n        background-color: rgba(255, 255, 255, 0.4);\r\n        border: 1px solid white;\r\n        cursor: pointer;\r\n        transform: rotateX(0deg) rotateY(0deg);\r\n        transition: 0.5s;\r\n    }\r\n</style>\r\n");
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
                        card.AddAttribute(11, "style", css);
                        // Offsets come from the DOM event and are measured from the element
                        // actually under the pointer, which can be the nested chart rather than
                        // this div.
                        card.AddAttribute(12, "onpointermove", EventCallback.Factory.Create<PointerEventArgs>(this, p => Change(p, "move")));
                        card.AddAttribute(13, "onpointerover", EventCallback.Factory.Create<PointerEventArgs>(this, p =>
                        {
                            Change(p, "in");
                            // Restarting the one-shot timer here means animate only comes back 350
                            // ms after the latest entry, not the first.
                            animate = false;
                            timer.Stop();
                            timer.Start();
                        }));
                        card.AddAttribute(14, "onpointerout", EventCallback.Factory.Create<PointerEventArgs>(this, p => Change(p, "out")));
                        card.OpenComponent<PieChartTema>(15);
                        card.CloseComponent();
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
            Console.Write(args.OffsetX - args.OffsetY);
            // Example: offset (750, 125) gives -5 and -5, so a move after the delay yields
            // "transition: 1s;transform: rotateY(-5deg) rotateX(-5deg);". Leaving resets to 0deg
            // with a 1s transition, and an unknown method flattens the card with no inline
            // transition.
            css = method switch
            {
                "out" => TransformToCss(0, 0) + "transition: 1s;",
                "in" => TransformToCss(GetDegree(args.OffsetX, "x"), GetDegree(args.OffsetY, "y")),
                "move" when animate => "transition: 1s;" + TransformToCss(GetDegree(args.OffsetX, "x"), GetDegree(args.OffsetY, "y")),
                "move" => TransformToCss(GetDegree(args.OffsetX, "x"), GetDegree(args.OffsetY, "y")),
                _ => TransformToCss(0, 0),
            };
        }

        protected override void OnInitialized()
        {
            timer = new System.Timers.Timer(350);
            animate = true;
            timer.AutoReset = false;
            // The handler requests no render, so the new flag value only takes effect on the next
            // Change call.
            timer.Elapsed += (o, args) => { animate = true; };
        }

        public void Dispose()
        {
            timer.Dispose();
        }

        public string TransformToCss(double x, double y)
        {
            // Invariant formatting keeps a dot as the decimal separator, so 2.5 stays "2.5deg", as
            // CSS requires, in every culture.
            return FormattableString.Invariant($"transform: rotateY({x}deg) rotateX({y}deg);");
        }

        /// <summary>
        /// Only "x" and "y" are handled; any other value throws SwitchExpressionException. For x,
        /// offset 0 gives 10°, 500 gives 0 and 1000 or more gives -10. For y, centred on the 500px
        /// card, 0 gives -10°, 250 gives 0 and 500 or more gives 10.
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
