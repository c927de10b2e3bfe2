/*
 * Holds one level in memory: a 128 by 128 height map, two byte blocks kept as read, 2000 object
 * slots, and a 512 by 512 preview bitmap kept in step with the heights. Loading reads the file
 * into those parts in file order, saving writes the same parts back in the same order, and newMap
 * resets them all to zero. The editing tools (hills, brush edits, random islands, smoothing, sea
 * level) change land and wrap coordinates around the map edges through mv. They then redraw the
 * touched tiles or the whole map and assign the bitmap to the caller's PictureBox. Statistics are
 * rebuilt from land and the object slots on every read of the Statistics property.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
namespace Populous_Map_Editor_2._0
{
    /// <summary>
    /// Coordinates passed in are tile indexes from 0 to 127. land is indexed [x, y], while files
    /// store 128 rows of y with x running fastest.
    /// </summary>
    class MapManager2
    {
        // 128x128 array for land geometry
        ushort[, ] land = new ushort[128, 128];

        //Vars for importing/saving map
        // Loads, saves and sizes follow one fixed level layout of 192137 bytes: 128*128
        // heights of 2 bytes (32768), 49219 bytes kept as read, 2000 objects of 55 bytes each
        // (110000) and a 150 byte tail. 32768 + 49219 + 110000 + 150 = 192137.
        byte[] _void = new byte[49219];
        /// <summary>
        /// Slots are created by newMap and LoadMap. The save methods and CalculateStats read all
        /// 2000 slots and freeunit scans them in order, so every slot must hold an object.
        /// </summary>
        Pop3Obj[] objs = new Pop3Obj[2000];
        byte[] _void2 = new byte[150];
        //512x512 pixel bitmap for land colouring
        cByteArrayPicture bMap = new cByteArrayPicture(512,512);
        /// <summary>
        /// Serves as the opaque alpha of every map colour. Passed as a byte, it is also the tribe
        /// value 255 given to trees placed by PlaceTrees.
        /// </summary>
        const int A = 255;
        /// <summary>
        /// Cap applied when tiles are raised, and the top of the range AlterSeaLevel accepts.
        /// Loading and plop edits do not clamp to it.
        /// </summary>
        const int maxheight = 1024;
        //Other vars
        string CurrentLevel;
        /// <summary>
        /// Packed list of land tiles written by ListLandSites and read by CountLandSites and
        /// PlaceTrees; its 16384 entries fit every tile.
        /// </summary>
        TerrainData[] terrain = new TerrainData[16384];
        /// <summary>
        /// Generator used by PlaceTrees; PlaceRandomIsland declares its own local of the same name.
        /// </summary>
        rnd Random = new rnd();
        /// <summary>
        /// Refilled in place by CalculateStats and handed out by the Statistics property.
        /// </summary>
        Stats Stat = new Stats();

        //Calculate the colours of the map terrain (Does not update bitmap)
        public Color makeColour(ushort tile)
        {
            // Height 0 is sea and gets a fixed colour (red 75, green 0, blue 255) without going
            // through the formula below.
            if(tile == 0)
                return Color.FromArgb(A, 75, 0, A);

            long r, g, b, yy;

            // The test reads double.ToString under the current culture. Where that culture prints
            // a '.' for a fraction, tile 16 gives (2*sqrt(sqrt(16)))^1.8 = 4^1.8 ≈ 12.13 and takes
            // the first branch.
            if(Math.Pow(Math.Sqrt(Math.Sqrt(tile))*2,1.8).ToString().Contains("."))
            {
                // Integer division: tile 16 gives yy 4, tile 400 gives 100 and tile 1024 gives
                // 256.
                yy = tile / 4;
            }
            else
            {
                // Taken when the printed power shows no '.'; CLng rounds the power to the nearest
                // integer.
                yy = CLng(Math.Pow(Math.Sqrt(CLng(tile * 2)), 1.8));
            }
            // Red and blue fall as yy rises and reach 0 once yy is 48 or more, so only low land
            // mixes red and blue into the green. Tile 16 (yy 4) gives red 44, green 32 after the
            // floor and blue 44; tile 400 (yy 100) gives red 0, green 100 and blue 0.
            r = 48 - yy; 
            if(r < 0)
                r=0;
            
            g = yy;
            // Green is held between 32 and 255, so tile 1024 with yy 256 ends at 255.
            if(g < 32)
                g = 32;
            if(g > 255)
                g = 255;
            
            b = 48 - yy;
            if(b < 0) 
                b=0;
            if(r == 0 && g == 0 && b == 0) 
                r = 1;

            // r, g and b are long, so the private CInt(long) overload is chosen here rather than
            // CInt(object).
            return Color.FromArgb(A, CInt(r), CInt(g), CInt(b));
        }

        // Everytime we change the map, we redraw it!
        public void drawMap()
        {
            // Draw the whole map in a 4x4 area for each tile
            for (int x = 0; x < 128; x++)
            {
                for (int y = 0; y < 128; y++)
                {
                    // Each tile fills the 4 by 4 pixel block starting at (4x, 4y). Colours are not
                    // cached, so every call recomputes all 16384 tiles from their current heights.
                    ushort tile = land[x, y];
                    Color color = makeColour(tile);

                    //set and draw pixels in 4x4 area
                    bMap.SetPixel(x * 4 + 0, y * 4 + 0, color);
                    bMap.SetPixel(x * 4 + 0, y * 4 + 1, color);
                    bMap.SetPixel(x * 4 + 0, y * 4 + 2, color);
                    bMap.SetPixel(x * 4 + 0, y * 4 + 3, color);
                    bMap.SetPixel(x * 4 + 1, y * 4 + 0, color);
                    bMap.SetPixel(x * 4 + 1, y * 4 + 1, color);
                    bMap.SetPixel(x * 4 + 1, y * 4 + 2, color);
                    bMap.SetPixel(x * 4 + 1, y * 4 + 3, color);
                    bMap.SetPixel(x * 4 + 2, y * 4 + 0, color);
                    bMap.SetPixel(x * 4 + 2, y * 4 + 1, color);
                    bMap.SetPixel(x * 4 + 2, y * 4 + 2, color);
                    bMap.SetPixel(x * 4 + 2, y * 4 + 3, color);
                    bMap.SetPixel(x * 4 + 3, y * 4 + 0, color);
                    bMap.SetPixel(x * 4 + 3, y * 4 + 1, color);
                    bMap.SetPixel(x * 4 + 3, y * 4 + 2, color);
                    bMap.SetPixel(x * 4 + 3, y * 4 + 3, color);
                }
            }
        }

        //redraw a single tile
        public void drawTile(int x, int y)
        {
            // x and y must be 0 to 127 because land is indexed directly. Only the bitmap changes;
            // the editing methods show the result by assigning Map to their PictureBox after
            // drawing.
            Color color = makeColour(land[x, y]);

            bMap.SetPixel((x * 4) + 0, (y * 4) + 0, color);
            bMap.SetPixel((x * 4) + 0, (y * 4) + 1, color);
            bMap.SetPixel((x * 4) + 0,( y * 4) + 2, color);
            bMap.SetPixel((x * 4) + 0, (y * 4) + 3, color);
            bMap.SetPixel((x * 4) + 1 ,(y * 4) + 0, color);
            bMap.SetPixel((x * 4) + 1, (y * 4) + 1, color);
            bMap.SetPixel((x * 4) + 1, (y * 4) + 2, color);
            bMap.SetPixel((x * 4) + 1, (y * 4) + 3, color);
            bMap.SetPixel((x * 4) + 2 ,(y * 4) + 0, color);
            bMap.SetPixel((x * 4) + 2, (y * 4) + 1, color);
            bMap.SetPixel((x * 4) + 2, (y * 4) + 2, color);
            bMap.SetPixel((x * 4) + 2, (y * 4) + 3, color);
            bMap.SetPixel((x * 4) + 3 ,(y * 4) + 0, color);
            bMap.SetPixel((x * 4) + 3, (y * 4) + 1, color);
            bMap.SetPixel((x * 4) + 3, (y * 4) + 2, color);
            bMap.SetPixel((x * 4) + 3, (y * 4) +3, color);
        }

        //Save the map to location of user's choice
        public void SaveMapAs()
        {
            // Writes the level in the same four-part order LoadMap reads it, so the two kept byte
            // blocks go back unchanged.
            SaveFileDialog sDialog = new SaveFileDialog();
            sDialog.DefaultExt = "dat"; //default to .dat extension if user doesn't specifiy one
            sDialog.Filter = "DAT Files (*.dat)|*.dat|Populous Levels (levl2*.dat)|levl2*.dat";
            sDialog.Title = "Save your map";
            sDialog.OverwritePrompt = true; //let user chose whether to overrite or not
            
            //Show the save dialog box
            if(sDialog.ShowDialog() != DialogResult.Cancel) //If the user didn't hit cancel
            {
                // FileMode.Create creates the file, or truncates an existing one before writing.
                using (FileStream fs = new FileStream(sDialog.FileName, FileMode.Create))
                using (BinaryWriter bw = new BinaryWriter(fs))
                {
                    //Write the map back...
                    for(int y =0;y<128;y++)
                    {
                        for(int x=0;x<128;x++)
                        {
                            // BinaryWriter writes each ushort as two little-endian bytes. With y
                            // as the outer loop, the file holds rows of 128 x values, the order
                            // LoadMap reads.
                            bw.Write(land[x, y]);
                        }
                    }

                    for (int x = 0; x < 49219; x++)
                    {
                        bw.Write(_void[x]);
                    }

                    for (int x = 0; x < 2000; x++)
                    {
                        // The saved file is 192137 bytes only if each export yields 55 bytes, the
                        // size LoadMap requires before it will read a file.
                        bw.Write(objs[x].exportObjAsByteArray());
                    }

                    for (int x = 0; x < 150; x++)
                    {
                        bw.Write(_void2[x]);
                    }

                    //Then update the current level open
                    CurrentLevel = sDialog.FileName;
                    //and let use know that it's completed
                    MessageBox.Show("Map file saved to: " + sDialog.FileName);
                    //close it all down
                    bw.Close();
                    fs.Close();
                }
            }
            else //else say that the map file was not saved
                MessageBox.Show("Map file not saved!");

        }
        //Save map to existing file
        public void SaveMap()
        {
            //First check if we're working with a saved map ALREADY
            if(File.Exists(CurrentLevel))
            {
                // Reached only when a file exists at CurrentLevel. That path is the last
                // successfully loaded or saved file, or "0" after newMap. The file is truncated
                // and rewritten in the same order as SaveMapAs.
                using (FileStream fs = new FileStream(CurrentLevel, FileMode.Create))
                using (BinaryWriter bw = new BinaryWriter(fs))
                {
                    //Write the map back...
                    for (int y = 0; y < 128; y++)
                    {
                        for (int x = 0; x < 128; x++)
                        {
                            bw.Write(land[x, y]);
                        }
                    }

                    for (int x = 0; x < 49219; x++)
                    {
                        bw.Write(_void[x]);
                    }

                    for (int x = 0; x < 2000; x++)
                    {
                        bw.Write(objs[x].exportObjAsByteArray());
                    }

                    for (int x = 0; x < 150; x++)
                    {
                        bw.Write(_void2[x]);
                    }

                    MessageBox.Show("Map file saved to: " + CurrentLevel);
                    bw.Close();
                    fs.Close();
                }
            }
            else //if not, then ask the user to specify a location
            {
                // Same dialog and write sequence as SaveMapAs; CurrentLevel again moves to the
                // chosen file only after the write.
                SaveFileDialog sDialog = new SaveFileDialog();
                sDialog.DefaultExt = "dat"; //default to .dat extension if user doesn't specifiy one
                sDialog.Filter = "DAT Files (*.dat)|*.dat|Populous Levels (levl2*.dat)|levl2*.dat";
                sDialog.Title = "Save your map";
                sDialog.OverwritePrompt = true; //let user chose whether to overrite or not

                //Show the save dialog box
                if (sDialog.ShowDialog() != DialogResult.Cancel) //If the user didn't hit cancel
                {
                    using (FileStream fs = new FileStream(sDialog.FileName, FileMode.Create))
                    using (BinaryWriter bw = new BinaryWriter(fs))
                    {
                        //Write the map back...
                        for (int y = 0; y < 128; y++)
                        {
                            for (int x = 0; x < 128; x++)
                            {
                                bw.Write(land[x, y]);
                            }
                        }

                        for (int x = 0; x < 49219; x++)
                        {
                            bw.Write(_void[x]);
                        }

                        for (int x = 0; x < 2000; x++)
                        {
                            bw.Write(objs[x].exportObjAsByteArray());
                        }

                        for (int x = 0; x < 150; x++)
                        {
                            bw.Write(_void2[x]);
                        }


                        //Then update the current level open
                        CurrentLevel = sDialog.FileName;
                        //and let use know that it's completed
                        MessageBox.Show("Map file saved to: " + sDialog.FileName);
                        //close it all down
                        bw.Close();
                        fs.Close();
                    }
                }
                else //else say that the map file was not saved
                    MessageBox.Show("Map file not saved!");


            }
        }
        //Load a map
        public void LoadMap()
        {
            // Reads from CurrentLevel, which the constructor sets before calling. When the file is
            // refused, the in-memory map stays as it was.
            FileInfo fInfo = new FileInfo(CurrentLevel);
            // | binds tighter than ||, so this reads !Exists || (wrong extension | wrong length).
            // The short-circuit keeps Length from being read for a missing file, where FileInfo
            // throws FileNotFoundException. The extension test is case-sensitive, so a file ending
            // in .DAT is refused.
            if(!fInfo.Exists || fInfo.Extension != ".dat" | fInfo.Length != 192137) //description of map is 192137 bytes
                MessageBox.Show("Error loading file, level invalid!");
            else
            {

                FileStream fs = new FileStream(CurrentLevel, FileMode.Open);
                BinaryReader br = new BinaryReader(fs);
                for (int y = 0; y < 128; y++)
                {
                    for (int x = 0; x < 128; x++)
                    {
                        // Little-endian ushorts in rows of y, matching the save order.
                        land[x, y] = br.ReadUInt16();
                    }
                }

                for (int x = 0; x < 49219; x++)
                {
                    // The 49219 bytes between the heights and the objects are stored so that
                    // saving can write them back in place.
                    _void[x] = br.ReadByte();
                }

                //load objects
                for (int x = 0; x < 2000; x++)
                {
                    objs[x] = new Pop3Obj();
                    // C# evaluates arguments left to right, so the eight single bytes and then 47
                    // more are taken in file order, 55 bytes per slot. A fresh Pop3Obj replaces
                    // each slot.
                    objs[x].loadObj(br.ReadByte(), br.ReadByte(), br.ReadByte(), br.ReadByte(), br.ReadByte(),br.ReadByte(),br.ReadByte(),br.ReadByte(),br.ReadBytes(47));

                }

                for (int x = 0; x < 150; x++)
                {
                    _void2[x] = br.ReadByte();
                }


                br.Close();
                fs.Close();
                // drawMap updates only the bitmap held in bMap; this overload does not assign it
                // to any PictureBox.
                drawMap();
            }

        }

        //Load a map from a certain location
        public void LoadMap(string FilePath)
        {
            FileInfo fInfo = new FileInfo(FilePath);
            // Unlike the parameterless overload, this one has no Exists test, so the path must
            // name an existing file. FileInfo.Length throws for a missing file, and | evaluates
            // both sides.
            if (fInfo.Extension != ".dat" | fInfo.Length != 192137) //description of map is 192137 bytes
                MessageBox.Show("Error loading file, level invalid!");
            else
            {

                FileStream fs = new FileStream(FilePath, FileMode.Open);
                BinaryReader br = new BinaryReader(fs);
                for (int y = 0; y < 128; y++)
                {
                    for (int x = 0; x < 128; x++)
                    {
                        land[x, y] = br.ReadUInt16();
                    }
                }

                for (int x = 0; x < 49219; x++)
                {
                    _void[x] = br.ReadByte();
                }

                //load objects
                for (int x = 0; x < 2000; x++)
                {
                    objs[x] = new Pop3Obj();
                    objs[x].loadObj(br.ReadByte(), br.ReadByte(), br.ReadByte(), br.ReadByte(), br.ReadByte(), br.ReadByte(), br.ReadByte(), br.ReadByte(), br.ReadBytes(47));

                }

                for (int x = 0; x < 150; x++)
                {
                    _void2[x] = br.ReadByte();
                }


                br.Close();
                fs.Close();
                //once opened: redraw the map and set the new level
                drawMap();
                // CurrentLevel moves to the new path only after a successful read, so a refused
                // file leaves the previous path for SaveMap.
                CurrentLevel = FilePath;
            }
        }

        //Create a new 0 altitude map
        public void newMap()
        {
            //sea level everywhere!
            for (int y = 0; y < 128; y++)
            {
                for (int x = 0; x < 128; x++)
                {
                    land[x, y] = 0;
                }
            }

            // The kept byte blocks are zeroed too, so a map saved from here has zeros where a
            // loaded level carries its own bytes.
            for (int x = 0; x < 49219; x++)
            {
                _void[x] = 0;
            }

            //clear the objects
            byte[] TempObj = new byte[47];
            for (int x = 0; x < 47; x++)
                TempObj[x] = 0;

            for(int x=0;x<2000;x++)
            {
                objs[x] = new Pop3Obj();
                // Every slot gets a fresh Pop3Obj, so the save methods, freeunit and
                // CalculateStats, which index the slots directly, find no null entry.
                objs[x].loadObj(0, 0, 0, 0, 0, 0, 0, 0, TempObj);

            }

            for (int x = 0; x < 150; x++)
            {
                _void2[x] = 0;
            }

            
            //redraw it
            drawMap();
            //and change the name
            CurrentLevel = "0";

            // Stats are computed here so that Stat is filled before Statistics is first read.
            CalculateStats();  // Recalculate the stats

        }

        // Get will return the height of a single tile
        public ushort GetTile(int x, int y)
        {
            // No wrapping is applied here: x or y outside 0 to 127 throws
            // IndexOutOfRangeException.
            return land[x, y];
        }

        //Get the picturebox for the image
        public Bitmap Map
        {
            get 
            {
                return bMap.getBitmap();
            }
        }

        public ushort CUShrt(object obj)
        {
            // Convert.ToUInt16 throws OverflowException outside 0 to 65535. The smoothing results
            // stay inside that range because a weighted mean never exceeds its largest input.
            return Convert.ToUInt16(obj);
        }
        #region Genetal Math Functions
        public long CLng(double dbl)     //convert variable to its data type
        {
            // Convert.ToInt32 rounds to the nearest integer, with ties to even (12.5 gives 12),
            // and throws OverflowException beyond the int range. The result is then widened to
            // long.
            return Convert.ToInt32(dbl);
            
        }
        public int CInt(object obj)       //convert variable to its data type
        {
            // A string argument, as PlaceRandomIsland passes, is parsed, and non-numeric text
            // throws FormatException. A long argument binds to the private CInt(long) overload
            // instead.
            return System.Convert.ToInt32(obj);
            
        }
        
        public string CStr(object obj)       //convert variable to its data type
        {
            return System.Convert.ToString(obj);
           
        }

        public byte CByte(bool[] boolArray)      //convert variable to its data type
        {
            // GetUpperBound(0) is Length - 1, so arrays of up to nine entries pass and arrays of
            // ten or more return 0. Example: {true, false, true} sets bits 0 and 2 and gives 5.
            if (boolArray.GetUpperBound(0) > 8)
                return 0;
            // Entry i sets bit i; a ninth entry has no bit left in a byte.
            byte value = 0;
            for (int i = 0; i < boolArray.Length; i++)
                if (boolArray[i])
                    value |= (byte)(1 << i);
            return value;
        }
        #endregion

        //Populous II -> MapRandomizer functions
        public void PlaceHill(int x, int y, int size, bool plop, ref PictureBox pic)
        {
            // With plop true no tile changes; the image is still assigned. The hill grows from (x,
            // y) toward lower coordinates and wraps through mv, so (x, y) is its highest-index
            // corner.
            if (!plop)
            {
                // Sizes of 3 or below, including 0 and negatives, give a 3 by 3 hill: +10 on the
                // ring and +30 on the centre (x-1, y-1). changeTileValue caps each raise at
                // maxheight.
                if (size == 3 || size<3)
                {
                    changeTileValue(x, y, 10, true, false);
                    drawTile(x, y);
                    changeTileValue(mv(x, -1), y, 10, true, false);
                    drawTile(mv(x, -1), y);
                    changeTileValue(mv(x, -2), y, 10, true, false);
                    drawTile(mv(x, -2), y);


                    changeTileValue(x, mv(y, -1), 10, true, false);
                    drawTile(x, mv(y, -1));
                    changeTileValue(mv(x, -1), mv(y, -1), 30, true, false);
                    drawTile(mv(x, -1), mv(y, -1));
                    changeTileValue(mv(x, -2), mv(y, -1), 10, true, false);
                    drawTile(mv(x, -2), mv(y, -1));

                    changeTileValue(x, mv(y, -2), 10, true, false);
                    drawTile(x, mv(y, -2));
                    changeTileValue(mv(x, -1), mv(y, -2), 10, true, false);
                    drawTile(mv(x, -1), mv(y, -2));
                    changeTileValue(mv(x, -2), mv(y, -2), 10, true, false);
                    drawTile(mv(x, -2), mv(y, -2));
                }
                // Size 4 gives a 4 by 4 hill with +15 around the edge and +20 on the inner 2 by 2.
                if (size == 4)
                {
                    changeTileValue(x, y, 15, true, false);
                    drawTile(x, y);
                    changeTileValue(mv(x, -1), y, 15, true, false);
                    drawTile(mv(x, -1), y);
                    changeTileValue(mv(x, -2), y, 15, true, false);
                    drawTile(mv(x, -2), y);
                    changeTileValue(mv(x, -3), y, 15, true, false);
                    drawTile(mv(x, -3), y);


                    changeTileValue(x, mv(y, -1), 15, true, false);
                    drawTile(x, mv(y, -1));
                    changeTileValue(mv(x, -1), mv(y, -1), 20, true, false);
                    drawTile(mv(x, -1), mv(y, -1));
                    changeTileValue(mv(x, -2), mv(y, -1), 20, true, false);
                    drawTile(mv(x, -2), mv(y, -1));
                    changeTileValue(mv(x, -3), mv(y, -1), 15, true, false);
                    drawTile(mv(x, -3), mv(y, -1));

                    changeTileValue(x, mv(y, -2), 15, true, false);
                    drawTile(x, mv(y, -2));
                    changeTileValue(mv(x, -1), mv(y, -2), 20, true, false);
                    drawTile(mv(x, -1), mv(y, -2));
                    changeTileValue(mv(x, -2), mv(y, -2), 20, true, false);
                    drawTile(mv(x, -2), mv(y, -2));
                    changeTileValue(mv(x, -3), mv(y, -2), 15, true, false);
                    drawTile(mv(x, -3), mv(y, -2));

                    changeTileValue(x, mv(y, -3), 15, true, false);
                    drawTile(x, mv(y, -3));
                    changeTileValue(mv(x, -1), mv(y, -3), 15, true, false);
                    drawTile(mv(x, -1), mv(y, -3));
                    changeTileValue(mv(x, -2), mv(y, -3), 15, true, false);
                    drawTile(mv(x, -2), mv(y, -3));
                    changeTileValue(mv(x, -3), mv(y, -3), 15, true, false);
                    drawTile(mv(x, -3), mv(y, -3));
                }
                // Size 5 gives a stepped peak: +10 on the corners, +15 on the rest of the edge,
                // +20 on the inner ring's corners, +25 on its sides and +40 at the centre (x-2,
                // y-2).
                if (size == 5)
                {
                    changeTileValue(x, y, 10, true, false);
                    drawTile(x, y);
                    changeTileValue(mv(x, -1), y, 15, true, false);
                    drawTile(mv(x, -1), y);
                    changeTileValue(mv(x, -2), y, 15, true, false);
                    drawTile(mv(x, -2), y);
                    changeTileValue(mv(x, -3), y, 15, true, false);
                    drawTile(mv(x, -3), y);
                    changeTileValue(mv(x, -4), y, 10, true, false);
                    drawTile(mv(x, -4), y);


                    changeTileValue(x, mv(y, -1), 15, true, false);
                    drawTile(x, mv(y, -1));
                    changeTileValue(mv(x, -1), mv(y, -1), 20, true, false);
                    drawTile(mv(x, -1), mv(y, -1));
                    changeTileValue(mv(x, -2), mv(y, -1), 25, true, false);
                    drawTile(mv(x, -2), mv(y, -1));
                    changeTileValue(mv(x, -3), mv(y, -1), 20, true, false);
                    drawTile(mv(x, -3), mv(y, -1));
                    changeTileValue(mv(x, -4), mv(y, -1), 15, true, false);
                    drawTile(mv(x, -4), mv(y, -1));

                    changeTileValue(x, mv(y, -2), 15, true, false);
                    drawTile(x, mv(y, -2));
                    changeTileValue(mv(x, -1), mv(y, -2), 25, true, false);
                    drawTile(mv(x, -1), mv(y, -2));
                    changeTileValue(mv(x, -2), mv(y, -2), 40, true, false);
                    drawTile(mv(x, -2), mv(y, -2));
                    changeTileValue(mv(x, -3), mv(y, -2), 25, true, false);
                    drawTile(mv(x, -3), mv(y, -2));
                    changeTileValue(mv(x, -4), mv(y, -2), 15, true, false);
                    drawTile(mv(x, -4), mv(y, -2));

                    changeTileValue(x, mv(y, -3), 15, true, false);
                    drawTile(x, mv(y, -3));
                    changeTileValue(mv(x, -1), mv(y, -3), 20, true, false);
                    drawTile(mv(x, -1), mv(y, -3));
                    changeTileValue(mv(x, -2), mv(y, -3), 25, true, false);
                    drawTile(mv(x, -2), mv(y, -3));
                    changeTileValue(mv(x, -3), mv(y, -3), 20, true, false);
                    drawTile(mv(x, -3), mv(y, -3));
                    changeTileValue(mv(x, -4), mv(y, -3), 15, true, false);
                    drawTile(mv(x, -4), mv(y, -3));

                    changeTileValue(x, mv(y, -4), 10, true, false);
                    drawTile(x, mv(y, -4));
                    changeTileValue(mv(x, -1), mv(y, -4), 15, true, false);
                    drawTile(mv(x, -1), mv(y, -4));
                    changeTileValue(mv(x, -2), mv(y, -4), 15, true, false);
                    drawTile(mv(x, -2), mv(y, -4));
                    changeTileValue(mv(x, -3), mv(y, -4), 15, true, false);
                    drawTile(mv(x, -3), mv(y, -4));
                    changeTileValue(mv(x, -4), mv(y, -4), 10, true, false);
                    drawTile(mv(x, -4), mv(y, -4));

                }
                // Size 6 gives three nested rings of +10, +15 and +20. Any size above 6 matches no
                // branch and changes nothing.
                if (size == 6)
                {
                    changeTileValue(x, y, 10, true, false);
                    drawTile(x, y);

                    for (int a = 1; a < 6; a++)
                    {
                        changeTileValue(mv(x, -a), y, 10, true, false);
                        drawTile(mv(x, -a), y);
                    }

                    changeTileValue(x, mv(y, -1), 10, true, false);
                    drawTile(x, mv(y, -1));
                    for (int a = 1; a < 5; a++)
                    {
                        changeTileValue(mv(x, -a), mv(y, -1), 15, true, false);
                        drawTile(mv(x, -a), mv(y, -1));
                    }
                    changeTileValue(mv(x, -5), mv(y, -1), 10, true, false);
                    drawTile(mv(x, -5), mv(y, -1));

                    changeTileValue(x, mv(y, -2), 10, true, false);
                    drawTile(x, mv(y, -2));
                    changeTileValue(mv(x, -1), mv(y, -2), 15, true, false);
                    drawTile(mv(x, -1), mv(y, -2));
                    changeTileValue(mv(x, -2), mv(y, -2), 20, true, false);
                    drawTile(mv(x, -2), mv(y, -2));
                    changeTileValue(mv(x, -3), mv(y, -2), 20, true, false);
                    drawTile(mv(x, -3), mv(y, -2));
                    changeTileValue(mv(x, -4), mv(y, -2), 15, true, false);
                    drawTile(mv(x, -4), mv(y, -2));
                    changeTileValue(mv(x, -5), mv(y, -2), 10, true, false);
                    drawTile(mv(x, -5), mv(y, -2));

                    changeTileValue(x, mv(y, -3), 10, true, false);
                    drawTile(x, mv(y, -3));
                    changeTileValue(mv(x, -1), mv(y, -3), 15, true, false);
                    drawTile(mv(x, -1), mv(y, -3));
                    changeTileValue(mv(x, -2), mv(y, -3), 20, true, false);
                    drawTile(mv(x, -2), mv(y, -3));
                    changeTileValue(mv(x, -3), mv(y, -3), 20, true, false);
                    drawTile(mv(x, -3), mv(y, -3));
                    changeTileValue(mv(x, -4), mv(y, -3), 15, true, false);
                    drawTile(mv(x, -4), mv(y, -3));
                    changeTileValue(mv(x, -5), mv(y, -3), 10, true, false);
                    drawTile(mv(x, -5), mv(y, -3));

                    changeTileValue(x, mv(y, -4), 10, true, false);
                    drawTile(x, mv(y, -4));
                    for (int a = 1; a < 5; a++)
                    {
                        changeTileValue(mv(x, -a), mv(y, -4), 15, true, false);
                        drawTile(mv(x, -a), mv(y, -4));
                    }
                    changeTileValue(mv(x, -5), mv(y, -4), 10, true, false);
                    drawTile(mv(x, -5), mv(y, -4));

                    changeTileValue(x, mv(y, -5), 10, true, false);
                    drawTile(x, mv(y, -5));
                    for (int a = 1; a < 6; a++)
                    {
                        changeTileValue(mv(x, -a), mv(y, -5), 10, true, false);
                        drawTile(mv(x, -a), mv(y, -5));
                    }
                }
            }
            pic.Image = Map;
        }

        public void changeTileValue(int x, int y, ushort value, bool pos, bool plop)
        {
            // Without plop, raising is capped at maxheight and lowering is floored at 0.
            if (!plop)
            {
                if (pos)
                {
                    // The sum is done in int, so going past maxheight is seen before the ushort
                    // store: 1000 + 30 becomes 1024. A tile already above maxheight, as a loaded
                    // file may hold, is pulled down to 1024 by any raise.
                    if (land[x, y] + value > maxheight)
                        land[x, y] = maxheight;
                    else
                        land[x, y] += value;
                }
                else
                {
                    if (land[x, y] - value < 0)
                        land[x, y] = 0;
                    else
                        land[x, y] -= value;
                }
            }
            else
            {
                // With plop, raising sets the tile to value outright with no maxheight cap.
                // Lowering is the same clamped subtraction as without plop, so 20 - 50 gives 0.
                if (pos)
                    land[x, y] = value;
                else
                {
                    if (land[x, y] - value < 0)
                        land[x, y] = 0;
                    else
                        land[x, y] -= value;
                }
            }
            
        }

        public void TileEdit(int x, int y, int size, ushort factor, MouseButtons btn, ref PictureBox pic)
        {
            // The brush covers size by size tiles from (x, y) toward lower coordinates and wraps
            // at the edges. A size of 0 or less touches nothing, and a size above 128 wraps onto
            // tiles already changed. Each step is factor*10, so factor 3 moves every tile by 30.
            if (btn == MouseButtons.Left)
            {
                for (int a = 0; a < size; a++)
                {
                    for (int b = 0; b < size; b++)
                    {
                        // factor*10 is int arithmetic, so the cap test sees the true sum before
                        // the cast back to ushort.
                        if(land[mv(x,-a), mv(y,-b)]+(factor*10)>maxheight)
                            land[mv(x, -a), mv(y, -b)] = maxheight;
                        else
                            land[mv(x, -a), mv(y, -b)] += (ushort)(factor * 10);
                        drawTile(mv(x, -a), mv(y, -b));
                    }
                }
            }

            // Buttons other than left and right change nothing, but the image is still assigned.
            if (btn == MouseButtons.Right)
            {
                for (int a = 0; a < size; a++)
                {
                    for (int b = 0; b < size; b++)
                    {
                        if (land[mv(x, -a), mv(y, -b)] - (factor * 10) < 0)
                            land[mv(x, -a), mv(y, -b)] = 0;
                        else
                            land[mv(x, -a), mv(y, -b)] -= (ushort)(factor * 10);
                        drawTile(mv(x, -a), mv(y, -b));
                    }
                }
            }
            pic.Image = Map;




        }
        private int mv(int v, int n)
        {
            // Wraps a coordinate around the 128-tile edge: mv(1, -3) is -2 and becomes 126, and
            // mv(127, 1) is 128 and becomes 0. Only one correction is applied, so results land in
            // 0 to 127 only while v + n lies between -128 and 255.
            v += n;

            if (v > 127)
                v -= 128;
            if (v < 0)
                v = 128 + v;
            return v;
        }
        public void PlaceRandomIsland(int xStart, int yStart, string bumps, string size, ref PictureBox pic)
        {
            // This local generator hides the Random field for the rest of the method.
            rnd Random = new rnd();
            // size and bumps arrive as text and go through CInt(object), so non-numeric input
            // throws FormatException.
            int pasteSize = CInt(size);
            int noofbumps = CInt(bumps);

            for (int x = 0; x < pasteSize; x++)
            {
                for (int y = 0; y < pasteSize; y++)
                {
                    // The pasteSize by pasteSize block grows from (xStart, yStart) toward higher
                    // coordinates. Each tile is raised by Random.Rnd(500) and capped at maxheight.
                    changeTileValue(mv(xStart,x), mv(yStart,y), (ushort)Random.Rnd(500),true,false);
                    drawTile(mv(xStart, x), mv(yStart, y));
                }
            }
            // ran starts at {0, 0}, so the first round of hills is anchored on (xStart, yStart)
            // itself.
            int[] ran = new int[2];
            
            // Runs noofbumps + 2 rounds, each stacking five size-5 hills on one anchor, so the
            // hill's centre at (-2, -2) from the anchor gains up to 5 × 40 = 200. The hills reach
            // toward lower coordinates, the opposite way from the random block. A new anchor
            // inside the block is picked after each round.
            for(int b=0;b<noofbumps+2;b++)
            {
                PlaceHill(mv(xStart,ran[0]),mv(yStart,ran[1]), 5, false, ref pic);
                PlaceHill(mv(xStart, ran[0]), mv(yStart, ran[1]), 5, false, ref pic);
                PlaceHill(mv(xStart, ran[0]), mv(yStart, ran[1]), 5, false, ref pic);
                PlaceHill(mv(xStart, ran[0]), mv(yStart, ran[1]), 5, false, ref pic);
                PlaceHill(mv(xStart, ran[0]), mv(yStart, ran[1]), 5, false, ref pic);
                ran[0]=Random.Rnd(pasteSize);
                ran[1]=Random.Rnd(pasteSize);
            }

            pic.Image = Map;
        }

        public void SmoothTile(int x, int y, ref PictureBox pic) //smooths 1 tile
        {
            // Weighted mean of the 3 by 3 neighbourhood with wrapping: the tile itself counts 6,
            // the tile at y+1 counts 4 and the other seven count 1, so 6 + 4 + 7 = 17. The terms
            // are added as int and the division truncates. A tile of 100 among zeros gives 600 /
            // 17 = 35, and a flat area of 1024 stays 1024.
            land[x, y] = CUShrt((land[mv(x, 1), mv(y, 1)] + land[mv(x, 1), y] + land[mv(x, 1), mv(y, -1)] + land[x, mv(y, 1)] * 4 + land[x, y] * 6 + land[x, mv(y, -1)] + land[mv(x, -1), mv(y, 1)] + land[mv(x, -1), y] + land[mv(x, -1), mv(y, -1)]) / 17);
            drawTile(x,y);

            pic.Image = Map;
        }

        public void SmoothMap(int multiplier, ref PictureBox pic) //smooths whole map
        {
            int x = 0;
            int y = 0;

            // multiplier is the number of passes, and 0 or less only redraws. Each pass updates
            // land in place with x outer and y inner, so tiles already smoothed in the pass feed
            // the later ones and the result depends on this order.
            for (int z = 0; z < multiplier; z++)
            {
                for (x = 0; x < 128; x++)
                {
                    for (y = 0; y < 128; y++)
                    {
                        land[x, y] = CUShrt((land[mv(x, 1), mv(y, 1)] + land[mv(x, 1), y] + land[mv(x, 1), mv(y, -1)] + land[x, mv(y, 1)] * 4 + land[x, y] * 6 + land[x, mv(y, -1)] + land[mv(x, -1), mv(y, 1)] + land[mv(x, -1), y] + land[mv(x, -1), mv(y, -1)]) / 17);
                    }
                }
            }

            drawMap();
            pic.Image = Map;
        }

        public void AlterSeaLevel(int SeaLevel, bool AlterLandscape, ref PictureBox pic)
        {
            // Levels from 0 to maxheight are accepted. Anything else shows a message and help and
            // leaves the map untouched.
            if (SeaLevel > maxheight || SeaLevel < 0)
            {
                MessageBox.Show("Error! Value is too high or invalid.");
                HelpList.Help2();
                return;
            }
            int x, y;
            // With AlterLandscape every tile is lowered by SeaLevel and floored at 0; without it,
            // only tiles below SeaLevel are flattened to 0. With SeaLevel 100, a tile of 250
            // becomes 150 or stays 250, and a tile of 60 becomes 0 either way.
            if (AlterLandscape)
            {
                for (x = 0; x < 128; x++)
                {
                    for (y = 0; y < 128; y++)
                    {
                        if (land[x, y] < SeaLevel)
                            land[x, y] = 0;
                        else
                            land[x, y] -= (ushort)SeaLevel;
                    }
                }

            }
            else
            {
                for (x = 0; x < 128; x++)
                {
                    for (y = 0; y < 128; y++)
                    {
                        if (land[x, y] < SeaLevel)
                            land[x, y] = 0;
                    }
                }
            }
            drawMap();
            pic.Image = Map;
        }

        private void PlaceTrees(int trees)
        {
            // The site count comes from terrain, so ListLandSites must run first. Without it the
            // count is 0; any positive request then exceeds it, and trees becomes 0.
            int noOfSites = CountLandSites();
            if (trees > noOfSites)
            {
                // A request above the site count is cut to 80 percent of the count: 1500 trees on
                // 1000 sites places 800.
                trees = (int)(0.8 * noOfSites);
            }

            for (int x = 0; x < trees; x++)
            {
                int site = Random.Rnd(noOfSites);
                // A is 255, so trees get tribe 255, which CalculateStats counts as wild. Type 4 in
                // group 5 is the pair CountTrees looks for, and CalculateStats counts group 5 with
                // types 1 to 6 as trees.
                Place(A, 4, 5, terrain[site].x, terrain[site].y);
            }
        }

        private void Place(byte tribe, byte type, byte group, byte x, byte y)
        {
            // When no slot is free the object is dropped after the message. Otherwise the first
            // free slot receives tribe, group, type, position and a zero angle.
            int obj = freeunit();
            if (obj == -1)
            {
                MessageBox.Show("Error! Maxium objects reached!");
                return;
            }
            objs[obj].utribe = tribe;
            objs[obj].ugroup = group;
            objs[obj].utype = type;
            objs[obj].ux = x;
            objs[obj].uy = y;
            objs[obj].uangle = 0;
        }

        private int freeunit()
        {
            // A slot's freeness is judged by its utype, while CalculateStats counts a slot as an
            // object when its ugroup is above 0.
            int slot = 0;
            // A slot counts as free when its utype is 0; with every slot in use the scan ends
            // past the last one and -1 is returned.
            while (objs[slot].utype > 0)
            {
                slot++;
                if (slot == 2000)
                    break;
            }

            if (slot > 1999)
                return -1;
            return slot;
        }

        //Additional functions
        public Stats Statistics
        {
            // Each read reruns the full CalculateStats, island scan included, and returns the same
            // Stat object, which the next read overwrites.
            get {
                CalculateStats();
                return Stat;
            }
        }

        private int CInt(long var)
        {
            // Throws OverflowException outside the int range; the callers here pass colour
            // channels and a percentage.
            return Convert.ToInt32(var);
        }
        private void CalculateStats()
        {
            //Based on the VB6 Populous II Map Editor's stats
            int currentID = 0;
            // Row i holds an island's label in column 0 and its tile count in column 1, with
            // islands stored from row 1. Row 0 serves as the swap slot in the sort. 17000 rows
            // exceed the largest possible label count, 16384.
            int[,] IDArray = new int[17000, 2];
            // Island labels per tile, 0 for sea.
            int[,] map = new int[128, 128];
            int[,] mapclone = new int[128, 128];
            long tilecount;
            int x, y, xplus, yplus, xminus, yminus, z, scanx, scany;
            int[] newset = new int[9];
            bool trip;
            bool found;

            //clone the land to the map variable
            for (x = 0; x < 128; x++)
            {
                for (y = 0; y < 128; y++)
                {
                    mapclone[x, y] = land[x, y];
                }
            }

            //Clear iddarray
            for(x=0;x<17000;x++)
            {
                IDArray[x,0] = 0;
                IDArray[x,1] = 0;
            }

            //Code find the highest landscape height
            currentID = 0;
            int highestland = 0;
           
            // tilecount becomes LandAmount as a truncated percentage of the 16384 tiles: 8000 land
            // tiles give 800000 / 16384 = 48.
            tilecount = 0;
            // First pass: each land tile gets its own label 1, 2, 3 and so on in row order, while
            // highestland keeps the largest height.
            for(y=0;y <= 127;y++)
            {
                for(x=0;x <= 127;x++)
                {
                    if(mapclone[x,y] > 0)
                    {
                        tilecount++;
                        currentID++;
                        map[x, y] = currentID;
                    }
                    else 
                    {
                        map[x, y] = 0;
                    }

                    if (mapclone[x, y] > highestland)
                        highestland = mapclone[x, y];
                }
            }

            for(y=0;y <= 127;y++)
            {
                // (y + 127) % 128 is y - 1 wrapped, so row 0's upper neighbour is row 127 and
                // islands join across the map edges; columns wrap the same way.
                yplus = (y + 1) % 128;
                yminus = (y + 127) % 128;
                for(x = 0;x <= 127;x++)
                {
                    xplus = (x + 1) % 128;
                    xminus = (x + 127) % 128;

                    if(mapclone[x,y] > 0)
                    {
                        // The eight neighbours' labels, diagonals included, are gathered;
                        // newset[0] is never used.
                        newset[1] = map[xplus, y];
                        newset[2] = map[xminus, y];
                        newset[3] = map[x, yminus];
                        newset[4] = map[x, yplus];
                        newset[5] = map[xminus, yminus];
                        newset[6] = map[xminus, yplus];
                        newset[7] = map[xplus, yminus];
                        newset[8] = map[xplus, yplus];

                        // currentID becomes the smallest non-zero label among this tile and its
                        // neighbours.
                        currentID = map[x, y];
                        for(z=1;z <= 8;z++)
                        {
                            if(newset[z] != 0)
                            {
                                if(newset[z] < currentID)
                                {
                                    currentID = newset[z];
                                }
                            }
                        }

                        // Every tile on the map carrying one of the neighbours' labels is
                        // rewritten to that smallest label, which merges the groups touching this
                        // tile. This full-map scan runs once per land tile, 16384 × 16384 cell
                        // checks on an all-land map.
                        for(scany=0;scany <= 127;scany++)
                        {
                            for(scanx =0;scanx <= 127;scanx++)
                            {
                                if(map[scanx,scany] != 0 && map[scanx,scany] != currentID)
                                {
                                    for(z=1;z <= 8;z++)
                                    {
                                        if(map[scanx,scany] == newset[z])
                                        {
                                            map[scanx, scany] = currentID;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            //count the islands
            currentID = 0;

            for(y=0;y <= 127;y++)
            {
                for(x=0;x <= 127;x++)
                {
                    if(map[x,y] > 0) //found island
                    {
                        found = false;
                        // Rows 1 to currentID hold the islands found so far. Row 0 is still 0 here
                        // and never matches a positive label.
                        for(z=0;z <= currentID;z++)
                        {
                            //now scan the existing islands if it existed before
                            if (IDArray[z,0] == map[x,y])
                            {
                                IDArray[z, 1]++;
                                found = true;
                                break;
                            }
                        }

                        if (!found)
                        {
                            currentID++;
                            IDArray[currentID, 0] = map[x, y];
                            IDArray[currentID, 1]++;
                        }
                    }
                }
            }

            //sort the islands

            do
            {
                trip = true;
                // Bubble sort by tile count, largest first, over rows 1 to currentID, swapping
                // through row 0. It repeats until a pass makes no swap.
                for(x=2;x <= currentID;x++)
                {
                    if(IDArray[x,1] > IDArray[x-1,1])
                    {
                        trip = false;
                        IDArray[0, 0] = IDArray[x, 0];
                        IDArray[x, 0] = IDArray[x - 1, 0];
                        IDArray[x - 1, 0] = IDArray[0, 0];

                        IDArray[0, 1] = IDArray[x, 1];
                        IDArray[x, 1] = IDArray[x - 1, 1];
                        IDArray[x - 1, 1] = IDArray[0, 1];


                    }
                }
            }while (!trip);


            //Set stats Highest land height
            Stat.HighestLand = highestland;

            //Set stats land amount
            Stat.LandAmount = CInt(tilecount * 100 / 16384L);

            //Set stats largest islands
            Stat.LargestIsland[0] = IDArray[1, 1];
            // Rows past the last island are still 0, so with fewer than four islands the remaining
            // entries read 0.
            Stat.LargestIsland[1] = IDArray[2, 1];
            Stat.LargestIsland[2] = IDArray[3, 1];
            Stat.LargestIsland[3] = IDArray[4, 1];

            //Reset the object counters
            Stat.BlueObjects = 0;
            Stat.RedObjects = 0;
            Stat.YellowObjects = 0;
            Stat.GreenObjects = 0;
            Stat.WildObjects = 0;
            Stat.Wildies = 0;
            Stat.Followers = 0;
            Stat.Trees = 0;

            //Scan for wildies, followers, tree objects
            for(z=0;z<2000;z++)
            {
                if(objs[z].ugroup > 0)
                {
                    // Tribes 0 to 3 each have their own counter. Every other tribe value, such as
                    // the 255 that PlaceTrees uses, counts as wild.
                    switch(objs[z].utribe)
                    {
                        case 0: //blue
                            Stat.BlueObjects++;
                            break;
                        case 1: 
                            Stat.RedObjects++;
                            break;
                        case 2:
                            Stat.YellowObjects++;
                            break;
                        case 3:
                            Stat.GreenObjects++;
                            break;
                        default:
                            Stat.WildObjects++;
                            break;

                    }

                    switch(objs[z].ugroup)
                    {
                        // In group 1, type 1 counts as a wildie and every other type as a
                        // follower. In group 5 only types 1 to 6 count as trees. Other groups add
                        // to the tribe counts only.
                        case 1: //people
                            if (objs[z].utype == 1)
                                Stat.Wildies++;
                            else
                                Stat.Followers++;
                            break;

                        case 5: //trees
                            if (objs[z].utype > 0 && objs[z].utype < 7)
                                Stat.Trees++;
                            break;
                    }
                }
            }
        }

        public void ListLandSites()
        {
            int x, y;
            int site = 0;
            // Clearing first makes every entry after the last land tile read height 0, which is
            // where CountLandSites stops.
            Array.Clear(terrain, 0, terrain.Length);
            for (x = 0; x < 128; x++)
            {
                for (y = 0; y < 128; y++)
                {
                    // Land tiles are packed from index 0 in x-outer order, and at most 16384 can
                    // exist, the array's length. The list is a snapshot and is not updated by
                    // later edits until this runs again.
                    if (land[x, y] > 0)
                    {
                        terrain[site].x = (byte)x;
                        terrain[site].y = (byte)y;
                        terrain[site].height = land[x, y];
                        site++;
                    }
                }
            }
        }
        private int CountLandSites()
        {
            int i = 0;
            // Counts the leading entries with a height above 0, which equals the number
            // ListLandSites wrote.
            while (i < terrain.Length && terrain[i].height > 0)
                i++;

            return i;
        }

        private int CountWildies()
        {
            int counter = 0;
            // Only slots 0 to 999 are examined. Type 1 in group 1 is the same test CalculateStats
            // uses for wildies.
            for(int x=0;x<1000;x++)
            {
                if(objs[x].ugroup == 1 && objs[x].utype == 1)
                {
                    counter++;
                }
            }

            return counter;
        }

        private int CountTrees()
        {
            int counter = 0;
            // Looks for group 5 with type 4, the pair PlaceTrees writes, over slots 0 to 999 only.
            for (int x = 0; x < 1000; x++)
            {
                if (objs[x].ugroup == 5 && objs[x].utype == 4)
                {
                    counter++;
                }
            }
            return counter;
        }
        //Additional constructors
        public MapManager2(string File)
        {
            // newMap runs first, so all 2000 object slots exist and the stats are filled even if
            // the load below is refused.
            newMap();
            CurrentLevel = File;
            // The constructor loads from the given path; a missing or invalid file only shows a
            // message and leaves the new map in place.
            LoadMap();
        }

        public MapManager2()
        {
            // Leaves CurrentLevel at "0", so SaveMap asks for a path unless a file named 0 exists
            // in the working directory.
            newMap(); //create empty map
        }
    }
}
