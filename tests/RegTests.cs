/*
 * Tests Reg's trial and registration state as its constructor, Check and Info report it, with each
 * test controlling the state file Reg keeps per user. The constructor saves and deletes any
 * existing file, State seeds one as an earlier start left it, and Dispose removes the test's file
 * and restores the saved lines; all tests share this one path.
 */
using System;
using System.Globalization;
using System.IO;
using LibReg;
using Xunit;

namespace MathTool.Tests
{
    /// <summary>
    /// Reg as MainClass constructs it. Each test starts without a state file (a first start on
    /// this machine); the one that was there is put back afterwards.
    /// </summary>
    public class RegTests : IDisposable
    {
        readonly string file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LibReg", "Math.dat");
        readonly string[] kept;

        public RegTests()
        {
            // kept stays null when no file existed, so Dispose leaves none behind.
            if (File.Exists(file)) kept = File.ReadAllLines(file);
            File.Delete(file);
        }

        public void Dispose()
        {
            // Deleting first removes whatever the test created, even when nothing was kept.
            File.Delete(file);
            if (kept != null) File.WriteAllLines(file, kept);
        }

        static Reg Start()
        {
            return new Reg("实用数学软件", "Math", 1, 55, 30, "contact@support.example");
        }

        // A state file as an earlier start left it.
        void State(int daysAgo, int useCount, string code)
        {
            // The folder may not exist yet on a machine where Reg never ran.
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            // The lines are date, use count and code; the invariant culture keeps the date text
            // the same under any machine culture.
            File.WriteAllLines(file, new string[] { DateTime.Today.AddDays(-daysAgo).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture), useCount.ToString(), code });
        }

        [Fact]
        public void FirstStartIsInTrial()
        {
            Reg r = Start();
            Assert.Equal(1, r.Info.IsReg);
            Assert.Equal(1, r.Info.UseCount);
            Assert.Contains("30天", r.RegMsg);
        }

        [Fact]
        public void EachStartCountsOneUseAndKeepsTheSerial()
        {
            Reg r1 = Start();
            Reg r2 = Start();
            // The second start reads the stored count of 1 and raises it to 2.
            Assert.Equal(2, r2.Info.UseCount);
            Assert.Equal(r1.MacCode, r2.MacCode);
            Assert.Equal(r2.MacCode, r2.Info.MacCode);
            Assert.Matches("^[0-9A-Z]{25}$", r2.MacCode);
        }

        [Fact]
        public void TrialStartedMoreThan30DaysAgoIsOver()
        {
            State(31, 5, "");
            Reg r = Start();
            Assert.Equal(2, r.Info.IsReg);
            // Five earlier uses make this start the sixth, even after the trial has ended.
            Assert.Equal(6, r.Info.UseCount);
            Assert.DoesNotContain("天", r.RegMsg);
        }

        [Fact]
        public void CheckRefusesWrongCodes()
        {
            Reg r = Start();
            Assert.False(r.Check("ABCDE12345ABCDE12345ABCDE"));
            Assert.False(r.Check("ABCDE12345"));
            Assert.Equal(1, r.Info.IsReg);
            // A fresh start still sees IsReg 1, so refused codes are not stored.
            Assert.Equal(1, Start().Info.IsReg);
        }

        [Fact]
        public void StoredWrongCodeDoesNotRegister()
        {
            State(31, 5, "ABCDE12345ABCDE12345ABCDE");
            Reg r = Start();
            Assert.Equal(2, r.Info.IsReg);
            // A stored code that fails is not carried into Info.
            Assert.Equal("", r.Info.RegCode);
        }
    }
}
