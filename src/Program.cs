using System;
using System.Windows.Forms;

namespace Populous_Map_Editor_2._0
{
    static class Program
    {
        /// <summary>
        /// Starts the editor with a new map, or with the level file given as the first argument.
        /// </summary>
        [STAThread]
        internal static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.Run(new frmMain(args.Length > 0 ? new MapManager2(args[0]) : new MapManager2()));
        }
    }
}
