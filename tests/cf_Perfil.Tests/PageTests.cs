/*
 * bUnit tests for the demo pages and the layout. Each renders a component in the Mud-enabled
 * context, raises clicks, input or pointer events, and checks either the markup or a public
 * method. Style strings are compared exactly where no timer can change them, and by suffix
 * elsewhere.
 */
using Bunit;
using cf_Perfil.Pages;
using cf_Perfil.Pages.Mud;
using cf_Perfil.Shared;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using Xunit;

namespace cf_Perfil.Tests
{
    public class PageTests : MudTestContext
    {
        [Fact]
        public void CounterClickRaisesTheCount()
        {
            var cut = Render<Counter>();
            // Each click causes a re-render, so the button is looked up again before the next
            // click; two clicks give 2.
            cut.Find("button").Click();
            cut.Find("button").Click();
            Assert.Equal("Current count: 2", cut.Find("p").TextContent);
        }

        [Fact]
        public void CounterAvanzadoButtonRaisesTheCount()
        {
            var cut = Render<CounterAvanzado>();
            cut.Find("button").Click();
            Assert.Contains("Valor de variable: 1", cut.Markup);
        }

        [Fact]
        public void AlertaTemaSliderSetsTheFirstAlertsElevation()
        {
            var cut = Render<AlertaTema>();
            Assert.Contains("mud-elevation-1", cut.FindComponent<MudAlert>().Find("div").ClassName);
            // Setting the range input to 7 moves the first MudAlert's class from mud-elevation-1
            // to mud-elevation-7.
            cut.Find("input[type=range]").Input("7");
            Assert.Contains("mud-elevation-7", cut.FindComponent<MudAlert>().Find("div").ClassName);
        }

        [Fact]
        public void Desarrollo3DCardTiltsWithThePointerAndSettlesFlat()
        {
            var cut = Render<Desarrollo3D>();
            var card = cut.Find("div.cardMovil");
            // At the top-left corner the card leans fully one way: rotateY 10 and rotateX -10.
            card.PointerOver(new PointerEventArgs { OffsetX = 0, OffsetY = 0 });
            Assert.Equal("transform: rotateY(10deg) rotateX(-10deg);", cut.Find("div.cardMovil").GetAttribute("style"));
            cut.Find("div.cardMovil").PointerMove(new PointerEventArgs { OffsetX = 1000, OffsetY = 500 });
            // Within 350 ms of entering no transition is set; after that the timer adds one in front.
            Assert.EndsWith("transform: rotateY(-10deg) rotateX(10deg);", cut.Find("div.cardMovil").GetAttribute("style"));
            // Leaving the card resets both angles to 0 and adds a one-second transition, so it
            // eases back flat.
            cut.Find("div.cardMovil").PointerOut();
            Assert.Equal("transform: rotateY(0deg) rotateX(0deg);transition: 1s;", cut.Find("div.cardMovil").GetAttribute("style"));
            // A comma-decimal culture must still give CSS with a decimal point.
            CultureInfo.CurrentCulture = new CultureInfo("es-ES");
            cut.Find("div.cardMovil").PointerMove(new PointerEventArgs { OffsetX = 125, OffsetY = 375 });
            Assert.EndsWith("transform: rotateY(7.5deg) rotateX(5deg);", cut.Find("div.cardMovil").GetAttribute("style"));
        }

        [Fact]
        public void Desarrollo3DGetDegreeMapsEdgesAndCentre()
        {
            var page = Render<Desarrollo3D>().Instance;
            // The x cases lie on one line: 10 at 0, 0 at 500, and -10 at 1000 from the earlier
            // test, with 1200 past the edge still expected to give -10. For y the line runs from
            // -10 at 0 to 10 at 500.
            Assert.Equal(10, page.GetDegree(0, "x"));
            Assert.Equal(0, page.GetDegree(500, "x"));
            Assert.Equal(-10, page.GetDegree(1200, "x"));
            Assert.Equal(-10, page.GetDegree(0, "y"));
            Assert.Equal(0, page.GetDegree(250, "y"));
            Assert.Equal(10, page.GetDegree(500, "y"));
            // An axis other than x or y matches no arm of the switch expression, so the call
            // throws SwitchExpressionException.
            Assert.Throws<SwitchExpressionException>(() => page.GetDegree(0, "z"));
        }

        [Fact]
        public void PieChartTemaRendersAPie()
        {
            var cut = Render<PieChartTema>();
            // Four path elements, one for each value in the chart's data.
            Assert.Equal(4, cut.FindAll(".mud-chart-pie path").Count);
            Assert.Contains("JavaScript", cut.Markup);
        }

        [Fact]
        public void MainLayoutShowsTheMenuAroundThePageAndItsGroupsOpen()
        {
            // The Body is a plain text fragment, so the test can check that the layout places it
            // inside the main content area.
            var cut = Render<MainLayout>(p => p.Add(l => l.Body, (RenderFragment)(b => b.AddContent(0, "cuerpo de prueba"))));
            Assert.Contains("cuerpo de prueba", cut.Find(".mud-main-content").TextContent);
            var links = cut.FindAll(".mud-drawer a").Select(a => a.GetAttribute("href")).ToList();
            Assert.Contains("/Mateo", links);
            var group = cut.Find("nav[aria-label='Ejemplos Prototipo'] [aria-expanded]");
            // The Ejemplos Prototipo group starts collapsed, and one click on its aria-expanded
            // element opens it.
            Assert.Equal("false", group.GetAttribute("aria-expanded"));
            group.Click();
            Assert.Equal("true", cut.Find("nav[aria-label='Ejemplos Prototipo'] [aria-expanded]").GetAttribute("aria-expanded"));
        }
    }
}
