// Stand-in for Microsoft SQL Server, which can't be had here: a small server on 127.0.0.1 speaking enough of
// the TDS protocol (pre-login without encryption, login, SQL batches, sp_executesql calls, attention) for the
// SqlClient in Mono's System.Data. The statements run in SQLite (Microsoft.Data.Sqlite): T-SQL column types
// are kept as declared types, INFORMATION_SCHEMA.COLUMNS/TABLES are filled from SQLite's own catalogue
// before each statement that names them, and results go back typed by the columns' declared types.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Microsoft.Data.Sqlite;

namespace SqlServer
{
    public class TdsServer : IDisposable
    {
        private readonly TcpListener cListener;
        private readonly SqliteConnection cDb;
        private readonly object cLock = new object();
        private volatile bool cStopped;

        /// <summary>The TCP port the server listens on (a free one when 0 was asked for).</summary>
        public int Port { get; private set; }

        /// <summary>Every statement run, as received (for the log of the console server).</summary>
        public event Action<string> StatementReceived;

        public TdsServer(string pDatabaseFile, int pPort)
        {
            SQLitePCL.Batteries_V2.Init();
            cDb = new SqliteConnection("Data Source=" + pDatabaseFile);
            cDb.Open();
            Exec("ATTACH DATABASE ':memory:' AS INFORMATION_SCHEMA");
            Exec("CREATE TABLE INFORMATION_SCHEMA.TABLES (TABLE_CATALOG NVARCHAR(128), TABLE_SCHEMA NVARCHAR(128), TABLE_NAME NVARCHAR(128), TABLE_TYPE VARCHAR(10))");
            Exec("CREATE TABLE INFORMATION_SCHEMA.COLUMNS (TABLE_CATALOG NVARCHAR(128), TABLE_SCHEMA NVARCHAR(128), TABLE_NAME NVARCHAR(128), COLUMN_NAME NVARCHAR(128), ORDINAL_POSITION INT, COLUMN_DEFAULT NVARCHAR(4000), IS_NULLABLE VARCHAR(3), DATA_TYPE NVARCHAR(128), CHARACTER_MAXIMUM_LENGTH INT, CHARACTER_OCTET_LENGTH INT, NUMERIC_PRECISION INT, NUMERIC_PRECISION_RADIX INT, NUMERIC_SCALE INT, DATETIME_PRECISION INT, CHARACTER_SET_CATALOG NVARCHAR(128), CHARACTER_SET_SCHEMA NVARCHAR(128), CHARACTER_SET_NAME NVARCHAR(128), COLLATION_CATALOG NVARCHAR(128), COLLATION_SCHEMA NVARCHAR(128), COLLATION_NAME NVARCHAR(128), DOMAIN_CATALOG NVARCHAR(128), DOMAIN_SCHEMA NVARCHAR(128), DOMAIN_NAME NVARCHAR(128))");
            // The T-SQL functions the catalogue queries of SqlClient's GetSchema call.
            cDb.CreateFunction("COLUMNPROPERTY", (object pId, string pColumn, string pProperty) => 0L);
            // OBJECT_ID always gives NULL and COLUMNPROPERTY always 0 here, where SQL Server
            // returns the object's id and the property's real value.
            cDb.CreateFunction("OBJECT_ID", (object pName) => (object)null);
            cDb.CreateFunction("DB_NAME", () => "master");
            cListener = new TcpListener(IPAddress.Loopback, pPort);
        }

        public void Start()
        {
            cListener.Start();
            Port = ((IPEndPoint)cListener.LocalEndpoint).Port;
            Thread lThread = new Thread(AcceptLoop) { IsBackground = true, Name = "TDS listener" };
            lThread.Start();
        }

        public void Dispose()
        {
            cStopped = true;
            cListener.Stop();
            lock (cLock) cDb.Dispose();
        }

        private void AcceptLoop()
        {
            while (!cStopped)
            {
                TcpClient lClient;
                try
                {
                    lClient = cListener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    if (cStopped) return;
                    continue;
                }
                Thread lThread = new Thread(() => Serve(lClient)) { IsBackground = true, Name = "TDS session" };
                lThread.Start();
            }
        }

        private void Exec(string pSql)
        {
            using (SqliteCommand lCmd = new SqliteCommand(pSql, cDb)) lCmd.ExecuteNonQuery();
        }

        #region Packets

        private const byte cTabular = 0x04;

