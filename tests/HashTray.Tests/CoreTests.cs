/*
 * Checks the non-GUI core on files written to a temporary folder. It covers the lowercase hex
 * digest hashwrap gives for each named algorithm and its error marker for a missing file. It also
 * covers how the SFV reader turns a hand-written list into name|crc entries.
 */
using System.IO;
using htcore;
using Xunit;

namespace HashTray.Tests
{
    public class CoreTests
    {
        [Theory]
        [InlineData("ADLER32", "123456789", "091e01de")]
        [InlineData("CRC16", "123456789", "bb3d")]
        [InlineData("CRC32", "123456789", "cbf43926")]
        [InlineData("CRC32-C", "123456789", "e3069283")]
        [InlineData("CRC32-K", "123456789", "2d3dd0ae")]
        [InlineData("FCS16", "123456789", "906e")]
        [InlineData("FCS32", "123456789", "cbf43926")]
        [InlineData("MD5", "123456789", "255c53cd02b1ada258a80ce31b4f609b")]
        [InlineData("SHA1", "123456789", "f7356495aa6d17d1540935335bf8add0af174990")]
        [InlineData("SHA256", "123456789", "15ec9e23fc3e4b0789b2b20e3d8381d4a9c308c07aa47f2a17ad9aee30d986f1")]
        [InlineData("SHA384", "123456789", "eb45adf2cff6b1d5764cc6f529461ddb68cda1403eca489058b2891ade636732398b7744439b7e34814a13e520d63820")]
        [InlineData("SHA512", "123456789", "d9e6760881b66c863016c77fb1a3d2bd4339be37ee763d13703e56b206a807fe56a6743b996ddd874cc38760227e3c230658cf88d462ea6d3502020e2445f22a")]
        [InlineData("RIPEMD160", "123456789", "d365392f74a7e0734c8c696dae475d6c9753ad81")]
        [InlineData("TIGER", "abc", "2aab1484e8c158f2bfb8c5ff41b57a525129131c957b5f93")]
        public void hashwrap_gives_the_check_value_of_each_algorithm(string algorithm, string text, string expected)
        {
            // generate_hash takes a file path, not text, so each input is written to disk first.
            // The expected values are lowercase hex with no separators.
            string file = gui.write(gui.temp_dir(), "check.txt", text);
            Assert.Equal(expected, new hashwrap().generate_hash(file, algorithm));
        }

        [Fact]
        public void hashwrap_marks_a_missing_file_as_an_error()
        {
            // A missing file yields the marker string rather than an exception.
            Assert.Equal("*error*", new hashwrap().generate_hash(gui.temp_dir() + "\\missing.bin", "MD5"));
        }

        [Fact]
        public void the_sfv_reader_skips_comments_and_takes_the_last_field_as_the_crc()
        {
            // The list holds a comment line starting with a semicolon, a blank line, a name
            // containing a space and an upper-case CRC. The reader drops the first two, keeps the
            // whole name before the last field, and leaves the CRC's case unchanged.
            string sfv = gui.write(gui.temp_dir(), "list.sfv", "; made by hand\r\n\r\nmy file.bin 0a1b2c3d\r\nother.txt CBF43926\r\n");
            Assert.Equal(new[] { "my file.bin|0a1b2c3d", "other.txt|CBF43926" }, new simplefileverification().read_filenames_from_file(sfv));
        }
    }
}
