namespace Populous_Map_Editor_2._0
{
    // One land site: the tile's position and height
    struct TerrainData
    {
        public byte x;
        public byte y;
        public ushort height;
    }
}
