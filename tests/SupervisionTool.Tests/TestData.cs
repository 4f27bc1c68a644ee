using System.IO;

namespace SupervisionTool.Tests
{
    /// <summary>Where the tests find the program and the repository's stubs/.</summary>
    internal static class TestData
    {
        /// <summary>Test bin folder: the exe and its Config/ files are copied beside the tests.</summary>
        internal static readonly string BinPath = Path.GetDirectoryName(typeof(TestData).Assembly.Location);

        /// <summary>The repository (tests/SupervisionTool.Tests/bin/Debug/net48 is five levels down).</summary>
        internal static readonly string RepoPath = Path.GetFullPath(Path.Combine(BinPath, "..", "..", "..", "..", ".."));

        internal static string Stub(string name)
        {
            return Path.Combine(RepoPath, "stubs", name);
        }

        /// <summary>Copies stubs/SampleSystem into the given system folder.</summary>
        internal static void CopySampleSystem(string folder)
        {
            Directory.CreateDirectory(folder);
            foreach (string file in Directory.GetFiles(Stub("SampleSystem")))
            {
                File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
            }
        }
    }
}
