/*
 * Loads an array of weather forecasts over HTTP in OnInitializedAsync and shows them in a
 * sortable, paged MudBlazor table. BuildRenderTree branches on the forecasts field: while it is
 * null a spinner is drawn, and once the awaited request has filled it, the component renders again
 * with the table. Each header cell wraps a sort label that is given a key selector over
 * WeatherForecast, and a row template turns each forecast into four cells. The nested
 * WeatherForecast class is the shape the JSON is read into, with Fahrenheit computed from Celsius.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;
using System;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Json;
using System.Threading.Tasks;

namespace cf_Perfil.Pages
{
    [Route("/fetchdata")]
    public class FetchData : ComponentBase
    {
        [Inject]
        private HttpClient Http { get; set; }

        /// <summary>
        /// Null until the request completes. It stays null if the response body is JSON null, and
        /// then the spinner never goes away.
        /// </summary>
        private WeatherForecast[] forecasts;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<MudContainer>(0);
            builder.AddAttribute(1, "MaxWidth", MaxWidth.Medium);
            builder.AddAttribute(2, "Class", "mt-16");
            builder.AddAttribute(3, "ChildContent", (RenderFragment)(content =>
            {
                content.OpenComponent<MudText>(4);
                content.AddAttribute(5, "Typo", Typo.h3);
                content.AddAttribute(6, "GutterBottom", true);
                content.AddAttribute(7, "ChildContent", (RenderFragment)(title => title.AddContent(8, "Weather forecast")));
                content.CloseComponent();

                content.OpenComponent<MudText>(9);
                content.AddAttribute(10, "Class", "mb-8");
                content.AddAttribute(11, "ChildContent", (RenderFragment)(text => text.AddContent(12, "This component demonstrates fetching data from the server.")));
                content.CloseComponent();

                // The spinner and the table use disjoint sequence ranges (13 to 15 and 16 to 66),
                // so switching branches replaces one subtree with the other.
                if (forecasts == null)
                {
                    content.OpenComponent<MudProgressCircular>(13);
                    content.AddAttribute(14, "Color", Color.Default);
                    content.AddAttribute(15, "Indeterminate", true);
                    content.CloseComponent();
                }
                else
                {
                    content.OpenComponent<MudTable<WeatherForecast>>(16);
                    content.AddAttribute(17, "Items", forecasts);
                    content.AddAttribute(18, "Hover", true);
                    content.AddAttribute(19, "SortLabel", "Sort By");
                    content.AddAttribute(20, "Elevation", 0);
                    // One MudTh is drawn per column, in the same order as the cells in
                    // RowTemplate, so the headers line up with the values.
                    content.AddAttribute(21, "HeaderContent", (RenderFragment)(header =>
                    {
                        header.OpenComponent<MudTh>(22);
                        header.AddAttribute(23, "ChildContent", (RenderFragment)(th =>
                        {
                            th.OpenComponent<MudTableSortLabel<WeatherForecast>>(24);
                            // SortBy returns object, so the int and DateTime keys are boxed; the
                            // table sorts rows by these keys.
                            th.AddAttribute(25, "SortBy", new Func<WeatherForecast, object>(x => x.Date));
                            th.AddAttribute(26, "ChildContent", (RenderFragment)(label => label.AddContent(27, "Date")));
                            th.CloseComponent();
                        }));
                        header.CloseComponent();

                        header.OpenComponent<MudTh>(28);
                        header.AddAttribute(29, "ChildContent", (RenderFragment)(th =>
                        {
                            th.OpenComponent<MudTableSortLabel<WeatherForecast>>(30);
                            th.AddAttribute(31, "SortBy", new Func<WeatherForecast, object>(x => x.TemperatureC));
                            th.AddAttribute(32, "ChildContent", (RenderFragment)(label => label.AddContent(33, "Temp. (C)")));
                            th.CloseComponent();
                        }));
                        header.CloseComponent();

                        header.OpenComponent<MudTh>(34);
                        header.AddAttribute(35, "ChildContent", (RenderFragment)(th =>
                        {
                            th.OpenComponent<MudTableSortLabel<WeatherForecast>>(36);
                            // Only this column sets InitialDirection, asking the table to start
                            // sorted ascending by Fahrenheit.
                            th.AddAttribute(37, "InitialDirection", SortDirection.Ascending);
                            th.AddAttribute(38, "SortBy", new Func<WeatherForecast, object>(x => x.TemperatureF));
                            th.AddAttribute(39, "ChildContent", (RenderFragment)(label => label.AddContent(40, "Temp. (F)")));
                            th.CloseComponent();
                        }));
                        header.CloseComponent();

                        header.OpenComponent<MudTh>(41);
                        header.AddAttribute(42, "ChildContent", (RenderFragment)(th =>
                        {
                            th.OpenComponent<MudTableSortLabel<WeatherForecast>>(43);
                            th.AddAttribute(44, "SortBy", new Func<WeatherForecast, object>(x => x.Summary));
                            th.AddAttribute(45, "ChildContent", (RenderFragment)(label => label.AddContent(46, "Summary")));
                            th.CloseComponent();
                        }));
                        header.CloseComponent();
                    }));
                    // The table calls this RenderFragment<WeatherForecast> with each forecast it
                    // shows as context and gets back the fragment that writes that row's cells.
                    content.AddAttribute(47, "RowTemplate", (RenderFragment<WeatherForecast>)(context => row =>
                    {
                        row.OpenComponent<MudTd>(48);
                        // DataLabel gives the cell a caption for MudTable's stacked layout on
                        // narrow screens.
                        row.AddAttribute(49, "DataLabel", "Date");
                        row.AddAttribute(50, "ChildContent", (RenderFragment)(cell => cell.AddContent(51, context.Date)));
                        row.CloseComponent();

                        row.OpenComponent<MudTd>(52);
                        row.AddAttribute(53, "DataLabel", "Temp. (C)");
                        row.AddAttribute(54, "ChildContent", (RenderFragment)(cell => cell.AddContent(55, context.TemperatureC)));
                        row.CloseComponent();

                        row.OpenComponent<MudTd>(56);
                        row.AddAttribute(57, "DataLabel", "Temp. (F)");
                        row.AddAttribute(58, "ChildContent", (RenderFragment)(cell => cell.AddContent(59, context.TemperatureF)));
                        row.CloseComponent();

                        row.OpenComponent<MudTd>(60);
                        row.AddAttribute(61, "DataLabel", "Summary");
                        row.AddAttribute(62, "ChildContent", (RenderFragment)(cell => cell.AddContent(63, context.Summary)));
                        row.CloseComponent();
                    }));
                    content.AddAttribute(64, "PagerContent", (RenderFragment)(pager =>
                    {
                        pager.OpenComponent<MudTablePager>(65);
                        // The pager offers 50 or 100 rows per page.
                        pager.AddAttribute(66, "PageSizeOptions", new int[] { 50, 100 });
                        pager.CloseComponent();
                    }));
                    content.CloseComponent();
                }
            }));
            builder.CloseComponent();
        }

        protected override async Task OnInitializedAsync()
        {
            // The relative path is resolved against the injected client's BaseAddress. The first
            // render happens when this await yields, and ComponentBase renders again after it
            // finishes. A failed request throws and is not caught here.
            forecasts = await Http.GetFromJsonAsync<WeatherForecast[]>("sample-data/weather.json");
        }

        /// <summary>
        /// Target type for the JSON array. Under the web defaults used by GetFromJsonAsync,
        /// property names match case-insensitively.
        /// </summary>
        public class WeatherForecast
        {
            public DateTime Date { get; set; }

            public int TemperatureC { get; set; }

            /// <summary>
            /// Computed on every read. Dividing by 0.5556 approximates multiplying by 1.8, and the
            /// int cast truncates toward zero, so 20 C gives 35.997, then 35, then 67, and -5 C
            /// gives -8.999, then -8, then 24.
            /// </summary>
            public int TemperatureF => 32 + (int)(TemperatureC / 0.5556);

            public string Summary { get; set; }
        }
    }
}
