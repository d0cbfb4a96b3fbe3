/*
 * Renders a fixed profile page as one block of raw HTML. The page has a header with a picture and
 * an introduction, a divider row, a section heading, and a vertical timeline of work and study
 * entries. Everything shown comes from one compile-time constant, so every render produces the
 * same output and the component keeps no state. The only work done is a single markup frame
 * written in BuildRenderTree. The layout relies on Bootstrap 3 grid and glyphicon classes, plus
 * custom timeline classes from stylesheets the page loads.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace cf_Perfil.Shared
{
    /// <summary>
    /// A Blazor component written as a plain class rather than a .razor template. It overrides
    /// BuildRenderTree directly, so it takes part in the normal component lifecycle while its whole
    /// output is fixed text.
    /// </summary>
    public class Profile : ComponentBase
    {
        /// <summary>
        /// The pieces are joined by constant folding, so the full string exists at compile time and
        /// nothing is concatenated at runtime. The embedded \r\n sequences and indentation pass
        /// into the DOM as whitespace text. The timeline has seven li entries that alternate
        /// between no class and timeline-inverted, starting with a plain one. A new entry should
        /// keep that alternation so panels stay on alternating sides. The string ends with the ul,
        /// the inner container div and the outermost wrapper div closing in that order. Tags must
        /// stay balanced, because the whole string is inserted as one block and an unclosed element
        /// would swallow the content after it.
        /// </summary>
        private const string Markup =
            "<div class=\"container containerwrap\"><div class=\"row myheader\"><div class=\"col-sm-4\"><img class=\"img-circle img-responsive\" style=\"width: 100%;border-radius: 22px;\" src=\"https://i.pinimg.com/originals/2a/f0/0b/2af00b77b9831ccf199a7360d8d4d39f.gif\"></div>\r\n\r\n" +
            "        <div class=\"col-sm-8 containerwrap firstsection\"><h1 class=\"colortext\">\r\n" +
            "                ¡Soy Andrés Molina!, desarrollador de software...\r\n" +
            "            </h1>\r\n" +
            "            <br>\r\n" +
            "            <p>\r\n" +
            "               Ingeniero con +5 años de experiencian en C#, WPF, Web Forms, Windows Forms, SOAP UI, XML, Javascript, HTML, CSS, HTML 5, CSS 3, Xamarin SQLServer 2008-2012-2014, MySQLServer, PostgreSQL.\r\n" +
            "               <br> Soy una persona apasionada por la tecnología y la programación. Me gusta aprender nuevas herramientas y asumir nuevos retos que aporten a mi crecimiento personal y profesional.\r\n" +
            "            </p></div></div>\r\n\r\n" +
            "    <div class=\"row laranja\"><div class=\"col-sm-12 containerwrap\"></div></div>\r\n\r\n\r\n" +
            "    <div class=\"row\"><div class=\"col-sm-12\" align=\"center\"><h1>Experiencia - Educación</h1></div></div>\r\n\r\n" +
            "    <div class=\"container\"><ul class=\"timeline\"><li><div class=\"timeline-badge comeco\"><i class=\"glyphicon glyphicon-play\"></i></div>\r\n" +
            "                <div class=\"timeline-panel\"><div class=\"timeline-heading\"><h4 class=\"timeline-title\">Tecnodata - Ingeniero de desarrollo</h4>\r\n" +
            "                        <p><small class=\"text-muted\"><i class=\"glyphicon glyphicon-time\"></i> Jul 2020 - Actualidad</small></p></div>\r\n" +
            "                    <div class=\"timeline-body\"><p>Desarrollo de aplicaciones en Pagos Rápidos, bajo el Framework .NET, SQL-Server, HTML, CSS, JavaScript, MVC, TFS.</p></div></div></li>\r\n" +
            "            <li class=\"timeline-inverted\"><div class=\"timeline-badge curso\"><i class=\"glyphicon glyphicon-fast-forward\"></i></div>\r\n" +
            "                <div class=\"timeline-panel\"><div class=\"timeline-heading\"><h4 class=\"timeline-title\">Ingeniería de sistemas - Universidad del Valle Alto</h4>\r\n" +
            "                        <p><small class=\"text-muted\"><i class=\"glyphicon glyphicon-time\"></i> 2017 – 2020</small></p></div>\r\n" +
            "                    <div class=\"timeline-body\"></div></div></li>\r\n" +
            "            <li><div class=\"timeline-badge cefet\"><i class=\"glyphicon glyphicon-road\"></i></div>\r\n" +
            "                <div class=\"timeline-panel\"><div class=\"timeline-heading\"><h4 class=\"timeline-title\">Segurisoft - Analista Desarrollador Sr.</h4>\r\n" +
            "                        <p><small class=\"text-muted\"><i class=\"glyphicon glyphicon-time\"></i> mar 2018 – jul 2020 (2 años y 5 meses)</small></p></div>\r\n" +
            "                    <div class=\"timeline-body\"><p>Desarrollar Web del componente Core para software de seguros, .Net, Razor, SQL, RabbitMQ, bootstrap, Programación SOLID y metodología de trabajo scrum</p></div></div></li>\r\n" +
            "            <li class=\"timeline-inverted\"><div class=\"timeline-badge veda\"><i class=\"glyphicon glyphicon-file\"></i></div>\r\n" +
            "                <div class=\"timeline-panel\"><div class=\"timeline-heading\"><h4 class=\"timeline-title\">Servicio Nacional de Aprendizaje (SENA)</h4>\r\n" +
            "                        <p><small class=\"text-muted\"><i class=\"glyphicon glyphicon-time\"></i> 2015 – 2016</small></p></div>\r\n" +
            "                    <div class=\"timeline-body\"><p>Tencologo en Analisis y Desarrollo de Sistemas de Informacion.</p></div></div></li>\r\n" +
            "            <li><div class=\"timeline-badge universidade\"><i class=\"glyphicon glyphicon-pencil\"></i></div>\r\n" +
            "                <div class=\"timeline-panel\"><div class=\"timeline-heading\"><h4 class=\"timeline-title\">Logistra - Ingeniero Desarrollador y Consultor de sistemas de informacion</h4>\r\n" +
            "                        <p><small class=\"text-muted\"><i class=\"glyphicon glyphicon-time\"></i> jun 2016 – mar 2018 (1 año y 10 meses)</small></p></div>\r\n" +
            "                    <div class=\"timeline-body\"><p>\r\n" +
            "                            Desarrollador de Software de sistemas WMS y Logisticos, integraciones a Sistemas ERP actuales para entorno WEB y escritorio.\r\n" +
            "                        </p></div></div></li>\r\n\r\n" +
            "            <li class=\"timeline-inverted\"><div class=\"timeline-badge success\"><i class=\"glyphicon glyphicon-search\"></i></div>\r\n" +
            "                <div class=\"timeline-panel\"><div class=\"timeline-heading\"><h4 class=\"timeline-title\">Servicio Nacional de Aprendizaje (SENA)</h4>\r\n" +
            "                        <p><small class=\"text-muted\"><i class=\"glyphicon glyphicon-time\"></i> 2013 - 2014</small></p></div>\r\n" +
            "                    <div class=\"timeline-body\"><p>Tecnico Bachiller en Programacion de Software</p></div></div></li>\r\n" +
            "            <li><div class=\"timeline-badge nowon\"><i class=\"glyphicon glyphicon-plane\"></i></div>\r\n" +
            "                <div class=\"timeline-panel\"><div class=\"timeline-heading\"><h4 class=\"timeline-title\">Bodega Digital - Desarrollador de software</h4>\r\n" +
            "                        <p><small class=\"text-muted\"><i class=\"glyphicon glyphicon-time\"></i> dic 2015 – jun 2016 (7 Meses)</small></p></div>\r\n" +
            "                    <div class=\"timeline-body\"><p>\r\n" +
            "                            Pasante Programador, Desarrollando el sistema para el control logístico en planta Software Libre Framework Laravel PHP con BD Posgrest.\r\n" +
            "                        </p></div></div></li></ul></div></div>";

        /// <summary>
        /// The Parameter attribute lets a parent set this value as a component attribute. Blazor
        /// assigns it before each render that follows a parameter change.
        /// </summary>
        [Parameter]
        public string Title { get; set; }

        /// <summary>
        /// This method runs on every render. Because it emits one frame with unchanging content,
        /// diffing finds nothing to update after the first render, and the DOM under this component
        /// is left as it was.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // AddMarkupContent inserts the string as HTML without encoding it, so any tags in
            // Markup become real elements. Sequence number 0 is enough for a single frame, but it
            // must stay a literal. Any frames added later need their own literal numbers that
            // increase in source order, or the diffing Blazor does between renders can pair up the
            // wrong frames.
            builder.AddMarkupContent(0, Markup);
        }
    }
}
