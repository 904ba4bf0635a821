/*
 * Static utilities for checking e-mail syntax, making random passwords from a cryptographic
 * generator, and formatting durations as short text.
 */
using System;
using System.Linq;
using System.Net.Mail;
using System.Security.Cryptography;
using System.Threading;

namespace LanlaTor.AppShared.Classes
{
    public class Helper
    {
        public static bool IsValidEmail(string email)
        {
            try
            {
                MailAddress addr = new MailAddress(email);
                return addr.Address == email;
            }
            catch
            {
                return false;
            }
        }

        public static string GetRandomPassword(int length)
        {
            const string VALID = "ABCDEFGHIJKLMNOPQRSTUVWXYZ-abcdefghijklmnopqrstuvwxyz-1234567890-";

            Thread.Sleep(1);

            using (RandomNumberGenerator r = RandomNumberGenerator.Create())
            {
                byte[] randomBytes = new byte[4];
                string s = string.Empty;

                // Each pass appends 8 characters, each picked as a random uint modulo 65 (the
                // length of VALID), then truncates to length, collapses dash runs and trims dashes
                // at either end.
                while (s.Length < length)
                {
                    int i = 8;
                    while (i-- != 0)
                    {
                        r.GetBytes(randomBytes);
                        s += VALID[(int)(BitConverter.ToUInt32(randomBytes, 0) % (uint)VALID.Length)].ToString();
                    }

                    if (s.Length > length)
                        s = s.Substring(0, length);

                    while (s.Contains("--"))
                        s = s.Replace("--", "-");
                    s = s.TrimStart(new char[] { '-' }).TrimEnd(new char[] { '-' });

                    // Too many dashes discards the whole string: length 8 allows 2, and lengths
                    // below 4 allow none. The loop exits only at exactly length characters; a
                    // negative length makes the final Substring throw.
                    if (s.Count(x => x == '-') > length / 4)
                        s = string.Empty;
                }

                return s.Substring(0, length);
            }
        }

        public static string TimeSpanToString(TimeSpan timeSpan, bool showMs)
        {
            string ret = string.Empty;

            if (timeSpan.Days == 1)
            {
                ret += string.Format("{0}day ", timeSpan.Days);
            }
            else if (timeSpan.Days > 1)
            {
                ret += string.Format("{0}days ", timeSpan.Days);
            }

            if (timeSpan.Hours > 0)
            {
                ret += string.Format("{0}h ", timeSpan.Hours);
            }

            if (timeSpan.Minutes > 0)
            {
                ret += string.Format("{0}m ", timeSpan.Minutes);
            }

            // Seconds always appear when showMs is false, so TimeSpan.Zero gives "0s", and with
            // showMs true it gives "0ms"; 1 day, 2 h and 5 s without ms gives "1day 2h 5s".
            if (timeSpan.Seconds > 0 || !showMs)
            {
                ret += string.Format("{0}s ", timeSpan.Seconds);
            }

            if (showMs)
            {
                ret += string.Format("{0}ms ", timeSpan.Milliseconds);
            }

            return ret.Trim();
        }

    }
}
