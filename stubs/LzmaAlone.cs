// Stand-in for the LZMA SDK's command-line class SevenZip.LzmaAlone, which no registry serves.
// Only what MainWindow.DecompressFile calls: Main2 with the "d" command, which decodes a file in
// the LZMA-alone format (5 property bytes, the uncompressed size as 8 bytes little-endian, all
// ones when unknown, then the LZMA stream). The decoding itself is SharpCompress's.
using System;
using System.IO;
using SharpCompress.Compressors.LZMA;

namespace SevenZip
{
    public class LzmaAlone
    {
        public static int Main2(string[] args)
        {
            if (args.Length != 3 || args[0] != "d")
                throw new Exception("Usage: d <input file> <output file>");

            using (FileStream inStream = File.OpenRead(args[1]))
            {
                byte[] header = new byte[13];
                if (inStream.Read(header, 0, header.Length) != header.Length)
                    throw new Exception("The file " + args[1] + " is too short.");
                byte[] properties = new byte[5];
                Array.Copy(header, properties, properties.Length);
                long outSize = BitConverter.ToInt64(header, properties.Length);

                using (LzmaStream decoder = new LzmaStream(properties, inStream, inStream.Length - header.Length, outSize))
                using (FileStream outStream = File.Create(args[2]))
                {
                    decoder.CopyTo(outStream);
                }
            }
            return 0;
        }
    }
}
