/*
 * Runs the built program under mono with only a clip path. It expects an mp3 beside the clip and a
 * final progress line of 100%.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace FFMpegWrapper.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void CommandLineConvertsToMp3AndPrintsItsProgress()
        {
            var folder = TestSupport.NewFolder();
            var clip = TestSupport.MakeClip(folder, 320, 240, 3);
            Directory.SetCurrentDirectory(TestSupport.RepoRoot);

            // Run returns what the program wrote to standard error, so the progress lines are read
            // from there.
            var lines = TestSupport.Run("mono", "src/bin/Debug/net48/FFMpegWrapper.exe \"" + clip.FullName + "\"")
                .Split('\n').Where(line => line.Length > 0).ToList();
            Assert.Equal("100%", lines.Last());
            Assert.True(File.Exists(Path.Combine(folder.FullName, "clip_mp3.mp3")));
        }
    }
}
