using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace cf_Perfil.Pages
{
    [Route("/accountDos")]
    public partial class AccountDos : ComponentBase
    {
        /// <summary>
        /// The framework sets this property before the first render. DeletePicture and SaveChanges
        /// use it to raise toast messages, so neither works without it.
        /// </summary>
        [Inject]
        private ISnackbar Snackbar { get; set; }

        /// <summary>
        /// Set by the reference capture in BuildContactTab once the MudForm instance exists. It
        /// stays null until the first render of the contact tab has built the form.
        /// </summary>
        private MudForm form;
        /// <summary>
        /// PasswordMatch reads this field's Value as the first password, so the field must point at
        /// a rendered text field before that validator runs.
        /// </summary>
        private MudTextField<string> pwField1;

        /// <summary>
        /// The avatar branch in BuildAvatarCard depends on this value. A null link shows
        /// AvatarIcon, and any other value is used as the image source. DeletePicture switches it
        /// between null and this path.
        /// </summary>
        public string AvatarImageLink { get; set; } = "img/Foto.JPG";
        public string AvatarButtonText { get; set; } = "Eliminar Imagen";
        /// <summary>
        /// This colour is also the toggle state that DeletePicture checks. Error means the picture
        /// is shown, and Primary means it has been removed.
        /// </summary>
        public Color AvatarButtonColor { get; set; } = MudBlazor.Color.Error;
        /// <summary>
        /// Stays null while the picture is shown. DeletePicture fills it only when it clears the
        /// image link.
        /// </summary>
        public string AvatarIcon { get; set; }
        public string FirstName { get; set; } = "Juan";
        public string LastName { get; set; } = "Pérez";
        public string JobTitle { get; set; } = "Software Engineer Developer - Bogotá DC, Colombia";
        public string Email { get; set; } = "Youcanprobably@findout.example";
        public bool FriendSwitch { get; set; } = true;
        public bool NotificationEmail_1 { get; set; } = true;
        public bool NotificationEmail_2 { get; set; } = false;
        public bool NotificationEmail_3 { get; set; } = false;
        public bool NotificationEmail_4 { get; set; } = true;
        public bool NotificationChat_1 { get; set; } = false;
        public bool NotificationChat_2 { get; set; } = true;
        public bool NotificationChat_3 { get; set; } = true;
        public bool NotificationChat_4 { get; set; } = false;

        List<trabajo> listadoTrabajo = new List<trabajo>();

        /// <summary>
        /// Flips the avatar between two states on each click. Example: the starting state is Error,
        /// so the first click clears the link, sets the icon, changes the text to "Subir Imagen"
        /// and sets the colour to Primary. The second click restores the image, text and Error
        /// colour and shows a toast. The new values appear because the click callback makes the
        /// component render again.
        /// </summary>
        private void DeletePicture()
        {
            // The test is on the colour, not on the image link. Any colour other than Primary
            // counts as "picture shown", so the first branch removes it.
            if (AvatarButtonColor != Color.Primary)
            {
                AvatarImageLink = null;
                AvatarIcon = Icons.Material.Outlined.SentimentVeryDissatisfied;
                AvatarButtonText = "Subir Imagen";
                AvatarButtonColor = Color.Primary;
            }
            else
            {
                AvatarImageLink = "img/Foto.JPG";
                AvatarIcon = null;
                AvatarButtonText = "Eliminar Imagen";
                AvatarButtonColor = Color.Error;
                // The toast appears only when the picture is restored, and it gets a close icon.
                // Removing the picture raises no toast.
                Snackbar.Add("Mejor como estaba...", Severity.Error, config => { config.ShowCloseIcon = true; });
            }
        }

        /// <summary>
        /// Forwards the message and severity unchanged to the snackbar with the close icon turned
        /// off. The Ejecutar button in BuildSummaryCard is the caller.
        /// </summary>
        private void SaveChanges(string message, Severity severity)
        {
            Snackbar.Add(message, severity, config => { config.ShowCloseIcon = false; });
        }
    }

    public partial class AccountDos
    {
        /// <summary>
        /// A lazy validator: each failed rule yields one message, and an empty sequence means the
        /// password passed every check. Example: "abc" yields three messages (length, capital
        /// letter, digit), and "Abcdefg1" yields none.
        /// </summary>
        private IEnumerable<string> PasswordStrength(string pw)
        {
            // Null, empty or whitespace input yields a single message and then stops. This keeps
            // the Regex.IsMatch calls below from receiving null, which would throw
            // ArgumentNullException.
            if (string.IsNullOrWhiteSpace(pw))
            {
                yield return "Password is required!";
                yield break;
            }
            // Length counts UTF-16 code units, so 7 characters fails and 8 passes.
            if (pw.Length < 8)
                yield return "Password must be at least of length 8";
            // The class [A-Z] matches only unaccented ASCII capitals. A letter such as "Ñ" does
            // not satisfy this rule.
            if (!Regex.IsMatch(pw, @"[A-Z]"))
                yield return "Password must contain at least one capital letter";
            if (!Regex.IsMatch(pw, @"[a-z]"))
                yield return "Password must contain at least one lowercase letter";
            if (!Regex.IsMatch(pw, @"[0-9]"))
                yield return "Password must contain at least one digit";
        }

        /// <summary>
        /// Returns null when the text equals the first field's value and an error string otherwise.
        /// The string != operator compares ordinally and case-sensitively, and two nulls count as
        /// equal.
        /// </summary>
        private string PasswordMatch(string arg)
        {
            if (pwField1.Value != arg)
                return "Passwords don't match";
            return null;
        }
    }


    public partial class AccountDos
    {
        public class trabajo
        {
            private string Titulo { get; set; }
            private string Fecha { get; set; }
            private string Cargo { get; set; }
            private string Negocio { get; set; }
            private string Aptitudes { get; set; }
        }
    }

    public partial class AccountDos
    {
        /// <summary>
        /// Each entry is inserted as raw markup, in array order, with dividers around it. Any tags
        /// in these strings would render as HTML rather than as text.
        /// </summary>
        private static readonly string[] SkillLines =
        {
            "-\tWeb API Net Core 5 / Blazor / ASP.NET MVC Framework / Razor / C# / Entity Framework (4.5 - 4.8) / Linq / Net Core (2.2 - 3.0) / JavaScript / JQuery / Bootstrap 3 & 4",
            "-\tServicios SOAP y API REST, Postman / SoapUI",
            "-\tWPF",
            "-\tPHP / Framework 5.0 Laravel",
            "-\tSQL Server (2014 - 2018)\r\n-\tMySQL – PostgreSQL",
            "-\tAzure DevOps Server (Team Foundation Version Control – Git)\r\n-\tGitHub"
        };

        /// <summary>
        /// A named-tuple array. BuildJobsTab renders one card per entry in this order. In
        /// BuildJobCard, Company and Period go out as encoded text, while Role, Business and
        /// Description are inserted as markup.
        /// </summary>
        private static readonly (string Company, string Period, string Role, string Business, string Description)[] Jobs =
        {
            ("Consultora Norte - Pagos Rápidos", "Julio 2020 – Act.",
                "-\tIngeniero desarrollador",
                "Negocio: Financieros.",
                "-\tNuevos desarrollos y soporte de aplicaciones web / ASP.NET MVC Framework / C# / Razor / JQuery / SQL / Team Fundación Server."),
            ("SOFTWARE DE SEGUROS DEL SUR", "Marzo 2018 - Julio 2020",
                "- Analista desarrollador Senior.",
                "Negocio: Seguros.",
                "- Nuevos desarrollos y soporte aplicaciones en Servicios SOAP REST / ASP.NET MVC Framework / C# / Razor / JQuery / SQL, Framework propio de la compañía / Servicios SOAP / Linq / Net Core 2.2 / Git, clientes LATAM"),
            ("GRUPO LOGÍSTICO EJEMPLO", "Junio 2016 –marzo 2018",
                "- Ingeniero Consultor y Desarrollador.",
                "Negocios: WMS, Pedidos Online, Sistemas ERP",
                "- Nuevos desarrollos y soporte aplicaciones Web y escritorio / C# / WPF / Razor / SQL / Git, Clientes Colombia – Ecuador"),
            ("MANUFACTURAS EJEMPLO LTDA", "Dic 2015 – junio 2016",
                "- Pasante Sena en Análisis y desarrollo de Sistemas de información.",
                "Negocio: Sistema control de planta",
                "- Desarrollo del sistema para el Control de planta / PHP Framework Laravel 5.0 / Diseño Responsivo Bootstrap 3 / PostgreSQL."),
            ("SENA", "Marzo 2015 – diciembre 2015",
                "- Estudiante en análisis y desarrollo de Sistemas de información",
                "Negocio: Sistema gestión contractual de instructores de la institución SENA",
                "- Desarrollo del Sistema gestión contractual de instructores de la institución SENA - CENTRO DE GESTIÓN DE MERCADOS, LOGÍSTICA Y TECNOLOGÍA DE INFORMACIÓN/ PHP Framework Laravel 5.0 / Diseño Responsivo Bootstrap 3 / MySQL")
        };

        /// <summary>
        /// Inserted verbatim as raw HTML by BuildContactTab, so the quoted attributes and the
        /// anchor reach the page exactly as written here.
        /// </summary>
        private const string ProfileBadgeMarkup =
            "<div class=\"LI-profile-badge\" data-version=\"v1\" data-size=\"large\" data-locale=\"es_ES\" data-type=\"vertical\" data-theme=\"dark\" data-vanity=\"jperez\">" +
            "<a class=\"LI-simple-link\" href=\"https://profile.example/in/jperez?trk=profile-badge\">Juan Carlos Pérez Gómez</a></div>";

        /// <summary>
        /// Builds the page by hand, so every child fragment receives its own RenderTreeBuilder and
        /// its sequence numbers restart at 0. Sequence numbers must be constant literals at each
        /// call site so that diffing can match frames between renders. The tab panels come out in a
        /// fixed order: General, Trabajos / Proyectos, Contacto.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<MudTabs>(0);
            builder.AddAttribute(1, "Elevation", 25);
            builder.AddAttribute(2, "Color", Color.Transparent);
            builder.AddAttribute(3, "Rounded", true);
            builder.AddAttribute(4, "PanelClass", "mt-6");
            // MudTabs renders this fragment, and each MudTabPanel inside it becomes one tab. Each
            // panel's content comes from a method group cast to RenderFragment, which works
            // because those methods take a single RenderTreeBuilder.
            builder.AddAttribute(5, "ChildContent", (RenderFragment)(tabs =>
            {
                tabs.OpenComponent<MudTabPanel>(0);
                tabs.AddAttribute(1, "Text", "General");
                tabs.AddAttribute(2, "ChildContent", (RenderFragment)BuildGeneralTab);
                tabs.CloseComponent();

                // Gaps in the numbers (0, 3, 6) are allowed. Numbers only need to increase within
                // one builder and stay the same from render to render.
                tabs.OpenComponent<MudTabPanel>(3);
                tabs.AddAttribute(4, "Text", "Trabajos / Proyectos");
                tabs.AddAttribute(5, "ChildContent", (RenderFragment)BuildJobsTab);
                tabs.CloseComponent();

                tabs.OpenComponent<MudTabPanel>(6);
                tabs.AddAttribute(7, "Text", "Contacto");
                tabs.AddAttribute(8, "ChildContent", (RenderFragment)BuildContactTab);
                tabs.CloseComponent();
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// Splits the General tab into a 12-column grid. The avatar item takes 4 columns on sm and
        /// 3 on md, and the summary takes 8 and 9. Each pair sums to 12, so the two share a row,
        /// and on xs both take full width and stack.
        /// </summary>
        private void BuildGeneralTab(RenderTreeBuilder builder)
        {
            builder.OpenComponent<MudGrid>(0);
            builder.AddAttribute(1, "ChildContent", (RenderFragment)(grid =>
            {
                grid.OpenComponent<MudItem>(0);
                grid.AddAttribute(1, "xs", 12);
                grid.AddAttribute(2, "sm", 4);
                grid.AddAttribute(3, "md", 3);
                grid.AddAttribute(4, "ChildContent", (RenderFragment)BuildAvatarCard);
                grid.CloseComponent();

                grid.OpenComponent<MudItem>(5);
                grid.AddAttribute(6, "xs", 12);
                grid.AddAttribute(7, "sm", 8);
                grid.AddAttribute(8, "md", 9);
                grid.AddAttribute(9, "ChildContent", (RenderFragment)BuildSummaryCard);
                grid.CloseComponent();
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// Reads the avatar fields on every render, so after DeletePicture changes them, the next
        /// render picks up the new link, icon, button text and colour.
        /// </summary>
        private void BuildAvatarCard(RenderTreeBuilder builder)
        {
            builder.OpenComponent<MudCard>(0);
            builder.AddAttribute(1, "Elevation", 25);
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(card =>
            {
                card.OpenComponent<MudCardHeader>(0);
                // The empty fragment still emits the header component, with nothing inside it.
                card.AddAttribute(1, "CardHeaderContent", (RenderFragment)(header => { }));
                card.CloseComponent();

                card.OpenComponent<MudCardContent>(2);
                card.AddAttribute(3, "ChildContent", (RenderFragment)(content =>
                {
                    content.OpenElement(0, "div");
                    content.AddAttribute(1, "class", "d-flex justify-center mb-4");
                    content.OpenComponent<MudAvatar>(2);
                    // Fixes the avatar to a 100px square whether it holds the image or the icon.
                    content.AddAttribute(4, "Style", "height:100px; width:100px;");
                    content.AddAttribute(5, "ChildContent", (RenderFragment)(avatar =>
                    {
                        // The icon is only added while there is no image link. Otherwise the
                        // MudAvatar holds the image.
                        if (AvatarImageLink == null)
                        {
                            avatar.OpenComponent<MudIcon>(0);
                            avatar.AddAttribute(1, "Icon", AvatarIcon);
                            avatar.AddAttribute(2, "Size", Size.Large);
                            avatar.CloseComponent();
                        }
                        else
                        {
                            // The image and icon branches use different sequence numbers (3 and
                            // 0). When the branch flips, the diff therefore treats them as
                            // different frames and swaps one component for the other.
                            avatar.OpenComponent<MudImage>(3);
                            avatar.AddAttribute(4, "Src", AvatarImageLink);
                            avatar.CloseComponent();
                        }
                    }));
                    content.CloseComponent();
                    content.CloseElement();

                    content.OpenComponent<MudText>(6);
                    content.AddAttribute(7, "Align", Align.Center);
                    content.AddAttribute(8, "ChildContent", (RenderFragment)(text =>
                    {
                        // Three encoded text pieces render as first name, a space, then last name.
                        // A null name renders as nothing.
                        text.AddContent(0, FirstName);
                        text.AddContent(1, " ");
                        text.AddContent(2, LastName);
                    }));
                    content.CloseComponent();

                    content.OpenComponent<MudText>(9);
                    content.AddAttribute(10, "Align", Align.Center);
                    content.AddAttribute(11, "ChildContent", (RenderFragment)(text => text.AddContent(0, JobTitle)));
                    content.CloseComponent();
                }));
                card.CloseComponent();

                card.OpenComponent<MudCardActions>(4);
                card.AddAttribute(5, "Class", "d-flex justify-center");
                card.AddAttribute(6, "ChildContent", (RenderFragment)(actions =>
                {
                    actions.OpenComponent<MudButton>(0);
                    // Passing this as the receiver makes Blazor re-render this component after
                    // DeletePicture returns. That re-render is what makes the toggle visible.
                    actions.AddAttribute(1, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, DeletePicture));
                    // Read at render time, so the button shows Error while the picture is present
                    // and Primary after it is removed.
                    actions.AddAttribute(2, "Color", AvatarButtonColor);
                    actions.AddAttribute(3, "ChildContent", (RenderFragment)(button => button.AddContent(0, AvatarButtonText)));
                    actions.CloseComponent();
                }));
                card.CloseComponent();
            }));
            builder.CloseComponent();
        }

        private void BuildSummaryCard(RenderTreeBuilder builder)
        {
            builder.OpenComponent<MudCard>(0);
            builder.AddAttribute(1, "Elevation", 25);
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(card =>
            {
                card.OpenComponent<MudCardHeader>(0);
                card.AddAttribute(1, "CardHeaderContent", (RenderFragment)(header =>
                {
                    header.OpenComponent<MudText>(0);
                    header.AddAttribute(1, "Typo", Typo.h3);
                    // AddMarkupContent inserts the string as raw HTML rather than as encoded text.
                    header.AddAttribute(2, "ChildContent", (RenderFragment)(text => text.AddMarkupContent(0, "Soy Juan 👋... Desarrollador Full Stack!")));
                    header.CloseComponent();
                }));
                card.CloseComponent();

                card.OpenComponent<MudCardContent>(2);
                card.AddAttribute(3, "ChildContent", (RenderFragment)(content =>
                {
                    content.OpenComponent<MudGrid>(0);
                    content.AddAttribute(1, "ChildContent", (RenderFragment)(grid =>
                    {
                        grid.OpenComponent<MudItem>(0);
                        grid.AddAttribute(1, "xs", 12);
                        grid.AddAttribute(2, "ChildContent", (RenderFragment)(item =>
                        {
                            item.OpenComponent<MudText>(0);
                            item.AddAttribute(1, "ChildContent", (RenderFragment)(text => text.AddMarkupContent(0, "<b>Ingeniero de Sistemas, +5 años de experiencia Full Stack developer en WebApps, Servicios API y aplicaciones de escritorio</b>")));
                            item.CloseComponent();

                            item.OpenComponent<MudText>(2);
                            item.AddAttribute(3, "Typo", Typo.body2);
                            item.AddAttribute(4, "ChildContent", (RenderFragment)(text =>
                            {
                                text.OpenComponent<MudDivider>(0);
                                text.CloseComponent();
                                // One divider comes before the first line and one after each line,
                                // so N lines give N+1 dividers. The six entries here give seven.
                                // Reusing the same sequence numbers on every pass is allowed: loop
                                // frames are matched by their position.
                                foreach (var line in SkillLines)
                                {
                                    text.AddMarkupContent(1, line);
                                    text.OpenComponent<MudDivider>(2);
                                    text.CloseComponent();
                                }
                            }));
                            item.CloseComponent();
                        }));
                        grid.CloseComponent();
                    }));
                    content.CloseComponent();
                }));
                card.CloseComponent();

                card.OpenComponent<MudCardActions>(4);
                card.AddAttribute(5, "Class", "pb-4 pl-4");
                card.AddAttribute(6, "ChildContent", (RenderFragment)(actions =>
                {
                    actions.OpenComponent<MudButton>(0);
                    // The lambda fixes the message and Success severity. SaveChanges then shows
                    // the toast without a close icon.
                    actions.AddAttribute(1, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => SaveChanges("Ejecutado!... ¿?", Severity.Success)));
                    actions.AddAttribute(2, "Variant", Variant.Outlined);
                    actions.AddAttribute(3, "EndIcon", "fas fa-play-circle");
                    actions.AddAttribute(4, "Color", Color.Tertiary);
                    // An automatic left margin pushes the button to the far end of the actions row
                    // when that row is laid out as flex.
                    actions.AddAttribute(5, "Class", "ml-auto");
                    actions.AddAttribute(6, "ChildContent", (RenderFragment)(button => button.AddMarkupContent(0, "Ejecutar")));
                    actions.CloseComponent();
                }));
                card.CloseComponent();
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// Emits one grid item per Jobs entry. At 6 of 12 columns on sm and md, two cards fit per
        /// row, so the five jobs make rows of 2, 2 and 1. Each lambda captures its own job, because
        /// a C# foreach variable is new on each iteration.
        /// </summary>
        private void BuildJobsTab(RenderTreeBuilder builder)
        {
            builder.OpenComponent<MudGrid>(0);
            builder.AddAttribute(1, "ChildContent", (RenderFragment)(grid =>
            {
                foreach (var job in Jobs)
                {
                    grid.OpenComponent<MudItem>(0);
                    grid.AddAttribute(1, "xs", 12);
                    grid.AddAttribute(2, "sm", 6);
                    grid.AddAttribute(3, "md", 6);
                    grid.AddAttribute(4, "ChildContent", (RenderFragment)(item =>
                        BuildJobCard(item, job.Company, job.Period, job.Role, job.Business, job.Description)));
                    grid.CloseComponent();
                }
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// Static because it uses only its arguments. It writes into the builder of the grid item
        /// fragment that calls it.
        /// </summary>
        private static void BuildJobCard(RenderTreeBuilder builder, string company, string period, string role, string business, string description)
        {
            builder.OpenComponent<MudCard>(0);
            builder.AddAttribute(1, "ChildContent", (RenderFragment)(card =>
            {
                card.OpenComponent<MudCardHeader>(0);
                card.AddAttribute(1, "CardHeaderContent", (RenderFragment)(header =>
                {
                    header.OpenComponent<MudText>(0);
                    header.AddAttribute(1, "ChildContent", (RenderFragment)(text => text.AddContent(0, company)));
                    header.CloseComponent();
                }));
                // The period appears as a text-style button in the header actions slot. It has no
                // click handler, so it acts only as a label.
                card.AddAttribute(2, "CardHeaderActions", (RenderFragment)(headerActions =>
                {
                    headerActions.OpenComponent<MudButton>(0);
                    headerActions.AddAttribute(1, "Variant", Variant.Text);
                    headerActions.AddAttribute(2, "Color", Color.Primary);
                    headerActions.AddAttribute(3, "ChildContent", (RenderFragment)(button => button.AddContent(0, period)));
                    headerActions.CloseComponent();
                }));
                card.CloseComponent();

                card.OpenComponent<MudCardContent>(3);
                card.AddAttribute(4, "ChildContent", (RenderFragment)(content =>
                {
                    content.OpenComponent<MudGrid>(0);
                    content.AddAttribute(1, "ChildContent", (RenderFragment)(grid =>
                    {
                        grid.OpenComponent<MudText>(0);
                        grid.AddAttribute(1, "Typo", Typo.body1);
                        // The role string goes into the markup unencoded, inside the bold tags, so
                        // any tags it contains are rendered as HTML.
                        grid.AddAttribute(2, "ChildContent", (RenderFragment)(text => text.AddMarkupContent(0, "<b>" + role + "</b>")));
                        grid.CloseComponent();

                        grid.OpenComponent<MudText>(3);
                        grid.AddAttribute(4, "Typo", Typo.body1);
                        grid.AddAttribute(5, "ChildContent", (RenderFragment)(text => text.AddMarkupContent(0, "<b>" + business + "</b>")));
                        grid.CloseComponent();

                        grid.OpenComponent<MudText>(6);
                        grid.AddAttribute(7, "Typo", Typo.body2);
                        grid.AddAttribute(8, "ChildContent", (RenderFragment)(text => text.AddMarkupContent(0, description)));
                        grid.CloseComponent();
                    }));
                    content.CloseComponent();
                }));
                card.CloseComponent();
            }));
            builder.CloseComponent();
        }

        /// <summary>
        /// Wraps the contact card in a MudForm and captures the form instance into the form field.
        /// </summary>
        private void BuildContactTab(RenderTreeBuilder builder)
        {
            builder.OpenComponent<MudForm>(0);
            builder.AddAttribute(1, "ChildContent", (RenderFragment)(formContent =>
            {
                formContent.OpenComponent<MudCard>(0);
                formContent.AddAttribute(1, "ChildContent", (RenderFragment)(card =>
                {
                    card.OpenComponent<MudCardHeader>(0);
                    card.AddAttribute(1, "CardHeaderContent", (RenderFragment)(header =>
                    {
                        header.OpenComponent<MudText>(0);
                        header.AddAttribute(1, "ChildContent", (RenderFragment)(text => text.AddContent(0, "Linked")));
                        header.CloseComponent();
                    }));
                    card.CloseComponent();

                    card.OpenComponent<MudCardContent>(2);
                    card.AddAttribute(3, "ChildContent", (RenderFragment)(content =>
                    {
                        content.OpenComponent<MudGrid>(0);
                        content.AddAttribute(1, "ChildContent", (RenderFragment)(grid =>
                        {
                            grid.OpenComponent<MudItem>(0);
                            grid.AddAttribute(1, "xs", 12);
                            grid.AddAttribute(2, "md", 6);
                            // The badge string is written into the grid item as raw markup.
                            grid.AddAttribute(3, "ChildContent", (RenderFragment)(item => item.AddMarkupContent(0, ProfileBadgeMarkup)));
                            grid.CloseComponent();
                        }));
                        content.CloseComponent();
                    }));
                    card.CloseComponent();
                }));
                formContent.CloseComponent();
            }));
            // The reference capture has to follow the component's attributes and come before
            // CloseComponent. It runs when the form instance is created and assigns it to the form
            // field.
            builder.AddComponentReferenceCapture(2, value => form = (MudForm)value);
            builder.CloseComponent();
        }
    }
}