        private static byte[] ReadFully(Stream pStream, int pCount)
        {
            byte[] lBuf = new byte[pCount];
            int lRead = 0;
            while (lRead < pCount)
            {
                int n = pStream.Read(lBuf, lRead, pCount - lRead);
                if (n <= 0) return null;
                lRead += n;
            }
            return lBuf;
        }

        /// <summary>One message: the packets up to the one marked end-of-message; null when the client left.</summary>
        private static byte[] ReadMessage(Stream pStream, out byte pType)
        {
            pType = 0;
            MemoryStream lMessage = new MemoryStream();
            while (true)
            {
                byte[] lHeader = ReadFully(pStream, 8);
                if (lHeader == null) return null;
                pType = lHeader[0];
                int lLength = (lHeader[2] << 8) | lHeader[3];
                byte[] lBody = ReadFully(pStream, lLength - 8);
                if (lBody == null) return null;
                lMessage.Write(lBody, 0, lBody.Length);
                if ((lHeader[1] & 0x01) != 0) return lMessage.ToArray();
            }
        }

        private static void WriteMessage(Stream pStream, byte pType, byte[] pData)
        {
            const int lMax = 4096 - 8;
            int lOffset = 0;
            byte lId = 1;
            do
            {
                int lCount = Math.Min(lMax, pData.Length - lOffset);
                bool lLast = lOffset + lCount >= pData.Length;
                byte[] lPacket = new byte[lCount + 8];
                lPacket[0] = pType;
                lPacket[1] = (byte)(lLast ? 0x01 : 0x00);
                lPacket[2] = (byte)((lCount + 8) >> 8);
                lPacket[3] = (byte)(lCount + 8);
                lPacket[6] = lId++;
                Buffer.BlockCopy(pData, lOffset, lPacket, 8, lCount);
                pStream.Write(lPacket, 0, lPacket.Length);
                lOffset += lCount;
            } while (lOffset < pData.Length);
            pStream.Flush();
        }

        #endregion

        private void Serve(TcpClient pClient)
        {
            using (pClient)
            using (NetworkStream lStream = pClient.GetStream())
            {
                try
                {
                    while (!cStopped)
                    {
                        byte lType;
                        byte[] lMessage = ReadMessage(lStream, out lType);
                        if (lMessage == null) return;
                        TokenWriter lOut = new TokenWriter();
                        try
                        {
                            switch (lType)
                            {
                                case 0x12: PreLogin(lOut); break;
                                case 0x10: Login(lOut); break;
                                case 0x01: Batch(lMessage, lOut); break;
                                case 0x03: Rpc(lMessage, lOut); break;
                                case 0x06: lOut.Done(0xFD, 0x20, 0, 0); break;
                                // A transaction manager request only gets a DONE: no transaction
                                // is begun or ended and no transaction descriptor comes back,
                                // unlike SQL Server.
                                case 0x0E: lOut.Done(0xFD, 0x00, 0, 0); break;
                                default: return;
                            }
                        }
                        catch (Exception lEx) when (!(lEx is IOException))
                        {
                            // A request the stand-in can't read or run is answered with an error, as the server does.
                            lOut = new TokenWriter();
                            lOut.Error(50000, lEx.Message);
                            lOut.Done(0xFD, 0x02, 0, 0);
                        }
                        WriteMessage(lStream, cTabular, lOut.ToArray());
                    }
                }
                catch (IOException)
                {
                }
                catch (ObjectDisposedException)
                {
                }
            }
        }

        #region Pre-login and login

        /// <summary>Answers the pre-login with encryption not supported, so the login and all after go in clear.</summary>
        private static void PreLogin(TokenWriter pOut)
        {
            byte[][] lOptions =
            {
                new byte[] { 13, 0, 0x0F, 0xA1, 0, 0 },  // VERSION 13.0.4001
                new byte[] { 0x02 },                    // ENCRYPTION: not supported
                new byte[] { 0x00 },                    // INSTOPT
                new byte[0],                            // THREADID
                new byte[] { 0x00 },                    // MARS off
            };
            int lOffset = lOptions.Length * 5 + 1;
            for (int i = 0; i < lOptions.Length; i++)
            {
                pOut.Byte((byte)i);
                pOut.UShortBE(lOffset);
                pOut.UShortBE(lOptions[i].Length);
                lOffset += lOptions[i].Length;
            }
            pOut.Byte(0xFF);
            foreach (byte[] lOption in lOptions) pOut.Bytes(lOption);
        }

