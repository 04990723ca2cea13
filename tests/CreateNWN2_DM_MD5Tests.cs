/*
 * Runs the CreateNWN2_DM_MD5.exe console program under mono from the test assembly's folder and
 * compares its standard output with the expected text. Checksum builds the "size,MD5" field the
 * program prints, and MainWindowTests reuses it to write list rows. WriteTestFile supplies a small
 * temp file with a zero byte, 0xFF and a line feed.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography;
using Xunit;

namespace Tests
{
    public class CreateNWN2_DM_MD5Tests
    {
        // the console program run with mono, as a user does
        static string Run(string args)
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CreateNWN2_DM_MD5.exe");
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + exe + "\" " + args) { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process p = Process.Start(start))
            {
                // Output is read to the end before waiting, so a full pipe cannot stall the child
                // process.
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return output;
            }
        }

        /// <summary>
        /// The size in bytes, a comma, then the 16-byte hash as 32 uppercase hex digits with
        /// BitConverter's dashes removed; for example, the 5-byte test file gives "5," followed by
        /// 32 digits.
        /// </summary>
        public static string Checksum(byte[] data)
        {
            using (MD5 md5 = MD5.Create())
                return data.Length + "," + BitConverter.ToString(md5.ComputeHash(data)).Replace("-", "");
        }

        static string WriteTestFile()
        {
            string file = Path.GetTempFileName();
            File.WriteAllBytes(file, new byte[] { 0x0A, 0x00, 0xFF, 0x41, 0x42 });
            return file;
        }

        [Fact]
        public void NoArgumentsPrintsTheSyntax()
        {
            Assert.Contains("CreateNWN2_DM_MD5   File  [Remote Address]  [Local Address]", Run(""));
        }

        [Fact]
        public void FilePrintsSizeAndMd5OrNoFile()
        {
            string file = WriteTestFile();
            Assert.Equal("File:" + file + "\tChecksum:" + Checksum(File.ReadAllBytes(file)) + Environment.NewLine, Run("\"" + file + "\""));
            // After the file is deleted, the same path must print -no file- in place of the
            // checksum.
            File.Delete(file);
            Assert.Equal("File:" + file + "\tChecksum:-no file-" + Environment.NewLine, Run("\"" + file + "\""));
        }

        [Fact]
        public void RemoteAndLocalPrintAListLine()
        {
            string file = WriteTestFile();
            Assert.Equal("http://host/a.bin\tdata/a.bin\t" + Checksum(File.ReadAllBytes(file)) + Environment.NewLine,
                Run("\"" + file + "\" http://host/a.bin data/a.bin"));
            File.Delete(file);
        }
    }
}
