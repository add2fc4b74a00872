/*
 * Represents a database schema version as four integer parts with a validity window. It parses
 * dotted version text into those parts, prints them back, and orders two versions part by part.
 */
namespace KtimaStatement
{
    using System;

    public class DBINFO : EntityExtension
    {
        public int SchemaVersionID { get; set; }
        public System.DateTime ValidFrom { get; set; }
        public Nullable<System.DateTime> ValidTo { get; set; }
        public int Major { get; set; }
        public int Minor { get; set; }
        public int Build { get; set; }
        public int Revision { get; set; }
        public DBINFO()
        {

        }
        /// <summary>
        /// A call to new DBINFO() with no arguments binds to the parameterless constructor, not to
        /// this one with all defaults.
        /// </summary>
        public DBINFO(int major = 0, int minor = 0, int build = 0, int revision = 0)
        {
            this.Major = major;
            this.Minor = minor;
            this.Build = build;
            this.Revision = revision;
        }
        public static DBINFO SchemaVersionFromString(string versionText)
        {
            DBINFO version = new DBINFO();
            if (!string.IsNullOrEmpty(versionText))
            {
                string[] split = versionText.Split('.');
                version = new DBINFO()
                {
                    Major = short.Parse(split[0]),
                    Minor = short.Parse(split[1]),
                    Build = short.Parse(split[2]),
                    Revision = short.Parse(split[3]),
                    ValidFrom = DateTime.Now,
                    ValidTo = DateTime.Now.AddMinutes(1)
                };
            }
            return version;
        }

        public string SchemaVersion { get { return string.Join(".", Major, Minor, Build, Revision); } }

        public static SchemaVersionComparison Compare(DBINFO version1, DBINFO version2)
        {
            int result = 0;
            if (version1.Major < version2.Major)
                result = -1;
            else if (version1.Major > version2.Major)
                result = 1;
            else if (version1.Minor < version2.Minor)
                result = -1;
            else if (version1.Minor > version2.Minor)
                result = 1;
            else if (version1.Build < version2.Build)
                result = -1;
            else if (version1.Build > version2.Build)
                result = 1;
            else if (version1.Revision < version2.Revision)
                result = -1;
            else if (version1.Revision > version2.Revision)
                result = 1;

            return (SchemaVersionComparison)result;
        }


    }
}
