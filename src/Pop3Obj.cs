/*
 * Holds one map object as eight header bytes plus 47 extra bytes, and packs them into the 55-byte
 * record that exportObjAsByteArray returns. Values arrive through setObj or loadObj and are wiped
 * by delObj. isEmpty and ident read the group and type bytes back to decide whether the slot is
 * used and what to call it. The extra array is kept by reference, so the object and whoever
 * supplied that array share the same bytes.
 */
using System;

namespace Populous_Map_Editor_2._0
{
    class Pop3Obj
    {
        public byte utype;
        public byte ugroup;
        public byte utribe;
        public byte null1;
        public byte ux;
        public byte null2;
        public byte uy;
        public byte uangle;

        /// <summary>
        /// Starts as 47 zero bytes; setObj and loadObj replace it with the caller's array.
        /// </summary>
        public byte[] uextra = new byte[47];

         

        public byte[] exportObjAsByteArray()
        {
            // Layout: byte 0 type, 1 group, 2 tribe, 4 x, 6 y, 7 angle, and bytes 8 to 54 hold the
            // extra data.
            byte[] uvalues = new byte[55];
            uvalues[0] = utype;
            uvalues[1] = ugroup;
            uvalues[2] = utribe;
            // Bytes 3 and 5 are always written as zero; the null1 and null2 fields are not copied
            // into the record.
            uvalues[3] = 0;
            uvalues[4] = ux;
            uvalues[5] = 0;
            uvalues[6] = uy;
            uvalues[7] = uangle;

            // uextra needs at least 47 elements: a shorter array throws IndexOutOfRangeException
            // here, and any bytes past index 46 are left out of the record.
            for (int i = 0; i < 47; i++)
            {
                uvalues[i + 8] = uextra[i];
            }



            return uvalues;
        }


        /// <summary>
        /// The extra array is stored as given, not copied, so later changes the caller makes to it
        /// show up in this object.
        /// </summary>
        public void setObj(Byte type, Byte group, Byte tribe, Byte x,Byte y,Byte angle,Byte[] extra)
        {
            utype = type;
            ugroup=group;
            utribe=tribe;
            ux=x;
            uy=y;
            uangle=angle;
            uextra=extra;
           
        }

        public void loadObj(byte type, byte group, byte tribe, byte null1, byte x, byte null2, byte y, byte angle, byte[] extra)
        {
            utype = type;
            ugroup = group;
            utribe = tribe;
            ux = x;
            uy = y;
            uangle = angle;
            uextra = extra;
        }
        /// <summary>
        /// Zeroes everything that is written out, so a cleared object exports as 55 zero bytes and
        /// isEmpty reports true.
        /// </summary>
        public void delObj()
        {
            utype = 0;
            ugroup = 0;
            utribe = 0;
            ux = 0;
            uy = 0;
            uangle = 0;
            // Clears the shared array in place, so the array first passed to setObj or loadObj is
            // zeroed too.
            for (int i = 0; i < 47; i++)
            {
                uextra[i] = 0;
            }
            

        }

        /// <summary>
        /// Only the group byte decides this: group 0 means empty, whatever the type or position
        /// bytes hold.
        /// </summary>
        public bool isEmpty() 
        {
            if (ugroup > 0) {
                return false;
            }
                return true;
        
        }

