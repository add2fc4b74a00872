/* Stands in for the native SQLite.Interop.dll of System.Data.SQLite.Core 1.0.111, which the package ships for x64
 * only; built by Stubs.csproj on other machines (e.g. arm64). The plain sqlite3_* calls go to the system libsqlite3,
 * which this library is linked against; here are only the *_interop and interop_* entry points the managed
 * System.Data.SQLite calls, over the public SQLite API. Those that need SQLite's internals (collation of a function
 * context, index column info, cursors by root page) answer "not available". */
#include <sqlite3.h>
#include <string.h>

#define TEXT_LEN(p) ((p) ? (int)strlen((const char *)(p)) : 0)

static int text16_len(const void *p)
{
    const unsigned short *s = p;
    int n = 0;
    if (!s) return 0;
    while (s[n]) n++;
    return n * 2;
}

const char *interop_libversion(void) { return "1.0.111.0"; }
const char *interop_sourceid(void) { return sqlite3_sourceid(); }
int interop_compileoption_used(const char *name) { return sqlite3_compileoption_used(name); }
const char *interop_compileoption_get(int n) { return sqlite3_compileoption_get(n); }

/* The rows changed by the last statement; the EF6 provider reads it after each insert, update and delete. */
static void last_rows_affected(sqlite3_context *context, int argc, sqlite3_value **argv)
{
    sqlite3_result_int(context, sqlite3_changes(sqlite3_context_db_handle(context)));
}

int sqlite3_open_interop(const char *filename, const char *vfs, int flags, int extFuncs, sqlite3 **db)
{
    int rc = sqlite3_open_v2(filename, db, flags, vfs);
    if (rc == SQLITE_OK)
        rc = sqlite3_create_function(*db, "last_rows_affected", 0, SQLITE_UTF8, 0, last_rows_affected, 0, 0);
    return rc;
}

int sqlite3_open16_interop(const char *filename, const char *vfs, int flags, int extFuncs, sqlite3 **db)
{
    int rc = sqlite3_open_interop(filename, vfs, flags, extFuncs, db);
    if (rc == SQLITE_OK) rc = sqlite3_exec(*db, "PRAGMA encoding = \"UTF-16\";", 0, 0, 0);
    return rc;
}

int sqlite3_close_interop(sqlite3 *db) { return sqlite3_close_v2(db); }
int sqlite3_finalize_interop(sqlite3_stmt *stmt) { return sqlite3_finalize(stmt); }
int sqlite3_reset_interop(sqlite3_stmt *stmt) { return sqlite3_reset(stmt); }
int sqlite3_backup_finish_interop(sqlite3_backup *backup) { return sqlite3_backup_finish(backup); }
int sqlite3_blob_close_interop(sqlite3_blob *blob) { return sqlite3_blob_close(blob); }
int sqlite3_changes_interop(sqlite3 *db) { return sqlite3_changes(db); }
int sqlite3_malloc_size_interop(void *p) { return (int)sqlite3_msize(p); }

const char *sqlite3_errmsg_interop(sqlite3 *db, int *len)
{
    const char *msg = sqlite3_errmsg(db);
    *len = TEXT_LEN(msg);
    return msg;
}

int sqlite3_prepare_interop(sqlite3 *db, const char *sql, int bytes, sqlite3_stmt **stmt, const char **tail, int *tailLen)
{
    int rc;
    *tail = 0;
    rc = sqlite3_prepare_v2(db, sql, bytes, stmt, tail);
    *tailLen = TEXT_LEN(*tail);
    return rc;
}

const char *sqlite3_bind_parameter_name_interop(sqlite3_stmt *stmt, int i, int *len)
{
    const char *name = sqlite3_bind_parameter_name(stmt, i);
    *len = TEXT_LEN(name);
    return name;
}

#define COLUMN_TEXT(name)                                                          \
    const void *sqlite3_##name##_interop(sqlite3_stmt *stmt, int i, int *len)      \
    {                                                                              \
        const void *p = sqlite3_##name(stmt, i);                                   \
        *len = TEXT_LEN(p);                                                        \
        return p;                                                                  \
    }                                                                              \
    const void *sqlite3_##name##16_interop(sqlite3_stmt *stmt, int i, int *len)    \
    {                                                                              \
        const void *p = sqlite3_##name##16(stmt, i);                               \
        *len = text16_len(p);                                                      \
        return p;                                                                  \
    }

COLUMN_TEXT(column_database_name)
COLUMN_TEXT(column_decltype)
COLUMN_TEXT(column_name)
COLUMN_TEXT(column_origin_name)
COLUMN_TEXT(column_table_name)

const unsigned char *sqlite3_column_text_interop(sqlite3_stmt *stmt, int i, int *len)
{
    const unsigned char *p = sqlite3_column_text(stmt, i);
    *len = sqlite3_column_bytes(stmt, i);
    return p;
}

const void *sqlite3_column_text16_interop(sqlite3_stmt *stmt, int i, int *len)
{
    const void *p = sqlite3_column_text16(stmt, i);
    *len = sqlite3_column_bytes16(stmt, i);
    return p;
}

const unsigned char *sqlite3_value_text_interop(sqlite3_value *value, int *len)
{
    const unsigned char *p = sqlite3_value_text(value);
    *len = sqlite3_value_bytes(value);
    return p;
}

const void *sqlite3_value_text16_interop(sqlite3_value *value, int *len)
{
    const void *p = sqlite3_value_text16(value);
    *len = sqlite3_value_bytes16(value);
    return p;
}

int sqlite3_table_column_metadata_interop(sqlite3 *db, const char *dbName, const char *table, const char *column,
    const char **dataType, const char **collSeq, int *notNull, int *primaryKey, int *autoInc, int *dataTypeLen, int *collSeqLen)
{
    int rc = sqlite3_table_column_metadata(db, dbName, table, column, dataType, collSeq, notNull, primaryKey, autoInc);
    *dataTypeLen = rc == SQLITE_OK ? TEXT_LEN(*dataType) : 0;
    *collSeqLen = rc == SQLITE_OK ? TEXT_LEN(*collSeq) : 0;
    return rc;
}

int sqlite3_create_function_interop(sqlite3 *db, const char *name, int args, int textRep, void *user,
    void (*func)(sqlite3_context *, int, sqlite3_value **), void (*step)(sqlite3_context *, int, sqlite3_value **),
    void (*final)(sqlite3_context *), int needCollSeq)
{
    return sqlite3_create_function(db, name, args, textRep, user, func, step, final);
}

const char *sqlite3_context_collseq_interop(sqlite3_context *context, int *type, int *encoding, int *len)
{
    *type = *encoding = *len = 0;
    return 0;
}

int sqlite3_context_collcompare_interop(sqlite3_context *context, const void *a, int aLen, const void *b, int bLen)
{
    return 2;
}

int sqlite3_index_column_info_interop(sqlite3 *db, const char *catalog, const char *index, const char *column,
    int *sortMode, int *onError, const char **collSeq, int *collSeqLen)
{
    *sortMode = *onError = *collSeqLen = 0;
    *collSeq = 0;
    return SQLITE_ERROR;
}

int sqlite3_cursor_rowid_interop(sqlite3_stmt *stmt, int cursor, sqlite3_int64 *rowid)
{
    *rowid = 0;
    return SQLITE_ERROR;
}

int sqlite3_table_cursor_interop(sqlite3_stmt *stmt, int db, int rootPage) { return -1; }
