// Stand-in tests: the small SQL Server replacement that hands the work to MariaDB (stubs/SqlServer).
// They need it running (stubs/SqlServer/start.sh) and make their own tables and procedures (t_rep_* / p_rep_*).
using System;
using System.Data;
using System.Data.SqlClient;
using Xunit;

namespace NorvoVik.Tests
{
    public class SqlServerReplacementTests
    {
        const string Cs = TestDatabase.ConnectionString;

        static SqlConnection Open()
        {
            var c = new SqlConnection(Cs);
            c.Open();
            return c;
        }

        static int Exec(SqlConnection c, string sql, SqlTransaction tx = null) => new SqlCommand(sql, c, tx).ExecuteNonQuery();
        static object Scalar(SqlConnection c, string sql, SqlTransaction tx = null) => new SqlCommand(sql, c, tx).ExecuteScalar();

        [Fact]
        public void ParameterizedSelectWithTypedValues()
        {
            var uid = Guid.NewGuid();
            var when = new DateTime(2024, 5, 17, 13, 45, 0);
            using (var c = Open())
            {
                Exec(c, "DROP TABLE IF EXISTS t_rep_types");
                Exec(c, "CREATE TABLE t_rep_types (Id INT PRIMARY KEY, Price DECIMAL(10,2), Total DECIMAL(19,4), Created DATETIME, " +
                        "Day DATE, Name VARCHAR(50), Notes TEXT, Active TINYINT(1), Uid UUID, Data VARBINARY(100), Qty TINYINT, Big BIGINT, Ratio DOUBLE)");
                var ins = new SqlCommand("INSERT INTO t_rep_types VALUES (@Id, @Price, @Total, @Created, @Day, @Name, @Notes, @Active, @Uid, @Data, @Qty, @Big, @Ratio)", c);
                ins.Parameters.Add("@Id", SqlDbType.Int).Value = 7;
                ins.Parameters.Add("@Price", SqlDbType.Decimal).Value = 12.34m;
                ins.Parameters.Add("@Total", SqlDbType.Money).Value = 99.5m;
                ins.Parameters.Add("@Created", SqlDbType.DateTime).Value = when;
                ins.Parameters.Add("@Day", SqlDbType.Date).Value = when.Date;
                ins.Parameters.Add("@Name", SqlDbType.NVarChar, 50).Value = "Caffè €";
                ins.Parameters.Add("@Notes", SqlDbType.Text).Value = "note";
                ins.Parameters.Add("@Active", SqlDbType.Bit).Value = true;
                ins.Parameters.Add("@Uid", SqlDbType.UniqueIdentifier).Value = uid;
                ins.Parameters.Add("@Data", SqlDbType.VarBinary, 100).Value = new byte[] { 1, 2, 255 };
                ins.Parameters.Add("@Qty", SqlDbType.TinyInt).Value = (byte)5;
                ins.Parameters.Add("@Big", SqlDbType.BigInt).Value = 5000000000L;
                ins.Parameters.Add("@Ratio", SqlDbType.Float).Value = 0.25;
                Assert.Equal(1, ins.ExecuteNonQuery());

                var sel = new SqlCommand("SELECT * FROM t_rep_types WHERE Id = @Id AND Name = @Name AND Active = @Active AND Uid = @Uid " +
                                         "AND Created = @Created AND @Nothing IS NULL", c);
                sel.Parameters.AddWithValue("@Id", 7);
                sel.Parameters.AddWithValue("@Name", "caffè €");
                sel.Parameters.AddWithValue("@Active", true);
                sel.Parameters.AddWithValue("@Uid", uid);
                sel.Parameters.Add("@Created", SqlDbType.SmallDateTime).Value = when;
                sel.Parameters.Add("@Nothing", SqlDbType.Int).Value = DBNull.Value;
                using (var r = sel.ExecuteReader())
                {
                    Assert.True(r.Read());
                    Assert.Equal(7, r.GetInt32(0));
                    Assert.Equal(12.34m, r.GetDecimal(1));
                    Assert.Equal(99.5m, r.GetDecimal(2));
                    Assert.Equal(when, r.GetDateTime(3));
                    Assert.Equal(when.Date, r.GetDateTime(4));
                    Assert.Equal("Caffè €", r.GetString(5));
                    Assert.Equal("note", r.GetString(6));
                    Assert.True(r.GetBoolean(7));
                    Assert.Equal(uid, r.GetGuid(8));
                    Assert.Equal(new byte[] { 1, 2, 255 }, (byte[])r["Data"]);
                    Assert.Equal((byte)5, r.GetByte(10));
                    Assert.Equal(5000000000L, r.GetInt64(11));
                    Assert.Equal(0.25, r.GetDouble(12));
                    Assert.False(r.Read());
                }
            }
        }

