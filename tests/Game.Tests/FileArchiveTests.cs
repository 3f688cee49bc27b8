/*
 * Packs a folder tree into a gzip save archive with StarFileManager and unpacks it elsewhere to
 * check that the files and bytes match. It also checks that a record whose relative name leads out
 * of the target is not written, while the record after it still unpacks. Each test works in its
 * own temporary folder under root, and Dispose deletes that folder with everything in it.
 */
using System;
using System.IO;
using Ionic.Zlib;
using Xunit;

namespace Game.Tests
{
    // Job U10: the save archive of StarFileManager.
    public class FileArchiveTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own fresh folder name
        /// here.
        /// </summary>
        readonly string root = Path.Combine(Path.GetTempPath(), "archive-" + Guid.NewGuid().ToString("N"));

        public void Dispose() => Directory.Delete(root, true);

        /// <summary>
        /// Directories are created first because File.WriteAllBytes does not create missing
        /// folders; the full path is returned.
        /// </summary>
        string Write(string relative, byte[] bytes)
        {
            string path = Path.Combine(root, relative);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, bytes);
            return path;
        }

        [Fact]
        public void Folder_PacksAndUnpacksWithTheSameFilesAndBytes()
        {
            // 300000 bytes from a fixed seed are the same on every run. The empty file checks that
            // a zero-length record survives the round trip.
            byte[] large = new byte[300000];
            new Random(5).NextBytes(large);
            Write("save/a.dat", new byte[] { 1, 2, 3 });
            Write("save/quests/q.dat", large);
            Write("save/quests/deep/empty.dat", new byte[0]);
            string archive = Path.Combine(root, "save.gz");

            StarFileManager.CompressDirectory(Path.Combine(root, "save"), archive, null);
            StarFileManager.DecompressToDirectory(archive, Path.Combine(root, "restored"), null);

            foreach (string name in new[] { "a.dat", "quests/q.dat", "quests/deep/empty.dat" })
                Assert.Equal(File.ReadAllBytes(Path.Combine(root, "save", name)), File.ReadAllBytes(Path.Combine(root, "restored", name)));
            // Exactly three files means the unpacking wrote nothing extra.
            Assert.Equal(3, Directory.GetFiles(Path.Combine(root, "restored"), "*", SearchOption.AllDirectories).Length);
        }

        [Fact]
        public void RecordClimbingOutOfTheTarget_IsSkippedAndTheNextStillUnpacks()
        {
            Write("src/evil.txt", new byte[] { 9 });
            Write("src/inner/good.txt", new byte[] { 7, 7 });
            string archive = Path.Combine(root, "bad.gz");
            // The archive is built record by record so the test can choose each record's relative
            // name. The using blocks close the gzip stream before the file is read back.
            using (FileStream file = File.Create(archive))
            using (GZipStream zip = new GZipStream(file, CompressionMode.Compress))
            {
                // With src/inner as the base, "../evil.txt" names the existing src/evil.txt.
                StarFileManager.CompressFile(Path.Combine(root, "src", "inner"), "../evil.txt", zip);
                StarFileManager.CompressFile(Path.Combine(root, "src", "inner"), "good.txt", zip);
            }
            string target = Path.Combine(root, "out", "target");

            // The byte-array overload is used. Resolved against out/target, "../evil.txt" would
            // land at out/evil.txt, which must stay absent.
            StarFileManager.DecompressToDirectory(File.ReadAllBytes(archive), target, null);

            Assert.False(File.Exists(Path.Combine(root, "out", "evil.txt")));
            Assert.Equal(new byte[] { 7, 7 }, File.ReadAllBytes(Path.Combine(target, "good.txt")));
        }
    }
}
