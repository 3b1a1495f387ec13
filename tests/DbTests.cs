/*
 * Runs the Db class against a private copy of dll/db.dll and checks the results the screens rely
 * on: the system function list, the first info row, adding and updating a user function, a help
 * search, and the -1 that failing statements give. Each test builds a statement with Db.Cmd, binds
 * values with Db.Parm, then calls Db.Execute or Db.DataTable, which fills the shared DT and
 * returns a row count. The constructor and Dispose run around every test, so inserts never reach
 * the build's database and the working folder is always put back.
 */
using System;
using System.Data;
using System.IO;
using DB;
using Xunit;

namespace MathTool.Tests
{
    /// <summary>
    /// The Db class run as the screens run it, on a copy of the dll/db.dll that the build made
    /// from db.sql beside the test assembly; the working folder is switched to the copy's folder,
    /// because the connection string's Data Source is relative.
    /// </summary>
    public class DbTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own folder name and its
        /// own database copy.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "dbtests" + Guid.NewGuid().ToString("N"));
        readonly string cwd = Environment.CurrentDirectory;
        /// <summary>
        /// Field initializers run before the constructor body, so Db is created while the working
        /// folder is still the original one.
        /// </summary>
        readonly Db Db = new Db();
        /// <summary>
        /// One table reused by every query in a test and passed by ref to Db.DataTable.
        /// </summary>
        DataTable DT = new DataTable();

        public DbTests()
        {
            Directory.CreateDirectory(Path.Combine(dir, "dll"));
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dll", "db.dll"), Path.Combine(dir, "dll", "db.dll"));
            Environment.CurrentDirectory = dir;
        }

        public void Dispose()
        {
            // The working folder is restored before the delete, so the folder being removed is no
            // longer the current directory.
            Environment.CurrentDirectory = cwd;
            Directory.Delete(dir, true);
        }

        [Fact]
        public void Sql0GivesTheSystemFunctionsLongestNameFirst()
        {
            // This overload picks a query by the number 0 instead of a Cmd statement and returns
            // its row count: 42 system functions in a fresh copy.
            int n0 = Db.DataTable(0, ref DT);
            Assert.Equal(42, n0);
            // InitFunc registers in this order.
            DataRow[] Row = DT.Select("", "sort desc");
            Assert.Equal("arccot", Row[0][1].ToString());
            // Each name must be at least as long as the one after it, so arccot (6 letters) comes
            // before any shorter name; names of equal length may come in any order.
            for (int j = 1; j < n0; j++)
                Assert.True(Row[j - 1][1].ToString().Length >= Row[j][1].ToString().Length);
            Assert.Equal(18, Convert.ToInt32(DT.Select("funcname='djf'")[0][2]));
            // The highest funcvalue equals the row count, which is why the FrmSet test expects the
            // next user function to get 43.
            Assert.Equal(42, Convert.ToInt32(DT.Compute("max(funcvalue)", "")));
        }

        [Fact]
        public void FrmStartInsertsTheFirstInfoRow()
        {
            Db.Cmd("select top 1 [id] from [info] order by [id] desc");
            // A fresh copy has no info rows, so the first insert gets id 1.
            Assert.Equal(0, Db.DataTable(ref DT));
            Db.Cmd("Insert into [Info] (startwin) values(@startwin)");
            Db.Parm("startwin", 0);
            // Execute returns the number of rows affected.
            Assert.Equal(1, Db.Execute());
            Db.Cmd("select top 1 [id] from [info] order by [id] desc");
            Assert.Equal(1, Db.DataTable(ref DT));
            Assert.Equal(1, Convert.ToInt16(DT.Rows[0][0]));
        }

