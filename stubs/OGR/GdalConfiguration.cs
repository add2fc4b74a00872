// Stands in for GdalConfiguration, the helper class the GDAL native NuGet package adds to a project.
// The system libgdal needs no paths set up, so only the driver registration is left to do.
public static class GdalConfiguration
{
    public static void ConfigureOgr() => OSGeo.OGR.Ogr.RegisterAll();
}