        [Fact]
        public void ProcedureWithOutputParameterAndReturnValue()
        {
            using (var c = Open())
            {
                Exec(c, "DROP PROCEDURE IF EXISTS p_rep_out");
                Exec(c, "CREATE PROCEDURE p_rep_out(IN p_Qty INT, IN Price DECIMAL(10,2), OUT p_Total DECIMAL(12,2), INOUT Label VARCHAR(40))\n" +
                        "BEGIN\n  SET p_Total = p_Qty * Price;\n  SET Label = CONCAT(IFNULL(Label, 'none'), '!');\n  SET @RETURN_VALUE = 42;\nEND");
                foreach (var name in new[] { "dbo.p_rep_out", "[NorvoVik].[dbo].[p_rep_out]" })
                {
                    var cmd = new SqlCommand(name, c) { CommandType = CommandType.StoredProcedure };
                    cmd.Parameters.Add("@Qty", SqlDbType.Int).Value = 3;
                    cmd.Parameters.Add("@Price", SqlDbType.Decimal).Value = 2.5m;
                    var total = cmd.Parameters.Add("@Total", SqlDbType.Decimal);
                    total.Precision = 12;
                    total.Scale = 2;
                    total.Direction = ParameterDirection.Output;
                    var label = cmd.Parameters.Add("@Label", SqlDbType.NVarChar, 40);
                    label.Direction = ParameterDirection.InputOutput;
                    label.Value = "ok";
                    var ret = cmd.Parameters.Add("@RETURN_VALUE", SqlDbType.Int);
                    ret.Direction = ParameterDirection.ReturnValue;
                    cmd.ExecuteNonQuery();
                    Assert.Equal(7.5m, (decimal)total.Value);
                    Assert.Equal("ok!", label.Value);
                    Assert.Equal(42, ret.Value);
                }
            }
        }

        [Fact]
        public void ProcedureWithTwoResultSetsFillsDataSet()
        {
            using (var c = Open())
            {
                Exec(c, "DROP TABLE IF EXISTS t_rep_stores");
                Exec(c, "CREATE TABLE t_rep_stores (StoreId INT, Name VARCHAR(40))");
                Exec(c, "INSERT INTO t_rep_stores VALUES (1, 'Roma'), (2, 'Milano'), (3, 'Napoli')");
                Exec(c, "DROP PROCEDURE IF EXISTS p_rep_two");
                Exec(c, "CREATE PROCEDURE p_rep_two(IN p_MinId INT)\nBEGIN\n" +
                        "  SELECT StoreId, Name FROM t_rep_stores WHERE StoreId >= p_MinId ORDER BY StoreId;\n" +
                        "  SELECT COUNT(*) AS Total FROM t_rep_stores;\nEND");
                var cmd = new SqlCommand("p_rep_two", c) { CommandType = CommandType.StoredProcedure };
                cmd.Parameters.AddWithValue("@MinId", 2);
                var ds = new DataSet();
                new SqlDataAdapter(cmd).Fill(ds);
                Assert.Equal(2, ds.Tables.Count);
                Assert.Equal(2, ds.Tables[0].Rows.Count);
                Assert.Equal("Milano", ds.Tables[0].Rows[0]["Name"]);
                Assert.Equal(3, (int)ds.Tables[1].Rows[0]["Total"]);
            }
        }