        [Fact]
        public void FrmSetAddsAUserFunctionAndUpdatesItByStringId()
        {
            // FuncId gives the highest function number so far, 42 in a fresh copy, and the new
            // function takes the next one.
            int fvalue = Db.FuncId() + 1;
            Assert.Equal(43, fvalue);
            // The Parm calls follow the placeholders' order in the statement, so keep both in step
            // when editing either; the three-argument form also passes a size.
            Db.Cmd("Insert into func(title,funcname,funcvalue,sort,exp,use,txt,type) values(@title,@funcname,@funcvalue,@sort,@exp,@use,@txt,@type)");
            Db.Parm("title", 50, "平方和");
            Db.Parm("funcname", 50, "pfh");
            Db.Parm("funcvalue", fvalue);
            Db.Parm("sort", 3);
            Db.Parm("exp", 50, "pfh(x,y)=x^2+y^2");
            Db.Parm("use", 250, "pfh(3,4)=25");
            Db.Parm("txt", "");
            Db.Parm("type", 1);
            Assert.Equal(1, Db.Execute());
            Db.Cmd("Insert into CustomFunc(id,parm,expression,line) values(@id,@parm,@expression,@line)");
            Db.Parm("id", fvalue);
            Db.Parm("parm", 50, "x,y");
            Db.Parm("expression", "x^2+y^2");
            Db.Parm("line", 1);
            Assert.Equal(1, Db.Execute());
            // Now 43, because the inserted function holds the highest number.
            Assert.Equal(43, Db.FuncId());

            // FrmSet's list gives the id as text, and the update binds it as a string.
            Db.Cmd("select id,title,funcname,[type],exp,[autor] from func order by [type] desc");
            // Ordering by type descending puts the user function (type 1) ahead of the system
            // ones, so row 0 is the one just added.
            Db.DataTable(ref DT);
            string id = DT.Rows[0][0].ToString();
            Db.Cmd("update [func] set [title]=@title,[funcname]=@funcname,[exp]=@exp,[use]=@use,[sort]=@sort where [id]=@id");
            Db.Parm("title", 50, "两数平方和");
            Db.Parm("funcname", 50, "pfh");
            Db.Parm("exp", 50, "pfh(x,y)=x^2+y^2");
            Db.Parm("use", 250, "pfh(3,4)=25");
            Db.Parm("sort", 3);
            // Bound as a string rather than an int, and the update must still match exactly one
            // row.
            Db.Parm("id", id);
            Assert.Equal(1, Db.Execute());
            Db.Cmd("select title,funcname,exp,use,txt,funcvalue,type from func where id=@id");
            Db.Parm("id", id);
            Assert.Equal(1, Db.DataTable(ref DT));
            Assert.Equal("两数平方和", DT.Rows[0][0].ToString());

            // MainClass.SetFunc reads the body back by the function's number.
            Db.Cmd("select parm,expression from CustomFunc where id=" + fvalue);
            Db.DataTable(ref DT);
            Assert.Equal("x^2+y^2", DT.Rows[0][1].ToString());
        }

        [Fact]
        public void FrmHelpSearchFindsASeededTopic()
        {
            string key = "积分";
            // The key is pasted into both LIKE patterns as FrmHelp does, so any title or text
            // containing it matches; exactly one topic in the copy does.
            Db.Cmd("select [id],[title],[addtime] from [useinfo] where (title like '%" + key + "%') OR (txt like '%" + key + "%')");
            Assert.Equal(1, Db.DataTable(ref DT));
            Assert.Equal("定积分的计算", DT.Rows[0][1].ToString());
        }

        [Fact]
        public void AFailingStatementGivesMinusOne()
        {
            Db.Cmd("select [id] from [nothere]");
            // An unknown table is reported as -1 instead of an exception.
            Assert.Equal(-1, Db.DataTable(ref DT));
        }

        [Fact]
        public void AMissingDatabaseIsNotCreatedEmpty()
        {
            // With the file gone, DataTable still returns -1 but Execute throws, and neither call
            // leaves an empty database in its place.
            File.Delete(Path.Combine(dir, "dll", "db.dll"));
            Db.Cmd("select [id] from [info]");
            Assert.Equal(-1, Db.DataTable(ref DT));
            Assert.ThrowsAny<Exception>(() => Db.Execute());
            Assert.False(File.Exists(Path.Combine(dir, "dll", "db.dll")));
        }
    }
}
