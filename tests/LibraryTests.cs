/*
 * Unit tests for the shared LanlaTor library. They check that Encryption round-trips text and
 * compresses bytes, and they check Helper's email check, random passwords, time-span text and
 * decimal trimming. Each fact builds its own input and shares only the fixed salt.
 */
using System;
using System.Linq;
using System.Text;
using LanlaTor.AppShared.Classes;
using LanlaTor.AppShared.Classes.Extensions;
using Xunit;

namespace MoneyMiner.Tests
{
    public class LibraryTests
    {
        static readonly byte[] Salt = Encoding.UTF8.GetBytes("test salt");

        [Fact]
        public void EncryptThenDecryptGivesBackTheTextOnlyWithTheSameSecret()
        {
            byte[] data = new Encryption("secret", Salt).Encrypt("Hello MoneyMiner");

            Assert.Equal("Hello MoneyMiner", new Encryption("secret", Salt).DecryptToString(data));
            string other;
            // A wrong secret may either throw or decrypt to other text. Both count as failure, so
            // an exception becomes null, which still differs from the plain text.
            try { other = new Encryption("other secret", Salt).DecryptToString(data); }
            catch (Exception) { other = null; }
            Assert.NotEqual("Hello MoneyMiner", other);
        }

        [Fact]
        public void CompressThenDecompressGivesBackTheBytes()
        {
            // 1000 repeated 'a' characters plus one 'b' give 1001 highly repetitive bytes, so the
            // compressed form must come out shorter.
            byte[] data = Encoding.UTF8.GetBytes(new string('a', 1000) + "b");
            byte[] compressed = Encryption.Compress(data);

            Assert.True(compressed.Length < data.Length);
            Assert.Equal(data, Encryption.Decompress(compressed));
        }

        [Fact]
        public void IsValidEmailAcceptsOnlyPlainAddresses()
        {
            Assert.True(Helper.IsValidEmail("user@example.com"));
            Assert.False(Helper.IsValidEmail("user.example.com"));
            Assert.False(Helper.IsValidEmail("user@"));
            Assert.False(Helper.IsValidEmail("User <user@example.com>"));
            Assert.False(Helper.IsValidEmail(""));
        }

        [Fact]
        public void GetRandomPasswordHasTheLengthAndOnlyAllowedCharacters()
        {
            // Each call draws a new random password, so 50 rounds give a rule that breaks only
            // sometimes a chance to show.
            for (int i = 0; i < 50; i++)
            {
                string password = Helper.GetRandomPassword(12);

                Assert.Equal(12, password.Length);
                Assert.Matches("^[A-Za-z0-9-]+$", password);
                // Hyphens may appear only inside the password, never first, last or doubled. The
                // password itself is passed as the failure message.
                Assert.False(password.StartsWith("-") || password.EndsWith("-") || password.Contains("--"), password);
            }
        }

        [Fact]
        public void TimeSpanToStringNamesEachPart()
        {
            Assert.Equal("1day 2h 3m 4s 5ms", Helper.TimeSpanToString(new TimeSpan(1, 2, 3, 4, 5), true));
            // With milliseconds off, the 5 ms are dropped and the zero hours are left out, yet the
            // zero seconds still show. Two days give "days", while one gives "day".
            Assert.Equal("2days 3m 0s", Helper.TimeSpanToString(new TimeSpan(2, 0, 3, 0, 5), false));
            Assert.Equal("7ms", Helper.TimeSpanToString(TimeSpan.FromMilliseconds(7), true));
        }

        [Fact]
        public void ToStringTrimmedDropsTrailingZeros()
        {
            Assert.Equal("1.5", 1.500m.ToStringTrimmed());
            Assert.Equal("2", 2.000m.ToStringTrimmed());
        }
    }
}
