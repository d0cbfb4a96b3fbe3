/*
 * bUnit tests for the data and profile pages. They render each page with the Mud services from
 * MudTestContext, drive it with clicks, pointer events or navigation, and check the markup.
 * FetchData gets its rows from an in-memory handler that serves the shipped weather.json, so no
 * network is used.
 */
using Bunit;
using cf_Perfil.Pages;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.DependencyInjection;
using MudBlazor;
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace cf_Perfil.Tests
{
    public class DataAndProfileTests : MudTestContext
    {
        /// <summary>
        /// Serves the site's shipped weather.json at its path and answers 404 to anything else.
        /// </summary>
        private class SampleDataHandler : HttpMessageHandler
        {
            protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
            {
                // Only the exact path /sample-data/weather.json succeeds, and the file is read
                // from the test output folder on each request; any other path or query target gets
                // 404.
                var response = request.RequestUri.AbsolutePath == "/sample-data/weather.json"
                    ? new HttpResponseMessage(HttpStatusCode.OK) { Content = new StringContent(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "weather.json"))) }
                    : new HttpResponseMessage(HttpStatusCode.NotFound);
                return Task.FromResult(response);
            }
        }

        [Fact]
        public void FetchDataShowsTheShippedRowsColdestFirst()
        {
            // Replaces the client Program would register, so the page's request goes through
            // SampleDataHandler; the trailing slash keeps relative paths under the root.
            Services.AddSingleton(new HttpClient(new SampleDataHandler()) { BaseAddress = new Uri("http://localhost/") });
            // A popover provider is rendered first so any MudBlazor popovers on the page have
            // somewhere to attach.
            Render<MudPopoverProvider>();
            var cut = Render<FetchData>();
            // The data loads asynchronously, so the row count is retried until all six shipped
            // rows appear; once they do, the progress spinner must be gone.
            cut.WaitForAssertion(() => Assert.Equal(6, cut.FindAll("tbody tr").Count));
            Assert.Empty(cut.FindAll(".mud-progress-circular"));
            // The table opens sorted by Fahrenheit ascending.
            Assert.Contains("-16", cut.Find("tbody tr").TextContent);
            // With an ascending sort, the row holding -16 comes first and the Scorching row comes
            // last.
            Assert.Contains("Scorching", cut.FindAll("tbody tr").Last().TextContent);
        }

        [Fact]
        public void AccountOneShowsThePhotoAndFiveExperienceCards()
        {
            var cut = Render<Account>();
            Assert.Equal("img/Foto.JPG", cut.Find(".mud-avatar img").GetAttribute("src"));
            // The count is one card plus the five experience cards.
            Assert.Equal(1 + 5, cut.FindAll(".mud-card").Count);
        }

        [Fact]
        public void AccountDosTogglesThePhotoAndShowsToasts()
        {
            // Toasts render in the separate snackbar provider, so their markup is read from toasts
            // rather than from cut.
            var toasts = Render<MudSnackbarProvider>();
            var cut = Render<AccountDos>();
            Assert.Equal("img/Foto.JPG", cut.Find(".mud-avatar img").GetAttribute("src"));

            cut.FindAll("button").Single(b => b.TextContent.Contains("Eliminar Imagen")).Click();
            // With the photo removed, the avatar falls back to an svg icon, and this step raises
            // no toast.
            Assert.Empty(cut.FindAll(".mud-avatar img"));
            Assert.NotEmpty(cut.FindAll(".mud-avatar svg"));
            Assert.Empty(toasts.FindAll(".mud-snackbar"));

            cut.FindAll("button").Single(b => b.TextContent.Contains("Subir Imagen")).Click();
            Assert.Equal("img/Foto.JPG", cut.Find(".mud-avatar img").GetAttribute("src"));
            // The toast appears asynchronously, so the check is retried.
            toasts.WaitForAssertion(() => Assert.Contains("Mejor como estaba...", toasts.Markup));

            cut.FindAll("button").Single(b => b.TextContent.Contains("Ejecutar")).Click();
            toasts.WaitForAssertion(() => Assert.Contains("Ejecutado!... ¿?", toasts.Markup));
        }

        [Theory]
        [InlineData("/")]
        [InlineData("/Mateo")]
        public void RoutingReachesTheProfileTimeline(string route)
        {
            // Navigation happens before App renders, so the router resolves the route at first
            // render; both routes come from Mateo's two Route attributes and lead to the same
            // seven-item timeline.
            Services.GetRequiredService<NavigationManager>().NavigateTo(route);
            var cut = Render<App>();
            Assert.Equal(7, cut.FindAll("ul.timeline li").Count);
        }

        [Fact]
        public void DesarrolloCardTiltsBothWaysVertically()
        {
            var cut = Render<Desarrollo>();
            cut.Find("div.cardMovil").PointerMove(new PointerEventArgs { OffsetX = 500, OffsetY = 0 });
            Assert.Contains("rotateX(-10deg)", cut.Find("div.cardMovil").GetAttribute("style"));
            cut.Find("div.cardMovil").PointerMove(new PointerEventArgs { OffsetX = 500, OffsetY = 500 });
            Assert.Contains("rotateX(10deg)", cut.Find("div.cardMovil").GetAttribute("style"));
            // es-ES writes decimals with a comma, yet 7.5 must still come out with a point for the
            // CSS to parse.
            CultureInfo.CurrentCulture = new CultureInfo("es-ES");
            cut.Find("div.cardMovil").PointerMove(new PointerEventArgs { OffsetX = 125, OffsetY = 375 });
            Assert.Contains("rotateY(7.5deg) rotateX(5deg)", cut.Find("div.cardMovil").GetAttribute("style"));
        }
    }
}