        [Fact]
        public void RolledBackTransactionLeavesNoRows()
        {
            using (var c = Open())
            {
                Exec(c, "DROP TABLE IF EXISTS t_rep_tran");
                Exec(c, "CREATE TABLE t_rep_tran (Id INT) ENGINE=InnoDB");
                using (var tx = c.BeginTransaction())
                {
                    Assert.Equal(2, Exec(c, "INSERT INTO t_rep_tran VALUES (1), (2)", tx));
                    Assert.Equal(2, (int)Scalar(c, "SELECT COUNT(*) FROM t_rep_tran", tx));
                    tx.Rollback();
                }
                Assert.Equal(0, (int)Scalar(c, "SELECT COUNT(*) FROM t_rep_tran"));
                using (var tx = c.BeginTransaction())
                {
                    Exec(c, "INSERT INTO t_rep_tran VALUES (3)", tx);
                    tx.Commit();
                }
                Exec(c, "BEGIN TRAN; INSERT INTO t_rep_tran VALUES (4); ROLLBACK");
            }
            using (var c = Open()) // pooled: the connection comes back reset
                Assert.Equal(1, (int)Scalar(c, "SELECT COUNT(*) FROM t_rep_tran"));
        }

        [Fact]
        public void TSqlFormsAreTranslated()
        {
            using (var c = Open())
            {
                Exec(c, "DROP TABLE IF EXISTS t_rep_items");
                Exec(c, "CREATE TABLE t_rep_items (ItemId INT, Code VARCHAR(20), Name VARCHAR(50), Price DECIMAL(10,2) NULL)");
                Exec(c, "INSERT INTO [dbo].[t_rep_items] VALUES (1, 'A', N'Alpha', 5.00), (2, 'B', 'Beta', NULL), (3, 'C', 'Gamma', 9.50)");
                Exec(c, "DROP PROCEDURE IF EXISTS p_rep_count");
                Exec(c, "CREATE PROCEDURE p_rep_count(IN p_Code VARCHAR(20)) SELECT COUNT(*) FROM t_rep_items WHERE Code = p_Code");

                Assert.Equal("C", Scalar(c, "SELECT TOP 1 [Code] FROM [NorvoVik].[dbo].[t_rep_items] WHERE Price > 0 ORDER BY Price DESC"));
                Assert.Equal(2, (int)Scalar(c, "SELECT COUNT(*) FROM (SELECT TOP (2) * FROM dbo.t_rep_items ORDER BY ItemId) x"));
                Assert.Equal(4, (int)Scalar(c, "SELECT LEN(Name) FROM T_REP_ITEMS WHERE code = N'b'"));
                Assert.Equal(0m, (decimal)Scalar(c, "SELECT ISNULL(Price, 0) FROM t_rep_items WHERE Code = 'B'"));
                Assert.InRange((DateTime)Scalar(c, "SELECT GETDATE()"), DateTime.Now.AddDays(-1), DateTime.Now.AddDays(1));
                foreach (var code in new[] { "A", "Z" })
                {
                    var cmd = new SqlCommand("IF EXISTS (SELECT TOP 1 * FROM t_rep_items WHERE Code = @Code) SELECT 1 ELSE SELECT 0", c);
                    cmd.Parameters.AddWithValue("@Code", code);
                    Assert.Equal(code == "A" ? 1 : 0, (int)cmd.ExecuteScalar());
                }
                Assert.Equal(1, (int)Scalar(c, "EXEC dbo.p_rep_count @Code = N'A'"));
                Assert.Equal(1, (int)Scalar(c, "exec p_rep_count 'c'"));
            }
        }

        [Fact]
        public void MariaDbErrorBecomesSqlException()
        {
            using (var c = Open())
            {
                var e = Assert.Throws<SqlException>(() => Scalar(c, "SELECT * FROM t_rep_no_such_table"));
                Assert.Contains("t_rep_no_such_table", e.Message);
                Assert.Equal(1, (int)Scalar(c, "SELECT 1"));
            }
        }
    }
}
