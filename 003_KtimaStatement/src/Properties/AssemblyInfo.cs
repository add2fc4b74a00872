using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// Γενικές πληροφορίες του προγράμματος (η AboutBox τις διαβάζει από εδώ).
[assembly: AssemblyTitle("KtimaLog")]
[assembly: AssemblyDescription("Καταχώρηση και εκτύπωση δηλώσεων Κτηματολογίου")]
[assembly: AssemblyCompany("Sydevex")]
[assembly: AssemblyProduct("KtimaLog")]
[assembly: AssemblyCopyright("Copyright © Sydevex")]
[assembly: ComVisible(false)]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]

// Οι δοκιμές (tests/Tests.csproj) χρησιμοποιούν και internal κλάσεις, π.χ. KtimaLogUpdater.
[assembly: InternalsVisibleTo("Tests")]
