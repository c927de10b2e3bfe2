/*
 * Runs Program.Main with different arguments and lets TestHelp.ClosingWindows shut every window it
 * opens. Each test then checks the image that the main window's picMap box held just before it
 * closed.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Populous_Map_Editor_2._0.Tests
{
    public class ProgramTests
    {
        // Starts the program and gives back the picture that its main window shows
        static Bitmap StartAndLook(params string[] args)
        {
            Bitmap shown = null;
            // Main blocks while its window runs, so the image is taken inside the timer callback
            // before the form is closed.
            TestHelp.ClosingWindows(() => Program.Main(args), form =>
            {
                if (form is frmMain)
                    shown = (Bitmap)((PictureBox)form.Controls["picMap"]).Image;
            });
            return shown;
        }

        [Fact]
        public void StartShowsANewMap()
        {
            Bitmap shown = StartAndLook();
            // A new map fills a 512 by 512 image, and a point inside it is expected to have this
            // colour.
            Assert.Equal(new Size(512, 512), shown.Size);
            Assert.Equal(Color.FromArgb(255, 75, 0, 255).ToArgb(), shown.GetPixel(300, 300).ToArgb());
        }

        [Fact]
        public void StartWithALevelPathShowsThatLevel()
        {
            ushort[,] land = new ushort[128, 128];
            // The array is indexed [x, y], so this raises the cell at x 3, y 120.
            land[3, 120] = 500;
            Bitmap shown = StartAndLook(TestHelp.Level(land));
            // With 128 cells across 512 pixels, each cell is a 4 by 4 block. Cell (3,120)
            // therefore covers pixels x 12 to 15 and y 480 to 483, which contain (13,482).
            Assert.Equal(new MapManager2().makeColour(500).ToArgb(), shown.GetPixel(3 * 4 + 1, 120 * 4 + 2).ToArgb());
        }

        [Fact]
        public void StartWithAnInvalidOrMissingLevelShowsANewMap()
        {
            // One path is a 100-byte file, far shorter than the files Level builds, and the other
            // is a file name in the temp folder. Both cases must fall back to the new-map colour.
            foreach (string path in new[] { TestHelp.Write(new byte[100], ".dat"), Path.Combine(Path.GetTempPath(), "missing.dat") })
            {
                Bitmap shown = StartAndLook(path);
                Assert.Equal(Color.FromArgb(255, 75, 0, 255).ToArgb(), shown.GetPixel(300, 300).ToArgb());
            }
        }
    }
}
