/*
 * Entity Framework database-first context for the application's tables, with extra steps for
 * choosing the connection and upgrading the schema. SetupConnectionString points the underlying
 * connection at either a configured string with its password filled in or one assembled from
 * db.json. ApplyDatabaseUpdates then makes sure the DBINFO table exists, compares the open
 * database version row with the framework version, runs any newer update scripts and records the
 * new version. The DbSet properties and two stored-procedure wrappers give access to the data.
 */
namespace KtimaStatement
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.Core.EntityClient;
    using KtimaStatement.Classes;
    using System.Data.Entity.Core.Objects;
    using System.Linq;
    using KtimaStatement.Properties;

    public class KtimaStatementEntities : DbContext
    {
        /// <summary>
        /// Used as the framework version whenever Sql.FRAMEWORK_SCHEMA_VERSION is null or empty.
        /// </summary>
        const string DEFAULT_SCHEMA_VERSION = "1.0.0.0";

        /// <summary>
        /// Order matters: the table must exist before GetDatabaseSchema queries it, and both
        /// versions are read before UpdateBasedOnComparison decides whether any script runs.
        /// </summary>
        public void ApplyDatabaseUpdates()
        {
            //Always Create
            CreateDBInfoTable();

            // retrieve database version
            DBINFO databaseVersion = GetDatabaseSchema();

            // retrieve framework version
            DBINFO frameworkVersion = GetFrameworkSchema();

            UpdateBasedOnComparison(databaseVersion, frameworkVersion);
        }

        /// <summary>
        /// The presence of db.json next to the executable decides which named connection string is
        /// used; its content is only read later, in GetSpecialDbConnectionString.
        /// </summary>
        public void SetupConnectionString()
        {
            var nameOfConnectionString = string.Empty;

            var fileInfo = new System.IO.FileInfo(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "db.json"));
            if (fileInfo.Exists)
            {
                nameOfConnectionString = "KtimaStatementEntitiesSpecial";
            }
            else
            {
                nameOfConnectionString = "KtimaStatementEntities";
            }

            AlterConnectionString(nameOfConnectionString);
        }

        private void AlterConnectionString(string nameOfConnectionString)
        {
            try
            {
                // If the named entry is absent from configuration the indexer returns null, and
                // reading ConnectionString from it throws.
                EntityConnectionStringBuilder entityBuilder = new EntityConnectionStringBuilder(System.Configuration.ConfigurationManager.ConnectionStrings[nameOfConnectionString].ConnectionString);

                // The special entry's provider string is a format template filled from db.json;
                // the normal entry has its empty pwd filled in instead.
                if (nameOfConnectionString.Equals("KtimaStatementEntitiesSpecial"))
                {
                    entityBuilder.ProviderConnectionString = GetSpecialDbConnectionString(entityBuilder);
                }
                else
                {
                    AddPassword(entityBuilder);
                }

                // Only the provider part of the entity string is assigned to the underlying
                // connection.
                this.Database.Connection.ConnectionString = entityBuilder.ProviderConnectionString;
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Treats the provider connection string as a composite format: placeholders {0} to {4}
        /// receive server, port, username, password and catalog from db.json, in that order. If the
        /// file is absent, it returns an empty string.
        /// </summary>
        private string GetSpecialDbConnectionString(EntityConnectionStringBuilder conStringBuilder)
        {
            var connectionString = string.Empty;
            var fileInfo = new System.IO.FileInfo(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "db.json"));
            if (fileInfo.Exists)
            {
                using (System.IO.StreamReader r = fileInfo.OpenText())
                {
                    var json = r.ReadToEnd();
                    try
                    {
                        // A missing JSON property comes through as null and is formatted as empty
                        // text instead of failing.
                        dynamic jObject = Newtonsoft.Json.Linq.JObject.Parse(json);
                        connectionString = string.Format(conStringBuilder.ProviderConnectionString,
                                                                                                                                                    jObject.server,
                                                                                                                                                    jObject.port,
                                                                                                                                                    jObject.username,
                                                                                                                                                    jObject.password,
                                                                                                                                                    jObject.catalog);
                    }
                    catch (Newtonsoft.Json.JsonReaderException)
                    {
                        // Malformed JSON and any other error, such as a template whose
                        // placeholders don't match, are both rethrown as ArgumentException naming
                        // only the file.
                        throw new ArgumentException("Configuration file " + fileInfo.Name + " not in accepted format");
                    }
                    catch (Exception)
                    {
                        throw new ArgumentException("Exception in reading configuration file " + fileInfo.Name);
                    }
                }
            }

            return connectionString;
        }

        /// <summary>
        /// Works on the whole entity connection string, not only the provider part. Only the exact
        /// text pwd=; is replaced with the password from Utils, so a template with other spacing or
        /// casing is left unchanged. Setting ConnectionString back makes the builder re-parse it,
        /// so the caller's ProviderConnectionString then contains the password.
        /// </summary>
        private void AddPassword(EntityConnectionStringBuilder conStringBuilder)
        {
            var providerName = conStringBuilder.ConnectionString;

            var pwd = Utils.GetConnectionStringPassword();

            providerName = providerName.Replace("pwd=;", "pwd=" + pwd + ";");

            conStringBuilder.ConnectionString = providerName;
        }

        /// <summary>
        /// databaseVersion must be non-null. The current row is closed by stamping ValidTo, and a
        /// new open row with the framework version is added, which makes the new row the one
        /// GetDatabaseSchema returns next. Both changes are saved together through
        /// Utils.SaveContext.
        /// </summary>
        private void UpdateDBinfoTable(DBINFO databaseVersion, DBINFO frameworkVersion)
        {
            databaseVersion.ValidTo = DateTime.Now;
            this.DBINFO.Add(new DBINFO()
            {
                Major = frameworkVersion.Major,
                Minor = frameworkVersion.Minor,
                Build = frameworkVersion.Build,
                Revision = frameworkVersion.Revision,
                ValidFrom = DateTime.Now,
                ValidTo = null
            });

            Utils.SaveContext(this);
        }

        /// <summary>
        /// Runs on every ApplyDatabaseUpdates call, so the resource script must succeed when the
        /// table already exists.
        /// </summary>
        private void CreateDBInfoTable() => this.Database.ExecuteSqlCommand(Resources.DBINFO_CREATE_TABLE);

        /// <summary>
        /// The open row, with no ValidTo, is the current version; the result is null when there is
        /// no open row.
        /// </summary>
        private DBINFO GetDatabaseSchema() => this.DBINFO.Where(x => x.ValidTo == null).FirstOrDefault();

        private DBINFO GetFrameworkSchema() => KtimaStatement.DBINFO.SchemaVersionFromString(!string.IsNullOrEmpty(Sql.FRAMEWORK_SCHEMA_VERSION) ? Sql.FRAMEWORK_SCHEMA_VERSION : DEFAULT_SCHEMA_VERSION);

        /// <summary>
        /// Equal does nothing. Smaller means the database is behind, so scripts run and the version
        /// rows are updated. A database newer than the framework is rejected with
        /// NotSupportedException.
        /// </summary>
        private void UpdateBasedOnComparison(DBINFO database, DBINFO framework)
        {
            switch        (KtimaStatement.DBINFO.Compare(database, framework))
            {
                case SchemaVersionComparison.Equal:
                    return ;
                case SchemaVersionComparison.Smaller:
                    Sql.Updatescripts
                        .Where(x => KtimaStatement.DBINFO.Compare(database, x.Databaseinfo) == SchemaVersionComparison.Smaller)
                        .ToList()
                        .ForEach(sql => 
                        {
                            this.Database.ExecuteSqlCommand(sql.Script);
                        });
                    // Records the framework version, not the version of the highest script that
                    // ran.
                    UpdateDBinfoTable(database, framework);
                    break;
                case SchemaVersionComparison.Greater:
                    throw new NotSupportedException("Comparison greater not supported");
                default:
                    throw new NotSupportedException("Comparison result not supported");
            }
        }

        /// <summary>
        /// Returns only land uses whose type is one of six fixed codes; the filter runs in the
        /// database when ToList is called.
        /// </summary>
        public System.Collections.Generic.List<LUT_LAND_USE> GetLandUseCases() =>
            LUT_LAND_USE.Where(l => l.land_use_type.Equals("GG") ||
                                    l.land_use_type.Equals("AA") ||
                                    l.land_use_type.Equals("BB") ||
                                    l.land_use_type.Equals("CC") ||
                                    l.land_use_type.Equals("DD") ||
                                    l.land_use_type.Equals("EE")).ToList();

        /// <summary>
        /// Opens with the named configuration entry; SetupConnectionString can later replace the
        /// provider string.
        /// </summary>
        public KtimaStatementEntities()
            : base("name=KtimaStatementEntities")
        {
        }

        /// <summary>
        /// Throwing here keeps the model coming from the mapping named in the connection string
        /// rather than from code conventions.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }

        public DbSet<BEN> BEN { get; set; }
        public DbSet<BLD> BLD { get; set; }
        public DbSet<CONTACT_INFO> CONTACT_INFO { get; set; }
        public DbSet<COOWNER> COOWNER { get; set; }
        public DbSet<DBINFO> DBINFO { get; set; }
        public DbSet<DELEGATE> DELEGATE { get; set; }
        public DbSet<DOC_OTHER> DOC_OTHER { get; set; }
        public DbSet<FOLLOWUP> FOLLOWUP { get; set; }
        public DbSet<GPS> GPS { get; set; }
        public DbSet<GROUPS> GROUPS { get; set; }
        public DbSet<INVOICE> INVOICE { get; set; }
        public DbSet<INVOICE_POLICY> INVOICE_POLICY { get; set; }
        public DbSet<INVOICE_ROW> INVOICE_ROW { get; set; }
        public DbSet<LUT_DIM_EN> LUT_DIM_EN { get; set; }
        public DbSet<LUT_DIMOS> LUT_DIMOS { get; set; }
        public DbSet<LUT_DOC_TYPE> LUT_DOC_TYPE { get; set; }
        public DbSet<LUT_KINOTITA> LUT_KINOTITA { get; set; }
        public DbSet<LUT_LAND_USE> LUT_LAND_USE { get; set; }
        public DbSet<LUT_LEGAL_ENTITY> LUT_LEGAL_ENTITY { get; set; }
        public DbSet<LUT_PERIF_EN> LUT_PERIF_EN { get; set; }
        public DbSet<LUT_PERIFERIA> LUT_PERIFERIA { get; set; }
        public DbSet<LUT_RIGHT_TYPE> LUT_RIGHT_TYPE { get; set; }
        public DbSet<LUT_SCANNED_DOC> LUT_SCANNED_DOC { get; set; }
        public DbSet<LUT_WAYOWN> LUT_WAYOWN { get; set; }
        public DbSet<NEIGHBOR> NEIGHBOR { get; set; }
        public DbSet<PERSON> PERSON { get; set; }
        public DbSet<PROP> PROP { get; set; }
        public DbSet<PROP_BEN> PROP_BEN { get; set; }
        public DbSet<SCANNED_DOC> SCANNED_DOC { get; set; }
        public DbSet<STATEMENT> STATEMENT { get; set; }
        public DbSet<SUBPROP> SUBPROP { get; set; }
        public DbSet<TOPO_OTHER> TOPO_OTHER { get; set; }
        public DbSet<TOPOGRAFIKO> TOPOGRAFIKO { get; set; }
        public DbSet<DOC> DOC { get; set; }

        /// <summary>
        /// Calls the login function import. A null argument is sent as a typed null parameter, and
        /// the output comes back through response, which the caller creates and reads after the
        /// call.
        /// </summary>
        public virtual int login(string pLogin_name, string pPassword, ObjectParameter response)
        {
            var pLogin_nameParameter = pLogin_name != null ?
                new ObjectParameter("pLogin_name", pLogin_name) :
                new ObjectParameter("pLogin_name", typeof(string));

            var pPasswordParameter = pPassword != null ?
                new ObjectParameter("pPassword", pPassword) :
                new ObjectParameter("pPassword", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("login", pLogin_nameParameter, pPasswordParameter, response);
        }

        /// <summary>
        /// Uses the same null handling as login, with a pGroup_ID that has no value sent as a typed
        /// int null. The ObjectResult can be enumerated only once.
        /// </summary>
        public virtual ObjectResult<addPerson_Result> addPerson(string pLogin_Name, string pPassword, Nullable<int> pGroup_ID, ObjectParameter response)
        {
            var pLogin_NameParameter = pLogin_Name != null ?
                new ObjectParameter("pLogin_Name", pLogin_Name) :
                new ObjectParameter("pLogin_Name", typeof(string));

            var pPasswordParameter = pPassword != null ?
                new ObjectParameter("pPassword", pPassword) :
                new ObjectParameter("pPassword", typeof(string));

            var pGroup_IDParameter = pGroup_ID.HasValue ?
                new ObjectParameter("pGroup_ID", pGroup_ID) :
                new ObjectParameter("pGroup_ID", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<addPerson_Result>("addPerson", pLogin_NameParameter, pPasswordParameter, pGroup_IDParameter, response);
        }
    }
}
