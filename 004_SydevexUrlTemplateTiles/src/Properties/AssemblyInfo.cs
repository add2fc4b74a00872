using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: AssemblyTitle("UrlTemplateTiles")]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: InternalsVisibleTo("Tests")]
