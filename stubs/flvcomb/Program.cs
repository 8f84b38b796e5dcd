// Stand-in for flvcomb.exe, the outside Windows tool that CombinFlv.ComFlv starts to join the
// downloaded parts of a video. It joins the FLV files named on its command line into out.flv in
// its working directory: the first file's header, then every file's tags in order, each later
// file's timestamps moved on past the end of the one before.
using System;
using System.IO;

namespace flvcomb
{
    class Program
    {
        static void Main(string[] args)
        {
            using (FileStream output = File.Create("out.flv"))
            {
                // the first timestamp after every tag written so far
                long end = 0;
                for (int n = 0; n < args.Length; n++)
                {
                    byte[] data = File.ReadAllBytes(args[n]);
                    // the header's length, then the 4 bytes of the size of the tag before the first
                    int pos = (int)ReadNumber(data, 5, 4) + 4;
                    if (n == 0)
                        output.Write(data, 0, pos);
                    long shift = end;
                    // each tag: type, data size (3 bytes), timestamp (3 bytes and 1 upper byte),
                    // stream id (3 bytes), its data, then its own size (4 bytes)
                    while (pos + 15 <= data.Length)
                    {
                        int length = 15 + (int)ReadNumber(data, pos + 1, 3);
                        if (pos + length > data.Length)
                            break;
                        long stamp = (ReadNumber(data, pos + 4, 3) | (long)data[pos + 7] << 24) + shift;
                        end = Math.Max(end, stamp + 1);
                        for (int i = 0; i < 3; i++)
                            data[pos + 6 - i] = (byte)(stamp >> (8 * i));
                        data[pos + 7] = (byte)(stamp >> 24);
                        output.Write(data, pos, length);
                        pos += length;
                    }
                }
            }
        }

        static long ReadNumber(byte[] data, int start, int count)
        {
            long number = 0;
            for (int i = start; i < start + count; i++)
                number = number << 8 | data[i];
            return number;
        }
    }
}
