/*
 * Holds map statistics as plain public fields: the highest height, the land percentage, and object
 * counts by colour and kind.
 */
namespace Populous_Map_Editor_2._0
{
    // Map statistics, filled in by MapManager2.CalculateStats
    class Stats
    {
        public int HighestLand;
        public int LandAmount;
        /// <summary>
        /// The sizes of the four largest islands, in tiles and largest first; the tests expect 200,
        /// 4, 2, 1.
        /// </summary>
        public int[] LargestIsland = new int[4];

        public int BlueObjects;
        public int RedObjects;
        public int YellowObjects;
        public int GreenObjects;
        public int WildObjects;

        public int Wildies;
        public int Followers;
        public int Trees;
    }
}
