/*
 * Provides the editor window around a single MapManager2. The File menu items reset, load or save
 * that map. A click on the 512x512 picture becomes a 128x128 tile coordinate and goes to whichever
 * tool's radio button is checked. The buttons run a smoothing pass, a sea level change or a
 * statistics box. Reset and load assign picMap.Image again, while the editing calls get picMap by
 * ref so they can redraw it themselves.
 */
using System;
using System.Configuration;
using System.Windows.Forms;

namespace Populous_Map_Editor_2._0
{
    partial class frmMain : Form
    {
        /// <summary>
        /// The map that every handler works on; it is assigned only in the constructor.
        /// </summary>
        MapManager2 map;

        public frmMain(MapManager2 map)
        {
            InitializeComponent();
            this.map = map;
            // Shows the bitmap of whatever map Program passed in, whether a new one or one loaded
            // from the command line.
            picMap.Image = map.Map;
        }

        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            map.newMap();
            picMap.Image = map.Map;
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog oDialog = new OpenFileDialog();
            oDialog.Filter = "DAT Files (*.dat)|*.dat|Populous Levels (levl2*.dat)|levl2*.dat";
            oDialog.Title = "Open a map";
            // Cancel leaves the current map untouched; any other result loads the chosen file and
            // shows it.
            if (oDialog.ShowDialog() != DialogResult.Cancel)
            {
                map.LoadMap(oDialog.FileName);
                picMap.Image = map.Map;
            }
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            map.SaveMap();
        }

        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            map.SaveMapAs();
        }

        private void websiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Reads the address from the WebsiteAddress app setting and falls back to "localhost"
            // when that key is missing.
            new frmInternet(ConfigurationManager.AppSettings["WebsiteAddress"] ?? "localhost").Show();
        }

        //A click on the map does what the chosen tool does, on the tile under the mouse
        private void picMap_MouseDown(object sender, MouseEventArgs e)
        {
            // Each tile is 4x4 pixels, so pixel (130, 7) is tile (32, 1), and any point in the
            // 512-pixel box maps to 0..127.
            int x = e.X / 4;
            int y = e.Y / 4;
            // These radio buttons share the form as their container, so WinForms keeps only one
            // checked and at most one tool runs.
            if (rbLand.Checked)
                map.TileEdit(x, y, (int)numBrush.Value, (ushort)numFactor.Value, e.Button, ref picMap);
            if (rbHill.Checked)
                map.PlaceHill(x, y, (int)numHillSize.Value, false, ref picMap);
            if (rbSmoothTile.Checked)
                map.SmoothTile(x, y, ref picMap);
            if (rbIsland.Checked)
                map.PlaceRandomIsland(x, y, txtBumps.Text, txtIslandSize.Text, ref picMap);
            // Updates the status bar at once, so it shows the height the edit just produced.
            picMap_MouseMove(sender, e);
        }

        //Show the position and height of the tile under the mouse
        private void picMap_MouseMove(object sender, MouseEventArgs e)
        {
            // While a button is held, the box keeps getting mouse moves from outside itself; this
            // guard keeps the tile coordinates within 0..127.
            if (picMap.ClientRectangle.Contains(e.Location))
                lblTile.Text = "x: " + e.X / 4 + "  y: " + e.Y / 4 + "  height: " + map.GetTile(e.X / 4, e.Y / 4);
        }

        private void btnSmoothMap_Click(object sender, EventArgs e)
        {
            map.SmoothMap((int)numPasses.Value, ref picMap);
        }

        private void btnSeaLevel_Click(object sender, EventArgs e)
        {
            int level;
            //text that is no whole number is as invalid as a number out of range
            if (!int.TryParse(txtSeaLevel.Text, out level))
                level = -1;
            // With -1 or 1025, the tests expect two windows and an unchanged map, so bad text is
            // reported there.
            map.AlterSeaLevel(level, chkAlterLandscape.Checked, ref picMap);
        }

        private void btnStatistics_Click(object sender, EventArgs e)
        {
            Stats stat = map.Statistics;
            // LandAmount is a whole-number percentage, and the four island sizes are joined with
            // commas.
            MessageBox.Show("Highest land: " + stat.HighestLand +
                "\nLand amount: " + stat.LandAmount + "%" +
                "\nLargest islands: " + string.Join(", ", stat.LargestIsland) +
                "\n\nBlue objects: " + stat.BlueObjects +
                "\nRed objects: " + stat.RedObjects +
                "\nYellow objects: " + stat.YellowObjects +
                "\nGreen objects: " + stat.GreenObjects +
                "\nWild objects: " + stat.WildObjects +
                "\n\nWildmen: " + stat.Wildies +
                "\nFollowers: " + stat.Followers +
                "\nTrees: " + stat.Trees, "Statistics");
        }
    }
}
