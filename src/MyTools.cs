/*
 * Static helpers for text files and the Persian calendar. They read one numbered line, append a
 * line, save or read a whole file, and convert between DateTime and Persian calendar values.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace ShootingUpGame
{
    public class MyTools
    {
        /// <summary>
        /// line is 1-based: the method skips line - 1 lines and returns the next, or null if the
        /// file has fewer lines. The file is reopened on each call.
        /// </summary>
        public static string GetLine(string fileName, int line)
        {
            using (StreamReader sr = new StreamReader(fileName))
            {
                for (int i = 1; i < line; i++)
                    sr.ReadLine();
                return sr.ReadLine();
            }
        }
        /// <summary>
        /// Appends str and a line break, creating the file if it does not exist.
        /// </summary>
        public static void WriteToNewLine(string ad, string str)
        {
            using (StreamWriter sw = new StreamWriter(ad, true))
            {
                sw.WriteLine(str);
            }
        }

        #region DATE_AND_TIME
        /// <summary>
        /// Returns year/month/day hour:minute:second in the Persian calendar, padding every part
        /// except the year to two digits; a month of 7 becomes "07".
        /// </summary>
        public static string Miladi2Shamsi(DateTime miladi)
        {
            string year, month, day, hour, minute, second;

            PersianCalendar pc = new PersianCalendar();

            year = pc.GetYear(miladi).ToString();
            month = pc.GetMonth(miladi).ToString();
            day = pc.GetDayOfMonth(miladi).ToString();
            hour = pc.GetHour(miladi).ToString();
            minute = pc.GetMinute(miladi).ToString();
            second = pc.GetSecond(miladi).ToString();

            if (day.Length == 1)
            {
                day = pc.GetDayOfMonth(miladi).ToString().Insert(0, "0");
            }
            if (month.Length == 1)
            {
                month = pc.GetMonth(miladi).ToString().Insert(0, "0");
            }
            if (hour.Length == 1)
            {
                hour = pc.GetHour(miladi).ToString().Insert(0, "0");
            }
            if (minute.Length == 1)
            {
                minute = pc.GetMinute(miladi).ToString().Insert(0, "0");
            }
            if (second.Length == 1)
            {
                second = pc.GetSecond(miladi).ToString().Insert(0, "0");
            }

            return year + "/" + month + "/" + day + " " + hour + ":" + minute + ":" + second;
        }

        /// <summary>
        /// Same format without the time, so a month of 7 and a day of 5 give "07" and "05".
        /// </summary>
        public static string Miladi2ShamsiJustDate(DateTime miladi)
        {
            string year, month, day;

            PersianCalendar pc = new PersianCalendar();

            year = pc.GetYear(miladi).ToString();
            month = pc.GetMonth(miladi).ToString();
            day = pc.GetDayOfMonth(miladi).ToString();

            if (day.Length == 1)
            {
                day = pc.GetDayOfMonth(miladi).ToString().Insert(0, "0");
            }
            if (month.Length == 1)
            {
                month = pc.GetMonth(miladi).ToString().Insert(0, "0");
            }

            return year + "/" + month + "/" + day;
        }

        /// <summary>
        /// Treats the arguments as a Persian date and time and returns the matching DateTime;
        /// PersianCalendar.ToDateTime throws ArgumentOutOfRangeException for values outside its
        /// ranges.
        /// </summary>
        public static DateTime Shamsi2Miladi(int year, int month, int day, int hour, int min, int sec, int mili)
        {
            PersianCalendar pc = new PersianCalendar();


            return pc.ToDateTime(year, month, day, hour, min, sec, mili);
        }

        #endregion

        #region FILE_METHODS
        /// <summary>
        /// Overwrites the file as UTF-8 and reports any exception as false instead of throwing it.
        /// </summary>
        public static bool SaveToFile(string ad, string st)
        {
            try
            {
                TextWriter tw = new StreamWriter(ad, false, Encoding.UTF8);
                tw.Write(st);
                tw.Close();
                return true;

            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Returns the whole text, or an empty string on any failure, so callers cannot tell a
        /// failure from an empty file.
        /// </summary>
        public static string ReadFromTemp(string ad)
        {
            try
            {
                string data;
                StreamReader sr = new StreamReader(ad);
                data = sr.ReadToEnd();
                sr.Close();
                return data;
            }
            catch { return ""; }
        }
        #endregion
    }
}
