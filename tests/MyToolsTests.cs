/*
 * Checks MyTools' calendar conversions and its small file helpers; the file test writes inside a
 * GameDir folder so it touches nothing else.
 */
using System;
using System.IO;
using Xunit;

namespace ShootingUpGame.Tests
{
    public class MyToolsTests
    {
        [Fact]
        public void PersianDatesConvertBothWays()
        {
            DateTime nowruz = new DateTime(2021, 3, 21, 5, 6, 7);
            // The string form is year/month/day with two-digit month and day, followed by a
            // 24-hour time unless only the date is asked for.
            Assert.Equal("1400/01/01 05:06:07", MyTools.Miladi2Shamsi(nowruz));
            Assert.Equal("1400/01/01", MyTools.Miladi2ShamsiJustDate(nowruz));
            Assert.Equal("1400/10/10 23:59:58", MyTools.Miladi2Shamsi(new DateTime(2021, 12, 31, 23, 59, 58)));
            Assert.Equal("1400/10/10", MyTools.Miladi2ShamsiJustDate(new DateTime(2021, 12, 31)));
            // Converting back with a last argument of 0 gives the same DateTime, while a month of
            // 13 throws.
            Assert.Equal(nowruz, MyTools.Shamsi2Miladi(1400, 1, 1, 5, 6, 7, 0));
            Assert.Throws<ArgumentOutOfRangeException>(() => MyTools.Shamsi2Miladi(1400, 13, 1, 0, 0, 0, 0));
        }

        [Fact]
        public void FileHelpersWriteAppendAndRead()
        {
            using (GameDir dir = new GameDir())
            {
                string path = Path.Combine(dir.Dir, "file.txt");
                Assert.True(MyTools.SaveToFile(path, "old"));
                // The second save replaces "old" rather than appending to it.
                Assert.True(MyTools.SaveToFile(path, "one" + Environment.NewLine));
                MyTools.WriteToNewLine(path, "two");
                Assert.Equal("one" + Environment.NewLine + "two" + Environment.NewLine, MyTools.ReadFromTemp(path));
                Assert.Equal("two", MyTools.GetLine(path, 2));
                // GetLine counts from 1 and returns null past the last line.
                Assert.Null(MyTools.GetLine(path, 3));
                string missing = Path.Combine(dir.Dir, "no", "file.txt");
                // A folder that does not exist makes SaveToFile return false and ReadFromTemp
                // return an empty string instead of throwing.
                Assert.False(MyTools.SaveToFile(missing, "x"));
                Assert.Equal("", MyTools.ReadFromTemp(missing));
            }
        }
    }
}
