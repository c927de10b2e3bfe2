/*
 * Drives MapManager2 through its public methods on 128x128 height grids that TestHelp.Loaded
 * writes as level files and opens. Heights are read back with GetTile, and colours are read from
 * the map bitmap or from the PictureBox that the edit methods draw into by ref. Error paths are
 * checked by counting the windows that TestHelp.ClosingWindows returns for an action. Several
 * traces show that coordinates wrap, so x or y one step before 0 is 127.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Populous_Map_Editor_2._0.Tests
{
    public class MapManager2Tests
    {
        /// <summary>
        /// The colour every height-0 tile is expected to have, compared as an ARGB int.
        /// </summary>
        static readonly int Sea = Color.FromArgb(255, 75, 0, 255).ToArgb();
        PictureBox pic = new PictureBox();

        /// <summary>
        /// Tile (3, 120) is sampled at pixel (14, 481), a point inside its 4x4 block.
        /// </summary>
        static int Pixel(Image image, int x, int y)
        {
            return ((Bitmap)image).GetPixel(x * 4 + 2, y * 4 + 1).ToArgb();
        }

        /// <summary>
        /// Totals all 16384 heights, so a test can check how much a tool raised without listing
        /// each tile.
        /// </summary>
        static int Sum(MapManager2 map)
        {
            int sum = 0;
            for (int x = 0; x < 128; x++)
                for (int y = 0; y < 128; y++)
                    sum += map.GetTile(x, y);
            return sum;
        }

        [Fact]
        public void NewMapIsAllSeaInTheSeaColour()
        {
            ushort[,] land = new ushort[128, 128];
            // A raised tile, so the test shows that newMap clears a loaded map rather than merely
            // starting empty.
            land[5, 6] = 300;
            MapManager2 map = TestHelp.Loaded(land);
            map.newMap();
            Bitmap bmp = map.Map;
            Assert.Equal(new Size(512, 512), bmp.Size);
            for (int x = 0; x < 128; x++)
                for (int y = 0; y < 128; y++)
                {
                    Assert.Equal(0, map.GetTile(x, y));
                    Assert.Equal(Sea, Pixel(bmp, x, y));
                }
        }

        [Fact]
        public void OpenDrawsTheHeightsOfAValidLevel()
        {
            ushort[,] land = new ushort[128, 128];
            land[3, 120] = 500;
            land[127, 0] = 40;
            MapManager2 map = TestHelp.Loaded(land);
            Assert.Equal(500, map.GetTile(3, 120));
            Assert.Equal(40, map.GetTile(127, 0));
            // (120, 3) mirrors (3, 120); its staying 0 shows the heights are not read with x and y
            // swapped.
            Assert.Equal(0, map.GetTile(120, 3));
            Assert.Equal(map.makeColour(500).ToArgb(), Pixel(map.Map, 3, 120));
            Assert.NotEqual(Sea, map.makeColour(500).ToArgb());
            Assert.Equal(Sea, Pixel(map.Map, 120, 3));
        }

        [Fact]
        public void OpenRefusesAFileOfWrongLengthOrExtension()
        {
            ushort[,] land = new ushort[128, 128];
            land[1, 1] = 200;
            MapManager2 map = TestHelp.Loaded(land);
            // One file is a byte short with the right extension, the other is the full 192137
            // bytes with the wrong extension; each must give one window and keep height 200 at (1,
            // 1).
            foreach (string path in new[] { TestHelp.Write(new byte[192136], ".dat"), TestHelp.Write(new byte[192137], ".txt") })
            {
                Assert.Single(TestHelp.ClosingWindows(() => map.LoadMap(path)));
                Assert.Equal(200, map.GetTile(1, 1));
            }
        }

        [Fact]
        public void SaveWritesTheOpenedLevelBackByteForByte()
        {
            byte[] file = new byte[192137];
            // Seed 1 makes the random file the same on every run.
            new Random(1).NextBytes(file);
            for (int i = 0; i < 2000; i++)
            {
                // the two unused bytes of each object record are written as zero
                file[TestHelp.ObjStart + i * 55 + 3] = 0;
                file[TestHelp.ObjStart + i * 55 + 5] = 0;
            }
            string path = TestHelp.Write(file, ".dat");
            MapManager2 map = new MapManager2();
            map.LoadMap(path);
            // Saving to the opened path shows one window and must reproduce every byte, so heights
            // and object fields all survive the round trip.
            Assert.Single(TestHelp.ClosingWindows(map.SaveMap));
            Assert.Equal(file, File.ReadAllBytes(path));
        }

        [Fact]
        public void LandBrushRaisesWithLeftAndLowersWithRightAcrossTheEdges()
        {
            ushort[,] land = new ushort[128, 128];
            land[0, 0] = 1000;
            land[127, 127] = 5;
            MapManager2 map = TestHelp.Loaded(land);

            // Brush 2 at (0, 0) wraps to cover x and y of 127 and 0, and factor 5 adds 50: 1000
            // caps at 1024, 0 becomes 50, and 5 becomes 55, while (1, 0) and (1, 1) stay 0.
            map.TileEdit(0, 0, 2, 5, MouseButtons.Left, ref pic);
            Assert.Equal(1024, map.GetTile(0, 0));
            Assert.Equal(50, map.GetTile(127, 0));
            Assert.Equal(50, map.GetTile(0, 127));
            Assert.Equal(55, map.GetTile(127, 127));
            Assert.Equal(0, map.GetTile(1, 0));
            Assert.Equal(0, map.GetTile(1, 1));

            // The right button lowers by factor times 10: 1024 - 30 = 994 and 55 - 30 = 25.
            map.TileEdit(0, 0, 2, 3, MouseButtons.Right, ref pic);
            Assert.Equal(994, map.GetTile(0, 0));
            Assert.Equal(25, map.GetTile(127, 127));
            map.TileEdit(127, 127, 1, 3, MouseButtons.Right, ref pic);
            // 25 - 30 must stop at 0, and a height-0 tile is drawn in the sea colour.
            Assert.Equal(0, map.GetTile(127, 127));
            Assert.Equal(map.makeColour(994).ToArgb(), Pixel(pic.Image, 0, 0));
            Assert.Equal(Sea, Pixel(pic.Image, 127, 127));
        }

        [Fact]
        public void HillsOfEachSizeRiseTowardLowerXAndY()
        {
            // size, total of the raised heights, and the peak's offset back from the click
            foreach (int[] hill in new[] { new[] { 3, 110, 1, 30 }, new[] { 4, 260, 1, 20 }, new[] { 5, 440, 2, 40 }, new[] { 6, 460, 2, 20 } })
            {
                MapManager2 map = new MapManager2();
                // Clicking (1, 1), sizes 3 and 4 peak at (0, 0) with 30 and 20, and sizes 5 and 6
                // peak at (127, 127) with 40 and 20, since (129 - offset) % 128 gives 0 or 127.
                map.PlaceHill(1, 1, hill[0], false, ref pic);
                Assert.Equal(hill[1], Sum(map));
                Assert.Equal(hill[3], map.GetTile((129 - hill[2]) % 128, (129 - hill[2]) % 128));
                // Nothing rises at a higher x than the click or at x = 1 - size wrapped (126 for
                // size 3), so a hill reaches back at most size - 1 columns.
                Assert.Equal(0, map.GetTile(2, 1));
                Assert.Equal(0, map.GetTile(1 - hill[0] + 128, 1));
                Assert.NotEqual(Sea, Pixel(pic.Image, 0, 0));
            }
            MapManager2 plopped = new MapManager2();
            plopped.PlaceHill(10, 10, 5, true, ref pic);
            // With the fourth argument true, no height changes at all.
            Assert.Equal(0, Sum(plopped));
        }

        [Fact]
        public void RandomIslandTakesItsBumpsAndSizeAsText()
        {
            MapManager2 map = new MapManager2();
            map.PlaceRandomIsland(126, 20, "3", "4", ref pic);
            // 3 + 2 rounds of five size 5 hills (440 each) over a 4x4 square raised by 0 to 499
            Assert.InRange(Sum(map), 25 * 440, 25 * 440 + 16 * 499);
            Assert.True(map.GetTile(124, 18) >= 200);
            // Row 20 stays flat from x = 2 to 121, so the island started at x = 126 keeps to the
            // columns near the x edge.
            for (int x = 2; x < 122; x++)
                Assert.Equal(0, map.GetTile(x, 20));
            Assert.Equal(0, map.GetTile(126, 24));
            // Non-numeric text escapes as FormatException here, while the form turns bad sea level
            // text into -1 before calling.
            Assert.Throws<FormatException>(() => map.PlaceRandomIsland(0, 0, "two", "4", ref pic));
        }

        [Fact]
        public void SmoothTileWeighsTheCentreSixAndTheTileBelowFour()
        {
            ushort[,] land = new ushort[128, 128];
            // All nine tiles around (0, 0), counting the wrapped 127 row and column, start at 100.
            foreach (int x in new[] { 127, 0, 1 })
                foreach (int y in new[] { 127, 0, 1 })
                    land[x, y] = 100;
            land[0, 0] = 200;
            land[0, 1] = 170;
            MapManager2 map = TestHelp.Loaded(land);
            map.SmoothTile(0, 0, ref pic);
            // The centre weighs 6, the tile below (0, 1) weighs 4, and the seven others weigh 1
            // each, 17 in all: 2580 / 17 = 151 after integer division.
            Assert.Equal((700 + 170 * 4 + 200 * 6) / 17, map.GetTile(0, 0));
            // Only the centre tile is rewritten.
            Assert.Equal(170, map.GetTile(0, 1));
            Assert.Equal(map.makeColour(151).ToArgb(), Pixel(pic.Image, 0, 0));
        }

        [Fact]
        public void SmoothMapSmoothsInPlaceInXThenYOrder()
        {
            ushort[,] land = new ushort[128, 128];
            land[10, 10] = 170;
            MapManager2 map = TestHelp.Loaded(land);
            map.SmoothMap(1, ref pic);
            // (9, 9), (9, 10) and (9, 11) became 10 and (10, 9) became 41 before (10, 10) was reached
            Assert.Equal(10, map.GetTile(9, 10));
            // (10, 9) sums 10 + 10 from the already smoothed (9, 9) and (9, 10) with 170 * 4 for
            // the tile below: 700 / 17 = 41.
            Assert.Equal(41, map.GetTile(10, 9));
            // Here 170 * 6 + 41 + 3 * 10 = 1091, and 1091 / 17 = 64; reading only the old heights
            // would give 1020 / 17 = 60.
            Assert.Equal(64, map.GetTile(10, 10));
            Assert.Equal(map.makeColour(64).ToArgb(), Pixel(pic.Image, 10, 10));
        }

        [Fact]
        public void SeaLevelFloodsLowLandAndCanLowerTheRest()
        {
            ushort[,] land = new ushort[128, 128];
            land[1, 1] = 30;
            land[2, 2] = 80;
            MapManager2 map = TestHelp.Loaded(land);
            map.AlterSeaLevel(50, false, ref pic);
            Assert.Equal(0, map.GetTile(1, 1));
            // Without altering, only the 30 below level 50 floods, and the 80 keeps its height.
            Assert.Equal(80, map.GetTile(2, 2));
            Assert.Equal(Sea, Pixel(pic.Image, 1, 1));

            // Loaded again so the second case starts from 30 and 80 instead of the flooded map.
            map = TestHelp.Loaded(land);
            map.AlterSeaLevel(50, true, ref pic);
            Assert.Equal(0, map.GetTile(1, 1));
            // With altering on, the remaining land drops by the level: 80 - 50 = 30.
            Assert.Equal(30, map.GetTile(2, 2));
        }

        [Fact]
        public void SeaLevelOutOfRangeShowsTheErrorAndHelpAndLeavesTheMap()
        {
            ushort[,] land = new ushort[128, 128];
            land[1, 1] = 30;
            MapManager2 map = TestHelp.Loaded(land);
            // -1 is also what the form passes for text that is not a whole number.
            foreach (int level in new[] { 1025, -1 })
            {
                Assert.Equal(2, TestHelp.ClosingWindows(() => map.AlterSeaLevel(level, true, ref pic)).Count);
                Assert.Equal(30, map.GetTile(1, 1));
            }
            // 1024 is in range, so no window appears, and the 30 tile is below it and floods.
            Assert.Empty(TestHelp.ClosingWindows(() => map.AlterSeaLevel(1024, false, ref pic)));
            Assert.Equal(0, map.GetTile(1, 1));
        }

        [Fact]
        public void StatisticsCountLandIslandsAndObjects()
        {
            ushort[,] land = new ushort[128, 128];
            // A 20x10 block of height 5 forms one island of 200 tiles.
            for (int x = 20; x < 40; x++)
                for (int y = 60; y < 70; y++)
                    land[x, y] = 5;
            // four tiles joined across the x edge and one diagonal step
            land[127, 5] = 100;
            land[0, 5] = 300;
            land[0, 6] = 20;
            land[1, 7] = 20;
            // (50, 50) and (51, 51) touch only diagonally, yet they count as one island of 2,
            // while (90, 90) stands alone at 700.
            land[50, 50] = 10;
            land[51, 51] = 10;
            land[90, 90] = 700;
            MapManager2 map = TestHelp.Loaded(land,
                new byte[] { 1, 1, 0 },    // blue wildman
                new byte[] { 2, 1, 1 },    // red brave
                new byte[] { 3, 1, 2 },    // yellow warrior
                new byte[] { 1, 2, 3 },    // green small hut
                new byte[] { 4, 5, 255 },  // pine tree
                new byte[] { 7, 5, 255 },  // grass patch
                new byte[] { 1, 0, 0 });   // group 0: not counted

            Stats stat = map.Statistics;
            Assert.Equal(700, stat.HighestLand);
            // 200 + 4 + 2 + 1 = 207 land tiles, and 20700 / 16384 truncates to 1.
            Assert.Equal(207 * 100 / 16384, stat.LandAmount);
            Assert.Equal(new[] { 200, 4, 2, 1 }, stat.LargestIsland);
            // Six of the seven records are counted: one for each colour plus two wild.
            Assert.Equal(new[] { 1, 1, 1, 1, 2 }, new[] { stat.BlueObjects, stat.RedObjects, stat.YellowObjects, stat.GreenObjects, stat.WildObjects });
            Assert.Equal(new[] { 1, 2, 1 }, new[] { stat.Wildies, stat.Followers, stat.Trees });
        }
    }
}
