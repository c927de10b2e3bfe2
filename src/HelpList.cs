/*
 * Shows a message box that explains the sea level: its 0 to 1024 range, which tiles become sea,
 * and what ticking "Alter landscape" changes.
 */
using System.Windows.Forms;

namespace Populous_Map_Editor_2._0
{
    static class HelpList
    {
        // Help for the sea level value
        public static void Help2()
        {
            MessageBox.Show("The sea level is a height from 0 to 1024: every tile lower than it becomes sea.\n" +
                "With \"Alter landscape\" ticked, the rest of the land is lowered by the sea level too, so its relief stays above the water; " +
                "without it, the rest of the land keeps its height.", "Help: sea level");
        }
    }
}