        //Returns a readable name for the object
        public string ident()
        {
            // Any group and type pair that no branch below matches, such as group 0, returns this
            // single space.
            string name=" ";            
            
            if (ugroup == 0x01)
            {
                //People
                
                if (utype==0x08) { name="Angel of Death ";}
                if (utype==0x07) { name="Shaman ";}
                if (utype==0x06) { name="Fire Warrior ";}
                if (utype==0x05) { name="Spy ";}
                if (utype==0x04) { name="Preacher ";}
                if (utype==0x03) { name="Warrior ";}
                if (utype==0x02) { name="Brave ";}                
                if (utype==0x01) { name="Wildman ";}
                // Unknown names give type then group in uppercase hex without padding, so type
                // 0x1A in group 1 gives "Unknown 1A 1".
                if (utype==0x00 || utype>0x08) { name="Unknown "+utype.ToString("X")+" "+ugroup.ToString("X");} 


            }

            if (ugroup == 0x02)
            {
                //Structures
                
if (utype==0x01){ name="Small Hut ";}
if (utype==0x02){ name="Medium Hut ";}
if (utype==0x03){ name="Large Hut ";}
if (utype==0x04){ name="Guard Tower ";}
if (utype==0x05){ name="Temple ";}
if (utype==0x06){ name="Spy Hut ";}
if (utype==0x07){ name="Warrior Hut ";}
if (utype==0x08){ name="FireWarrior Hut";}
if (utype==0x09){ name="Creatures:Eagle ";}
if (utype==0x0D){ name="Boat Yard ";}
if (utype==0x0F){ name="Balloon Hut ";}
if (utype==0x12){ name="Vault of Knowledge ";}
if (utype==0x13){ name="Magical Prison ";}
       if (utype==0x00 || (utype>0x08 && utype<0x0D)) { name="Unknown "+utype.ToString("X")+" "+ugroup.ToString("X");} 
       if (utype==0x0E || utype==0x10) { name="Unknown "+utype.ToString("X")+" "+ugroup.ToString("X");} 


            }
        
            // Group 3 has no named types, so every type here gives an Unknown name.
            if (ugroup == 0x03)
            {
               
                //Standard placed stuff
                name = "Unknown " + utype.ToString("X") + " " + ugroup.ToString("X");
            }


            if (ugroup == 0x04)
            {


                 
                

                if (utype == 0x01) { name = "Boat 1 "; }
                if (utype == 0x02) { name = "Boat 2 "; }
                if (utype == 0x03) { name = "Balloon 1 "; }
                if (utype == 0x04) { name = "Balloon 2 "; }
                // Type 0 in this group matches no branch and keeps the default single space.
                if (utype > 0x04) { name = "Unknown " + utype.ToString("X") + " " + ugroup.ToString("X"); } 
            }

            if (ugroup == 0x05)
            {
                if (utype == 0x01) { name = "Tree 1 "; }
                if (utype == 0x02) { name = "Oak Tree "; }
                if (utype == 0x03) { name = "Fallen Tree 1 "; }
                if (utype == 0x04) { name = "Pine Tree "; }
                if (utype == 0x05) { name = "Tree 2 "; }
                if (utype == 0x06) { name = "Fallen Tree 2 "; }
                if (utype == 0x07) { name = "Grass Patch "; }
                if (utype == 0x08) { name = "Tulip Patch "; }
                if (utype == 0x09) { name = "Stone Head "; }
                if (utype == 0x0A) { name = "Fire "; }
                if (utype == 0x0B) { name = "Wood Pile "; }
                if (utype == 0x0C) { name = "Reincarnation Site Pillar "; }
                if (utype == 0x0D) { name = "Rock "; }
                if (utype == 0x0E) { name = "Portal "; }
                if (utype == 0x0F) { name = "Island "; }
                if (utype == 0x10) { name = "Bridge "; }
                if (utype == 0x11) { name = "Dormant Tree "; }
                if (utype == 0x12) { name = "Top Level Scenery "; }
                if (utype == 0x13) { name = "Sub Level Scenery "; }
                if (utype > 0x13) { name = "Unknown " + utype.ToString("X") + " " + ugroup.ToString("X"); } 
            }

            if (ugroup == 0x06)
            {
                // An if/else chain, so exactly one of the three names is chosen for each type in
                // group 6.
                if (utype == 0x02) { name = "Discovery "; }
                else if(utype==0x06){name="Trigger ";}
                else {name = "Unknown " + utype.ToString("X") + " " + ugroup.ToString("X") ; }
            }


            if (ugroup == 0x07)
            {
                // The type byte is ignored: every group 7 object is named "Effect ".
                name = "Effect ";
            }


            // Every group above 7 is reported as Unknown, which keeps the other group branches
            // limited to groups 1 to 7.
            if (ugroup > 0x07)
            {
                name = "Unknown " + utype.ToString("X") + " " + ugroup.ToString("X");
            }





            return name;
        }


    }
     
}
