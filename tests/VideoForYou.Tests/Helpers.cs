using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The tests share Application.StartupPath (the parts, flvcomb's out.flv) and the stand-in site.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VideoForYou.Tests
{
    static class Helpers
    {
        /// <summary>An FLV file: its header, then tags of size bytes at 40 ms apart.</summary>
        public static byte[] Flv(int tags, int size)
        {
            MemoryStream flv = new MemoryStream();
            flv.Write(new byte[] { (byte)'F', (byte)'L', (byte)'V', 1, 5, 0, 0, 0, 9, 0, 0, 0, 0 }, 0, 13);
            for (int i = 0; i < tags; i++)
            {
                int stamp = i * 40;
                flv.Write(new byte[] { 9, 0, (byte)(size >> 8), (byte)size, 0, (byte)(stamp >> 8), (byte)stamp, 0, 0, 0, 0 }, 0, 11);
                flv.Write(new byte[size], 0, size);
                flv.Write(new byte[] { 0, 0, (byte)((size + 11) >> 8), (byte)(size + 11) }, 0, 4);
            }
            return flv.ToArray();
        }

        /// <summary>The stand-in site on the address that the settings name, over a folder of
        /// a two-part video, a one-part video and one that no search for 中国 finds.</summary>
        public static readonly string Site = StartSite();

        static string StartSite()
        {
            string folder = Path.Combine(Path.GetTempPath(), "VideoSite" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(folder, "中国功夫"));
            File.WriteAllBytes(Path.Combine(folder, "中国功夫", "1.flv"), Flv(3, 400));
            File.WriteAllBytes(Path.Combine(folder, "中国功夫", "2.flv"), Flv(3, 400));
            File.WriteAllBytes(Path.Combine(folder, "中国美食.flv"), Flv(4, 400));
            File.WriteAllBytes(Path.Combine(folder, "Other.flv"), Flv(4, 400));
            VideoSite.Program.Serve(folder, "http://localhost:8086/");
            return folder;
        }

        /// <summary>Lets the events run until done or 10 s have passed.</summary>
        public static void WaitFor(Func<bool> done)
        {
            for (int i = 0; i < 1000 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }
    }
}
