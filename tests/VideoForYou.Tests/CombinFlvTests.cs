/*
 * Tests CombinFlv.ComFlv with parts written into Application.StartupPath, using a prefix unique to
 * each test, and with the target in a fresh temp folder. The parts come from Helpers.Flv, so their
 * sizes and timestamps are known. The tests cover a real two-part join, a join too small to keep,
 * a single part, and a target that already exists, checking the return code and which files
 * remain.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace VideoForYou.Tests
{
    public class CombinFlvTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own target folder.
        /// </summary>
        readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;

        static string Part(string name)
        {
            return Path.Combine(Application.StartupPath, name);
        }

        [Fact]
        public void TwoPartsAreMergedIntoFileName()
        {
            File.WriteAllBytes(Part("m1_1.flv"), Helpers.Flv(2, 400));
            File.WriteAllBytes(Part("m1_2.flv"), Helpers.Flv(3, 400));
            string fileName = folder + "\\clip.flv";

            Assert.Equal(1, CombinFlv.ComFlv(fileName, 2, "m1_"));

            byte[] merged = File.ReadAllBytes(Path.Combine(folder, "clip.flv"));
            // The merged file is a 13-byte header plus five tags of 11 + 400 + 4 = 415 bytes each:
            // two from the first part and three from the second.
            Assert.Equal(13 + 5 * 415, merged.Length);
            // the second part's timestamps come after the first part's
            for (int tag = 1; tag < 5; tag++)
                Assert.True(merged[13 + tag * 415 + 6] > merged[13 + (tag - 1) * 415 + 6]);
            // Both parts are deleted after a successful merge.
            Assert.False(File.Exists(Part("m1_1.flv")) || File.Exists(Part("m1_2.flv")));
        }

        [Fact]
        public void AMergeUnder1000BytesKeepsThePartsBesideFileName()
        {
            File.WriteAllBytes(Part("m2_1.flv"), Helpers.Flv(1, 100));
            File.WriteAllBytes(Part("m2_2.flv"), Helpers.Flv(1, 100));

            Assert.Equal(0, CombinFlv.ComFlv(folder + "\\clip.flv", 2, "m2_"));

            Assert.Equal(Helpers.Flv(1, 100), File.ReadAllBytes(Path.Combine(folder, "clip@part1.flv")));
            Assert.True(File.Exists(Path.Combine(folder, "clip@part2.flv")));
            Assert.False(File.Exists(Path.Combine(folder, "clip.flv")));
        }

        [Fact]
        public void OnePartIsMovedToFileNameAndNoPartIsNothingDone()
        {
            File.WriteAllBytes(Part("m3_.flv"), Helpers.Flv(2, 400));

            // A single part, named with nothing after the prefix, is moved whole. The second call
            // finds it gone and returns -1.
            Assert.Equal(1, CombinFlv.ComFlv(folder + "\\clip.flv", 1, "m3_"));
            Assert.Equal(-1, CombinFlv.ComFlv(folder + "\\other.flv", 1, "m3_"));

            Assert.Equal(Helpers.Flv(2, 400), File.ReadAllBytes(Path.Combine(folder, "clip.flv")));
            Assert.False(File.Exists(Part("m3_.flv")));
        }

        [Fact]
        public void AnExistingFileNameIsAnErrorAndKeepsIt()
        {
            File.WriteAllBytes(Part("m4_1.flv"), Helpers.Flv(2, 400));
            File.WriteAllBytes(Part("m4_2.flv"), Helpers.Flv(3, 400));
            // m4_.flv exists too, so the one-part call also finds its part and fails only because
            // of the target.
            File.WriteAllBytes(Part("m4_.flv"), Helpers.Flv(2, 400));
            File.WriteAllText(Path.Combine(folder, "twice.flv"), "kept");

            // Both the two-part and the one-part paths return 2, leaving the existing file and the
            // parts untouched.
            Assert.Equal(2, CombinFlv.ComFlv(folder + "\\twice.flv", 2, "m4_"));
            Assert.Equal(2, CombinFlv.ComFlv(folder + "\\twice.flv", 1, "m4_"));

            Assert.Equal("kept", File.ReadAllText(Path.Combine(folder, "twice.flv")));
            Assert.True(File.Exists(Part("m4_1.flv")) && File.Exists(Part("m4_2.flv")));
        }
    }
}