        /// <summary>Takes any user: the stand-in keeps no accounts.</summary>
        private static void Login(TokenWriter pOut)
        {
            // The database and language asked for in the login are not read: every session starts
            // in master with us_english and a packet size of 4096, where SQL Server switches to
            // the requested database.
            pOut.EnvChange(1, "master", "master");
            pOut.EnvChangeCollation();
            pOut.EnvChange(2, "us_english", "");
            TokenWriter lAck = new TokenWriter();
            lAck.Byte(1);
            lAck.Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 });
            lAck.BVarChar("Microsoft SQL Server");
            lAck.Bytes(new byte[] { 13, 0, 0x0F, 0xA1 });
            pOut.Byte(0xAD);
            pOut.UShort(lAck.Length);
            pOut.Bytes(lAck.ToArray());
            pOut.EnvChange(4, "4096", "4096");
            pOut.Done(0xFD, 0, 0, 0);
        }

        #endregion

        #region Requests

        private static int SkipAllHeaders(byte[] pMessage)
        {
            return BitConverter.ToInt32(pMessage, 0);
        }

        private void Batch(byte[] pMessage, TokenWriter pOut)
        {
            int lStart = SkipAllHeaders(pMessage);
            string lSql = Encoding.Unicode.GetString(pMessage, lStart, pMessage.Length - lStart);
            Run(lSql, new Dictionary<string, object>(), pOut, false);
        }

        private void Rpc(byte[] pMessage, TokenWriter pOut)
        {
            TdsReader lIn = new TdsReader(pMessage, SkipAllHeaders(pMessage));
            int lNameLength = lIn.UShort();
            string lProc = lNameLength == 0xFFFF ? "#" + lIn.UShort() : lIn.Chars(lNameLength);
            lIn.UShort();
            List<KeyValuePair<string, object>> lParams = new List<KeyValuePair<string, object>>();
            while (lIn.Position < pMessage.Length)
            {
                string lName = lIn.Chars(lIn.Byte());
                lIn.Byte();
                lParams.Add(new KeyValuePair<string, object>(lName, lIn.TypedValue()));
            }
            // Any procedure other than sp_executesql, called by name or by its id 10, is answered
            // with error 2812, as SQL Server does for a missing procedure, even where SQL Server
            // has that procedure.
            if ((lProc != "#10" && !lProc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase)) || lParams.Count == 0)
            {
                pOut.Error(2812, "Could not find stored procedure '" + lProc + "'.");
                pOut.Done(0xFE, 0x02, 0, 0);
                return;
            }
            Dictionary<string, object> lValues = new Dictionary<string, object>();
            // Parameter 1, the parameter declarations, is not read: the values are bound by name
            // only, with no conversion to the declared types.
            for (int i = 2; i < lParams.Count; i++) lValues[lParams[i].Key] = lParams[i].Value;
            Run(Convert.ToString(lParams[0].Value), lValues, pOut, true);
        }

        private static readonly Regex cMax = new Regex(@"\(\s*MAX\s*\)", RegexOptions.IgnoreCase);
        private static readonly Regex cOwner = new Regex(@"(\[dbo\]|\bdbo)\s*\.", RegexOptions.IgnoreCase);
        /// <summary>
        /// SET NOCOUNT and isolation-level statements are removed rather than obeyed, so a count
        /// still goes back with each statement's DONE and no isolation level takes effect.
        /// </summary>
        private static readonly Regex cSet = new Regex(@"\bSET\s+(NOCOUNT\s+(ON|OFF)|TRANSACTION\s+ISOLATION\s+LEVEL\s+(SERIALIZABLE|SNAPSHOT|READ\s+COMMITTED|READ\s+UNCOMMITTED|REPEATABLE\s+READ))\s*;?", RegexOptions.IgnoreCase);
        private static readonly Regex cColumnsManaged = new Regex(@"^\s*EXEC(UTE)?\s+(sys\.)?sp_columns_managed\s+(?<a>@\w+)\s*,\s*(?<b>@\w+)\s*,\s*(?<c>@\w+)\s*,\s*(?<d>@\w+).*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private static readonly Regex cScopeIdentity = new Regex(@"\bSCOPE_IDENTITY\s*\(\s*\)", RegexOptions.IgnoreCase);

        /// <summary>The statement in SQLite's dialect: (MAX) lengths kept as -1, the dbo owner and SET options dropped.</summary>
        public static string ToSqlite(string pSql)
        {
            string lSql = cMax.Replace(pSql, "(-1)");
            lSql = cOwner.Replace(lSql, "");
            lSql = cSet.Replace(lSql, "");
            lSql = cScopeIdentity.Replace(lSql, "last_insert_rowid()");
            // The procedure behind SqlConnection.GetSchema("Columns"): catalogue, owner, table and column
            // restrictions, each ignored when NULL.
            lSql = cColumnsManaged.Replace(lSql,
                "SELECT TABLE_CATALOG, TABLE_SCHEMA, TABLE_NAME, COLUMN_NAME, ORDINAL_POSITION, COLUMN_DEFAULT, IS_NULLABLE, DATA_TYPE, " +
                "CHARACTER_MAXIMUM_LENGTH, CHARACTER_OCTET_LENGTH, NUMERIC_PRECISION, NUMERIC_PRECISION_RADIX, NUMERIC_SCALE, DATETIME_PRECISION, " +
                "CHARACTER_SET_CATALOG, CHARACTER_SET_SCHEMA, CHARACTER_SET_NAME, COLLATION_CATALOG, 0 AS IS_SPARSE, 0 AS IS_COLUMN_SET, 0 AS IS_FILESTREAM " +
                "FROM INFORMATION_SCHEMA.COLUMNS WHERE (${a} IS NULL OR TABLE_CATALOG = ${a}) AND (${b} IS NULL OR TABLE_SCHEMA = ${b}) " +
                "AND (${c} IS NULL OR TABLE_NAME = ${c}) AND (${d} IS NULL OR COLUMN_NAME = ${d}) ORDER BY TABLE_NAME, ORDINAL_POSITION");
            return lSql;
        }

        private void Run(string pSql, Dictionary<string, object> pParams, TokenWriter pOut, bool pProc)
        {
            Action<string> lLog = StatementReceived;
            if (lLog != null) lLog(pSql);
            byte lDoneToken = pProc ? (byte)0xFF : (byte)0xFD;
            // All sessions share one SQLite connection and run one statement at a time under this
            // lock, so a transaction begun by one session is not kept apart from the others as in
            // SQL Server.
            lock (cLock)
            {
                try
                {
                    string lSql = ToSqlite(pSql);
                    if (lSql.IndexOf("INFORMATION_SCHEMA", StringComparison.OrdinalIgnoreCase) >= 0) RefreshCatalogue();
                    using (SqliteCommand lCmd = new SqliteCommand(lSql, cDb))
                    {
                        foreach (KeyValuePair<string, object> lParam in pParams)
                            lCmd.Parameters.AddWithValue(lParam.Key, ToSqliteValue(lParam.Value));
                        TokenWriter lResults = new TokenWriter();
                        int lAffected;
                        using (SqliteDataReader lReader = lCmd.ExecuteReader())
                        {
                            do
                            {
                                if (lReader.FieldCount > 0) WriteResultSet(lReader, lResults, lDoneToken);
                            } while (lReader.NextResult());
                            lAffected = lReader.RecordsAffected;
                        }
                        pOut.Bytes(lResults.ToArray());
                    if (pProc)
                        {
                            if (lAffected >= 0) pOut.Done(0xFF, 0x10, 0, lAffected);
                            // The return status is always 0 and output parameters get no values
                            // back, where SQL Server returns them after the procedure.
                            pOut.Byte(0x79);
                            pOut.Int(0);
                            pOut.Done(0xFE, 0, 0, 0);
                        }
                        else
                        {
                            pOut.Done(0xFD, (ushort)(lAffected >= 0 ? 0x10 : 0), 0, Math.Max(lAffected, 0));
                        }
                    }
                }
                catch (SqliteException lEx)
                {
                    // SQLite's errors all go out as number 50000 with SQLite's message, not with
                    // the number and text SQL Server would give.
                    pOut.Error(50000, lEx.Message);
                    pOut.Done(pProc ? (byte)0xFE : (byte)0xFD, 0x02, 0, 0);
                }
            }
        }

        /// <summary>Fills INFORMATION_SCHEMA.TABLES and COLUMNS from SQLite's catalogue of the main database.</summary>
        private void RefreshCatalogue()
        {
            Exec("DELETE FROM INFORMATION_SCHEMA.TABLES");
            Exec("DELETE FROM INFORMATION_SCHEMA.COLUMNS");
            // Only tables are listed, each as BASE TABLE in catalogue master and schema dbo,
            // whereas SQL Server also lists views.
            Exec("INSERT INTO INFORMATION_SCHEMA.TABLES SELECT 'master', 'dbo', name, 'BASE TABLE' FROM main.sqlite_master WHERE type = 'table'");
            Exec(@"INSERT INTO INFORMATION_SCHEMA.COLUMNS (TABLE_CATALOG, TABLE_SCHEMA, TABLE_NAME, COLUMN_NAME, ORDINAL_POSITION,
                     COLUMN_DEFAULT, IS_NULLABLE, DATA_TYPE, CHARACTER_MAXIMUM_LENGTH, NUMERIC_PRECISION, NUMERIC_SCALE)
                   SELECT 'master', 'dbo', m.name, p.name, p.cid + 1, p.dflt_value,
                     CASE WHEN p.""notnull"" OR p.pk THEN 'NO' ELSE 'YES' END,
                     lower(trim(CASE WHEN instr(p.type, '(') > 0 THEN substr(p.type, 1, instr(p.type, '(') - 1) ELSE p.type END)),
                     CASE WHEN p.type LIKE '%CHAR(%' THEN CAST(substr(p.type, instr(p.type, '(') + 1) AS INTEGER) END,
                     CASE WHEN p.type LIKE 'NUMERIC(%' OR p.type LIKE 'DECIMAL(%' THEN CAST(substr(p.type, instr(p.type, '(') + 1) AS INTEGER) END,
                     CASE WHEN p.type LIKE 'NUMERIC(%,%' OR p.type LIKE 'DECIMAL(%,%' THEN CAST(substr(p.type, instr(p.type, ',') + 1) AS INTEGER) END
                   FROM main.sqlite_master m, pragma_table_info(m.name) p WHERE m.type = 'table'");
        }

        /// <summary>Guids as lower-case text (so they compare equal however they came), decimals and bools as numbers.</summary>
        private static object ToSqliteValue(object pValue)
        {
            if (pValue == null) return DBNull.Value;
            if (pValue is Guid) return ((Guid)pValue).ToString("D");
            if (pValue is decimal) return (double)(decimal)pValue;
            if (pValue is bool) return (bool)pValue ? 1L : 0L;
            if (pValue is DateTime) return ((DateTime)pValue).ToString("yyyy-MM-dd HH:mm:ss.fffffff", CultureInfo.InvariantCulture);
            if (pValue is TimeSpan) return ((TimeSpan)pValue).ToString("c", CultureInfo.InvariantCulture);
            return pValue;
        }

        private static void WriteResultSet(SqliteDataReader pReader, TokenWriter pOut, byte pDoneToken)
        {
            int lCount = pReader.FieldCount;
            List<object[]> lRows = new List<object[]>();
            while (pReader.Read())
            {
                object[] lRow = new object[lCount];
                pReader.GetValues(lRow);
                lRows.Add(lRow);
            }
            ColumnType[] lTypes = new ColumnType[lCount];
            pOut.Byte(0x81);
            pOut.UShort(lCount);
            for (int c = 0; c < lCount; c++)
            {
                object lSample = null;
                foreach (object[] lRow in lRows)
                {
                    if (!(lRow[c] is DBNull)) { lSample = lRow[c]; break; }
                }
                int lColumn = c;
                lTypes[c] = ColumnType.Of(pReader.GetDataTypeName(c), lSample, lRows.ConvertAll(r => r[lColumn]));
                pOut.Int(0);
                pOut.UShort(0x0001 | 0x0008);
                lTypes[c].WriteTypeInfo(pOut);
                pOut.BVarChar(pReader.GetName(c));
            }
            foreach (object[] lRow in lRows)
            {
                pOut.Byte(0xD1);
                for (int c = 0; c < lCount; c++) lTypes[c].WriteValue(pOut, lRow[c]);
            }
            pOut.Done(pDoneToken, 0x10 | 0x01, 0xC1, lRows.Count);
        }

        #endregion

        public static int Main(string[] pArgs)
        {
            int lPort = pArgs.Length > 0 ? int.Parse(pArgs[0], CultureInfo.InvariantCulture) : 1433;
            string lFile = pArgs.Length > 1 ? pArgs[1] : "sqlserver.db";
            using (TdsServer lServer = new TdsServer(lFile, lPort))
            {
                lServer.StatementReceived += s => Console.WriteLine(s.Trim());
                lServer.Start();
                Console.WriteLine("SQL Server stand-in on 127.0.0.1," + lServer.Port + " storing in " + Path.GetFullPath(lFile));
                Thread.Sleep(Timeout.Infinite);
            }
            return 0;
        }
    }
}
