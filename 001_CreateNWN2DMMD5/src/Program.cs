/*
 * Computes a file's byte length and MD5 hash and prints them in the "size,HEX" form of the MD5
 * entry in the download manager checksum format described below. Main takes the file path and
 * optional remote and local addresses from the arguments, calls GetChecksum, and prints either a
 * labelled line or a tab-separated line.
 */
using System;
using System.IO;
using System.Security.Cryptography;

namespace CreateNWN2_DM_MD5
{
    /* Checksum Format from Download Manager:
     *
     * 11 Elements, most of them optionally 
     * Name=NWN2_55xv_Content_1xof1.zip
     * Status=7
     * RemoteSize=518566330
     * RemoteFile=
     * LocalFile=C:\Downloads\NWN2_55xv_Content_1xof1.zip
     * FileType=1
     * Description=
     * On/Off=1
     * MD5=209952,7F87BD856D7391A05C5F5FF0F251ED56
     */

    class Program
    {

        /// <summary>
        /// Reads the whole file into memory, so a 209952-byte file yields "209952," followed by 32
        /// uppercase hex digits; a missing file yields "-no file-" instead.
        /// </summary>
        static string GetChecksum(string LocalFile)
        {
            if (!File.Exists(LocalFile)) { return "-no file-"; } // if there is no file just stop and return something..
            string Ergebnis = "";
            byte[] Buffer   = File.ReadAllBytes(LocalFile);

            Ergebnis = Buffer.Length.ToString() + ",";

            MD5 crypt = new MD5CryptoServiceProvider();
            byte[] hash = crypt.ComputeHash(Buffer);

            foreach (byte a in hash)
            {
                // Format "X" drops leading zeros, so byte 0x0A gives "A"; the padding turns it
                // into "0A", keeping every byte at two digits and the hash at 32 characters.
                string Hex = a.ToString("X");
                while (Hex.Length < 2) Hex = "0" + Hex;
                Ergebnis += Hex;
            }
            return Ergebnis;
        }



        static void Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.WriteLine("CreateNWN2_DM_MD5   V0.9    (w)  Jon Sample / PW Stonehall");
                Console.WriteLine("");
                Console.WriteLine("Syntax:");
                Console.WriteLine("       CreateNWN2_DM_MD5   File  [Remote Address]  [Local Address]"); 
                Console.WriteLine("");
                Console.WriteLine(" This program will generate a MD5 No for the 'NWN2 Download Manager'");
                Console.WriteLine("");
                Console.WriteLine(" If you enter the both optional Data as well, "); 
                Console.WriteLine(" will the program generate a full working line.");
                Console.WriteLine("");
                return;
            }

            string PathToTheFile      = args[0];
            string RemoteAddress = "";
            string LocalAddress  = "";

            // A missing file is not an error here; its "-no file-" text is still printed as the
            // checksum.
            string MD5ID = GetChecksum(PathToTheFile);

            if (args.Length >= 2) RemoteAddress = args[1];
            if (args.Length >= 3) LocalAddress  = args[2];

            // With no remote address, or an empty one, any local address is ignored and only the
            // path and checksum are printed.
            if (RemoteAddress.Length == 0)
            {
                Console.WriteLine("File:" + PathToTheFile + "\tChecksum:" + MD5ID);
            }
            else
            {
                Console.WriteLine(RemoteAddress + "\t" + LocalAddress + "\t" + MD5ID);
            }
            
        }

    }
}
