/*
 * Tests for RegistryMgr, ProcessMgr, CsvMgr, DateMgr and its extensions, CommonExtension,
 * DataLinkObject, GraphicMgr and AprilButton. The constructor runs Setup.Init before every test.
 * Most assertions fix exact values, for example day counts, CSV text and leap years, so they show
 * each helper's rules on edge input. The drawing test runs on the UI thread through
 * Setup.OnUiThread.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using April.Common;
using Xunit;

namespace April.Tests
{
    public class HelperTests
    {
        public HelperTests()
        {
            Setup.Init();
        }

        [Fact]
        public void RegistryMgr_KeepsApplicationValuesAndTheLanguage()
        {
            // Application values sit under Software\April\<application name>\<folder>, here
            // AprilTests\Test.
            RegistryMgr.CreateApplicationKeyValue("Test", "value", "1");
            Assert.Equal("1", RegistryMgr.GetApplicationKeyValue("Test", "value"));
            Assert.NotNull(RegistryMgr.OpenKey(@"Software\April\AprilTests\Test"));

            RegistryMgr.DeleteApplicationKeyValue("Test", "value");
            // A missing value or folder throws instead of returning null.
            Assert.ThrowsAny<Exception>(() => RegistryMgr.GetApplicationKeyValue("Test", "value"));
            Assert.ThrowsAny<Exception>(() => RegistryMgr.GetApplicationKeyValue("NoSuchFolder", "value"));
            // DeleteKey takes a full path built from APPLICATION_PATH. After it, OpenKey returns
            // null.
            RegistryMgr.DeleteKey(RegistryMgr.APPLICATION_PATH + @"\Test");
            Assert.Null(RegistryMgr.OpenKey(RegistryMgr.APPLICATION_PATH + @"\Test"));

            RegistryMgr.SetLocalLang("ko_KR");
            Assert.Equal("ko_KR", RegistryMgr.GetLocalLang());
            // With no argument, SetLocalLang stores en_US.
            RegistryMgr.SetLocalLang();
            Assert.Equal("en_US", RegistryMgr.GetLocalLang());
        }

        [Fact]
        public void ProcessMgr_StartsFindsAndKillsAProcess()
        {
            // A name that changes per run (the remainder is 0 to 9999) keeps a leftover process
            // from an earlier run out of the count.
            string cName = "aprproc" + Environment.TickCount % 10000;
            // ProcessMgr finds processes by name, so the test runs a copy of a sleep program under
            // that name.
            string cPath = Setup.CopyOfSleep(cName);

            Assert.True(ProcessMgr.Start(cPath, "60"));
            // The process may show up only after Start returns, so the test polls.
            Assert.True(Setup.WaitFor(() => ProcessMgr.IsRunning(cName)));
            Assert.Equal(1, ProcessMgr.ProcessCount(cName));
            Assert.Equal(cName, ProcessMgr.GetProcess(cName).ProcessName);

            Assert.True(ProcessMgr.Kill(cName));
            Assert.True(Setup.WaitFor(() => !ProcessMgr.IsRunning(cName)));
            // Once the process is gone, Kill returns false and GetProcess returns null.
            Assert.False(ProcessMgr.Kill(cName));
            Assert.Null(ProcessMgr.GetProcess(cName));
            // A missing executable makes Start return false rather than throw.
            Assert.False(ProcessMgr.Start(cPath + "-missing"));
        }

        [Fact]
        public void CsvMgr_WritesAndReadsRecords()
        {
            // The header comes first, then each record joined with commas, each line ending in
            // NewLine. The short record "2" is written unpadded.
            string cCsv = CsvMgr.Integrate(new List<string> { "id", "name" }, new List<List<string>> { new List<string> { "1", "a" }, new List<string> { "2" } });

            Assert.Equal("id,name" + Environment.NewLine + "1,a" + Environment.NewLine + "2" + Environment.NewLine, cCsv);
            // Empty fields are kept, and the trailing newline stays in the last field.
            Assert.Equal(new[] { "1", "", "b" + Environment.NewLine }, CsvMgr.ConvCsvData("1,,b" + Environment.NewLine));
            Assert.Equal(string.Empty, CsvMgr.ConvToCsvData(new string[0]));
            // IsEqualTo compares in order, so the same items in another order are not equal.
            Assert.True(new List<string> { "a", "b" }.IsEqualTo(new List<string> { "a", "b" }));
            Assert.False(new List<string> { "a", "b" }.IsEqualTo(new List<string> { "b", "a" }));
            Assert.ThrowsAny<Exception>(() => CsvMgr.IsEqual(null, new List<string>()));
        }

        [Fact]
        public void DateMgr_ComparesChecksAndNamesDates()
        {
            // A fixed date: the assertions below show 13 December 2026 is a Sunday.
            DateTime cDate = new DateTime(2026, 12, 13, 6, 0, 0);

            Assert.Equal(DateTime.Now.ToString("yyyyMMdd"), DateMgr.Today());
            // The default unit is days with a fraction: 36 hours gives 1.5.
            Assert.Equal(1.5, DateMgr.DateDiff(cDate, cDate.AddHours(36)));
            // Argument order does not matter. Both this call and the next give a positive
            // difference, 36 hours and 90 minutes.
            Assert.Equal(36, DateMgr.DateDiff(cDate.AddHours(36), cDate, DateDiffType.Hours));
            Assert.Equal(90, DateMgr.DateDiff(cDate, cDate.AddMinutes(-90), DateDiffType.Minutes));
            Assert.Equal(5, DateMgr.DateDiff(cDate, cDate.AddSeconds(5), DateDiffType.Seconds));
            // A value outside the enum throws.
            Assert.ThrowsAny<Exception>(() => DateMgr.DateDiff(cDate, cDate, (DateDiffType)9));

            // Day names are Korean by default and English with false. The input must be yyyyMMdd,
            // so dashes throw.
            Assert.Equal("일요일", DateMgr.DayOfWeek("20261213"));
            Assert.Equal("토요일", DateMgr.DayOfWeek("20261212"));
            Assert.Equal("Sunday", DateMgr.DayOfWeek("20261213", false));
            Assert.ThrowsAny<Exception>(() => DateMgr.DayOfWeek("2026-12-13"));

            Assert.True(DateMgr.IsDate("2026-12-13"));
            Assert.False(DateMgr.IsDate("not a date"));
            // IsValidDate needs the exact format, so 7 digits fail. An unknown culture name gives
            // false instead of throwing.
            Assert.True(DateMgr.IsValidDate("20260301", "yyyyMMdd"));
            Assert.False(DateMgr.IsValidDate("2026031", "yyyyMMdd"));
            Assert.False(DateMgr.IsValidDate("20260301", "yyyyMMdd", "no_such_culture"));
            Assert.True(DateMgr.IsExactDate("13/12/2026", "dd/MM/yyyy"));
            Assert.False(DateMgr.IsExactDate("2026-12-13", "dd/MM/yyyy"));
            // 2100 is divisible by 100 but not by 400, so it is not a leap year. Year 0 throws.
            Assert.True(DateMgr.IsLeapYear(2024));
            Assert.False(DateMgr.IsLeapYear(2100));
            Assert.ThrowsAny<Exception>(() => DateMgr.IsLeapYear(0));
        }

        [Fact]
        public void DateMgrExtension_AddsToDatesHeldAsTextOrDateTime()
        {
            // A leap day, so adding a year has to clamp the date.
            DateTime cDate = new DateTime(2024, 2, 29, 12, 0, 0);
            string cText = cDate.ToString();

            // Text is parsed, moved and written back in the default ToString format. 29 February
            // 2024 plus one year gives 28 February 2025.
            Assert.Equal(new DateTime(2025, 2, 28, 12, 0, 0).ToString(), cText.AddYears(1));
            Assert.Equal(new DateTime(2024, 3, 29, 12, 0, 0).ToString(), cText.AddMonths(1));
            Assert.Equal(cDate.AddDays(1.5).ToString(), cText.AddDays(1.5));
            Assert.Equal(cDate.AddHours(-2).ToString(), cText.AddHours(-2));
            Assert.Equal(cDate.AddMinutes(30).ToString(), cText.AddMinutes(30));
            Assert.Equal(cDate.AddSeconds(30).ToString(), cText.AddSeconds(30));
            // Text that is not a date comes back unchanged, but an overflow past DateTime.MaxValue
            // throws.
            Assert.Equal("no date", "no date".AddDays(1));
            Assert.ThrowsAny<Exception>(() => DateTime.MaxValue.ToString().AddYears(1));

            Assert.Equal(new DateTime(2025, 2, 28, 12, 0, 0), cDate.AddYears(1));
            Assert.Equal(cDate.AddDays(2), DateMgrExtension.AddDays(cDate, 2));
            Assert.Equal(cDate, cText.ToDate());
            // Text that is not a date converts to default(DateTime).
            Assert.Equal(new DateTime(), "no date".ToDate());
        }

        [Fact]
        public void CommonExtension_ChecksConvertsAndSplits()
        {
            Assert.Equal("a" + Environment.NewLine, "a".AppendNewLine());
            Assert.True(((string)null).IsNullOrEmpty());
            Assert.True(" \t".IsNullOrWhiteSpace());
            Assert.False(" \t".IsNullOrEmpty());
            Assert.Equal("abc", "a-b-c".RemoveString("-"));
            // IsNaN is false only for text that parses as an int, with spaces and a sign allowed.
            // A decimal, or 3000000000 (above 2147483647), gives true.
            Assert.False(" -12 ".IsNaN());
            Assert.True("3.5".IsNaN());
            Assert.True("3000000000".IsNaN());
            Assert.Equal(42, "42".ToInt());
            Assert.ThrowsAny<Exception>(() => "x".ToInt());

            // ItoB maps 1 to true and 0 to false, and any other value throws.
            Assert.True(1.ItoB());
            Assert.False(0.ItoB());
            Assert.ThrowsAny<Exception>(() => 2.ItoB());
            Assert.Equal(1, true.BtoI());
            Assert.False(true.Reverse());

            Assert.Equal("a|b", new[] { "a", "b" }.Join("|"));
            // SplitString splits on spaces by default. Given options and a separator, it drops the
            // empty field in "a,,b".
            Assert.Equal(new[] { "a", "b" }, "a b".SplitString());
            Assert.Equal(new[] { "a", "b", "c" }, "a,b,,c".SplitString(StringSplitOptions.RemoveEmptyEntries, ","));
            int[] cNumbers = { 3, 1, 2 };
            // False sorts in place in descending order.
            cNumbers.Sort(false);
            Assert.Equal(new[] { 3, 2, 1 }, cNumbers);
            Assert.Equal(new[] { "3", "2", "1" }, cNumbers.ConvertToString());
            Assert.Equal("System.Int32", 5.GetTypeString());
            Assert.Equal("System.String", "s".TypeToString());
        }

        [Fact]
        public void DataLinkObject_DescribesTheProgramThatMadeIt()
        {
            DataLinkObject cData = AprCommon.DataLinkObject;

            // The application values come from the test assembly, while DLL_NAME and DLL_NAMESPACE
            // come from the library.
            Assert.Equal("AprilTests", cData.APPLICATION_NAME);
            Assert.Equal(typeof(Setup).Assembly.Location, cData.APPLICATION_LOCATION);
            Assert.Equal(System.IO.Path.GetDirectoryName(cData.APPLICATION_LOCATION), cData.APPLICATION_LOCATION_WITHOUT_EXENAME);
            Assert.Equal("AprilCommon", cData.DLL_NAME);
            Assert.Equal("April.Common", cData.DLL_NAMESPACE);
            // ROOT and "April" are joined without a separator, so ROOT must end with one.
            Assert.Equal(FileMgr.ROOT + @"April\AprilTests", cData.APPLICATION_APP_DIRECTORY);
            Assert.Equal(Environment.MachineName, cData.MACHINE_NAME);
        }

        [Fact]
        public void Drawing_GraphicMgrAndAprilButtonPaint()
        {
            Setup.OnUiThread(() =>
            {
                using (Bitmap cBitmap = new Bitmap(20, 20))
                using (Graphics cGraphics = Graphics.FromImage(cBitmap))
                using (SolidBrush cBrush = GraphicMgr.CreateSolidBrush(Color.Red))
                using (Pen cPen = GraphicMgr.CreatePen(Color.Blue, 1))
                {
                    // The left 10 columns are filled red and a blue line is drawn at x = 15, which
                    // the pixel checks then read.
                    cGraphics.FillRectangle(cBrush, GraphicMgr.CreateRectangle(GraphicMgr.CreatePoint(0, 0), GraphicMgr.CreateSize(10, 20)));
                    cGraphics.DrawLine(cPen, GraphicMgr.CreatePoint(15, 0), GraphicMgr.CreatePoint(15, 19));
                    Assert.Equal(Color.Red.ToArgb(), cBitmap.GetPixel(5, 5).ToArgb());
                    Assert.Equal(Color.Blue.ToArgb(), cBitmap.GetPixel(15, 5).ToArgb());
                    Assert.Equal(GraphicMgr.CreateRectangle(1, 2, 3, 4), new Rectangle(1, 2, 3, 4));
                    // The default font is 10 points.
                    Assert.Equal(10, GraphicMgr.SetDefaultFont().Size);
                }

                using (AprilButton cButton = new AprilButton { Size = new Size(80, 30), Text = "OK" })
                using (AprilButton cBlank = new AprilButton { Size = new Size(80, 30), Text = string.Empty })
                using (Bitmap cBitmap = new Bitmap(80, 30))
                using (Bitmap cBlankBitmap = new Bitmap(80, 30))
                {
                    bool cPaintRaised = false;
                    cButton.Paint += (s, e) => cPaintRaised = true;
                    cButton.DrawToBitmap(cBitmap, new Rectangle(0, 0, 80, 30));
                    cBlank.DrawToBitmap(cBlankBitmap, new Rectangle(0, 0, 80, 30));

                    // The face is drawn by ButtonRenderer over white: no pixel is left unpainted.
                    Assert.NotEqual(0, cBitmap.GetPixel(40, 15).A);
                    // Drawing an AprilButton to a bitmap does not raise its Paint event, yet the
                    // face is opaque.
                    Assert.False(cPaintRaised);

                    // The caption is drawn: the face differs from the same button with no text.
                    bool cCaptionDrawn = false;
                    // Every pixel is compared with the captionless button, so any drawn caption
                    // pixel is found.
                    for (int x = 0; x < 80; x++)
                        for (int y = 0; y < 30; y++)
                            cCaptionDrawn |= cBitmap.GetPixel(x, y) != cBlankBitmap.GetPixel(x, y);
                    Assert.True(cCaptionDrawn);
                }

                // A plain button drawn the same way does raise Paint.
                using (Button cButton = new Button { Size = new Size(80, 30) })
                using (Bitmap cBitmap = new Bitmap(80, 30))
                {
                    bool cPaintRaised = false;
                    cButton.Paint += (s, e) => cPaintRaised = true;
                    cButton.DrawToBitmap(cBitmap, new Rectangle(0, 0, 80, 30));
                    // A plain Button does raise Paint here, so the false result above belongs to
                    // AprilButton and not to DrawToBitmap.
                    Assert.True(cPaintRaised);
                }
            });
        }
    }
}
