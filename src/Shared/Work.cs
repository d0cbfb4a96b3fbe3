/*
 * Renders a résumé-style profile page as a MudBlazor grid, built in C# on a RenderTreeBuilder
 * rather than in Razor markup. BuildRenderTree opens one MudGrid. Its child content is a
 * full-width item holding the profile card from RenderProfile, then one card per job added through
 * AddExperience, in call order. The static helpers write into whatever builder the enclosing
 * fragment passes them. AddText is the shared leaf that every text line goes through. No state is
 * kept between renders.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using MudBlazor;

namespace cf_Perfil.Shared
{
    public class Work : ComponentBase
    {
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Sequence numbers must stay constant for each call site, so that Blazor's diff
            // matches frames across renders. Never compute them from data.
            builder.OpenComponent<MudGrid>(0);
            // Parameter names such as "ChildContent" are plain strings. A misspelt name compiles
            // but fails at runtime when the component receives its parameters.
            builder.AddAttribute(1, "ChildContent", (RenderFragment)(grid =>
            {
                grid.OpenComponent<MudItem>(2);
                // xs 12 spans all twelve grid columns at every breakpoint, so the profile card
                // sits alone on its own row above the job cards.
                grid.AddAttribute(3, "xs", 12);
                // The method group converts to RenderFragment because RenderProfile takes a single
                // RenderTreeBuilder and returns nothing.
                grid.AddAttribute(4, "ChildContent", (RenderFragment)RenderProfile);
                grid.CloseComponent();

                // Each call appends a sibling MudItem to this same grid fragment, so cards appear
                // in the order of these calls. The leading "-\t" is a literal dash and tab that is
                // part of the shown text.
                AddExperience(grid,
                    "ITBF CONSULTEN -EFECTY",
                    "Julio 2020 – Act.",
                    "-\tIngeniero desarrollador",
                    "Negocio: Financieros.",
                    "-\tNuevos desarrollos y soporte de aplicaciones web / ASP.NET MVC Framework / C# / Razor / JQuery / SQL / Team Fundación Server.");

                AddExperience(grid,
                    "SISTRAN ANDINA",
                    "Marzo 2018 - Julio 2020",
                    "-\tAnalista desarrollador Senior.",
                    "Negocio: Seguros.",
                    "-\tNuevos desarrollos y soporte aplicaciones en Servicios SOAP REST / ASP.NET MVC Framework / C# / Razor / JQuery / SQL, Framework propio de la compañía / Servicios SOAP / Linq / Net Core 2.2 / Git, clientes LATAM");

                AddExperience(grid,
                    "PANGEA GROUP",
                    "Junio 2016 –marzo 2018",
                    "-\tIngeniero Consultor y Desarrollador.",
                    "Negocios: WMS, Pedidos Online, Sistemas ERP",
                    "-\tNuevos desarrollos y soporte aplicaciones Web y escritorio / C# / WPF / Razor / SQL / Git, Clientes Colombia – Ecuador");

                AddExperience(grid,
                    "INVERSIONES PANZZER S. A",
                    "Dic 2015 – junio 2016",
                    "-\tPasante Sena en Análisis y desarrollo de Sistemas de información.",
                    "Negocio: Sistema control de planta",
                    "-\tDesarrollo del sistema para el Control de planta / PHP Framework Laravel 5.0 / Diseño Responsivo Bootstrap 3 / PostgreSQL.");

                AddExperience(grid,
                    "SENA, CENTRO DE GESTIÓN DE MERCADOS, LOGÍSTICA Y TECNOLOGÍA DE INFORMACIÓN",
                    "Marzo 2015 – diciembre 2015",
                    "-\tEstudiante en análisis y desarrollo de Sistemas de información",
                    "Negocio: Sistema gestión contractual de instructores de la institución SENA",
                    "-\tDesarrollo del Sistema gestión contractual de instructores de la institución SENA / PHP Framework Laravel 5.0 / Diseño Responsivo Bootstrap 3 / MySQL");
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// Builds a card with an avatar and name header, then content lines giving the summary and
        /// skills. It is invoked by MudItem when that item renders its child content.
        /// </summary>
        private static void RenderProfile(RenderTreeBuilder builder)
        {
            builder.OpenComponent<MudCard>(0);
            builder.AddAttribute(1, "ChildContent", (RenderFragment)(card =>
            {
                card.OpenComponent<MudCardHeader>(2);
                card.AddAttribute(3, "CardHeaderAvatar", (RenderFragment)(avatar =>
                {
                    avatar.OpenComponent<MudAvatar>(4);
                    avatar.AddAttribute(5, "ChildContent", (RenderFragment)(photo =>
                    {
                        // Numbering restarts at 0 here, because MudAvatar renders this fragment
                        // into its own builder, separate from the outer frames.
                        photo.OpenComponent<MudImage>(0);
                        // The relative path is resolved against the page's base address, so the
                        // file has to be served at that location.
                        photo.AddAttribute(1, "Src", "img/Foto.JPG");
                        photo.CloseComponent();
                    }));
                    // The inline size fixes the avatar at 70 by 70 pixels, and ma-2 adds a margin
                    // on all sides.
                    avatar.AddAttribute(6, "Style", "height:70px; width:70px;");
                    avatar.AddAttribute(7, "Class", "ma-2");
                    avatar.CloseComponent();
                }));
                card.AddAttribute(8, "CardHeaderContent", (RenderFragment)(header =>
                {
                    AddText(header, Typo.body1, "Daniel Esteban Rojas Prieto");
                    AddText(header, Typo.body2, "Bogotá DC, Colombia.");
                }));
                card.CloseComponent();

                card.OpenComponent<MudCardContent>(9);
                card.AddAttribute(10, "ChildContent", (RenderFragment)(content =>
                {
                    AddText(content, Typo.h5, "Ingeniero de Sistemas, +5 años de experiencia Full Stack developer en WebApps, Servicios API y aplicaciones de escritorio.");
                    AddText(content, Typo.body2,
                        "-\tWeb API Net Core 5 / Blazor / ASP.NET MVC Framework / Razor / C# / Entity Framework (4.5 - 4.8) / Linq / Net Core (2.2 - 3.0) / JavaScript / JQuery / Bootstrap 3 & 4\r\n" +
                        "-\tServicios SOAP y API REST, Postman / SoapUI\r\n" +
                        "-\tWPF\r\n" +
                        "-\tPHP / Framework 5.0 Laravel");
                    AddText(content, Typo.body2,
                        "-\tSQL Server (2014 - 2018)\r\n" +
                        "-\tMySQL – PostgreSQL");
                    AddText(content, Typo.body2,
                        "-\tAzure DevOps Server (Team Foundation Version Control – Git)\r\n" +
                        "-\tGitHub");
                }));
                card.CloseComponent();
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// Wraps one job in a responsive MudItem holding a card. The header shows the company and
        /// the period, and the body shows role, business and description.
        /// </summary>
        private static void AddExperience(RenderTreeBuilder builder, string company, string period, string role, string business, string description)
        {
            builder.OpenComponent<MudItem>(0);
            // Two cards per row from the sm breakpoint up (6 of 12 columns each), and one per row
            // on extra-small screens.
            builder.AddAttribute(1, "md", 6);
            builder.AddAttribute(2, "sm", 6);
            builder.AddAttribute(3, "xs", 12);
            // The lambdas capture the string parameters and run later, when the child components
            // render.
            builder.AddAttribute(4, "ChildContent", (RenderFragment)(item =>
            {
                item.OpenComponent<MudCard>(5);
                item.AddAttribute(6, "ChildContent", (RenderFragment)(card =>
                {
                    card.OpenComponent<MudCardHeader>(7);
                    card.AddAttribute(8, "CardHeaderContent", (RenderFragment)(header => AddText(header, Typo.h6, company)));
                    card.AddAttribute(9, "CardHeaderActions", (RenderFragment)(actions =>
                    {
                        // The period is shown as a text-variant primary button with no click
                        // handler set here, so it works only as a styled label.
                        actions.OpenComponent<MudButton>(10);
                        actions.AddAttribute(11, "Variant", Variant.Text);
                        actions.AddAttribute(12, "Color", Color.Primary);
                        actions.AddAttribute(13, "ChildContent", (RenderFragment)(child => child.AddContent(14, period)));
                        actions.CloseComponent();
                    }));
                    card.CloseComponent();

                    card.OpenComponent<MudCardContent>(15);
                    card.AddAttribute(16, "ChildContent", (RenderFragment)(content =>
                    {
                        // Passing null leaves the Typo attribute off, so these two lines use
                        // MudText's default typography.
                        AddText(content, null, role);
                        AddText(content, null, business);
                        AddText(content, Typo.body2, description);
                    }));
                    card.CloseComponent();
                }));
                item.CloseComponent();
            }));
            builder.CloseComponent();
        }

        private static void AddText(RenderTreeBuilder builder, Typo? typo, string text)
        {
            builder.OpenComponent<MudText>(0);
            // The attribute is skipped entirely rather than sent as a default, so MudText keeps
            // its own default value.
            if (typo.HasValue)
            {
                builder.AddAttribute(1, "Typo", typo.Value);
            }
            // AddContent with a string emits encoded text, so any markup inside the text shows
            // literally instead of being parsed.
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(child => child.AddContent(3, text)));
            builder.CloseComponent();
        }
    }
}
