/*
 * Checks Pop3Obj by loading values with loadObj and reading them back through ident and
 * exportObjAsByteArray.
 */
using System.Linq;
using Xunit;

namespace Populous_Map_Editor_2._0.Tests
{
    public class Pop3ObjTests
    {
        [Fact]
        public void IdentNamesEachGroup()
        {
            Pop3Obj obj = new Pop3Obj();
            // type, group and the name
            foreach (object[] named in new[] {
                new object[] { 2, 1, "Brave " }, new object[] { 9, 1, "Unknown 9 1" },
                new object[] { 8, 2, "FireWarrior Hut" }, new object[] { 9, 2, "Unknown 9 2" }, new object[] { 0x12, 2, "Vault of Knowledge " },
                new object[] { 5, 3, "Unknown 5 3" }, new object[] { 3, 4, "Balloon 1 " },
                new object[] { 4, 5, "Pine Tree " }, new object[] { 0x1A, 5, "Unknown 1A 5" },
                new object[] { 6, 6, "Trigger " }, new object[] { 3, 7, "Effect " }, new object[] { 1, 8, "Unknown 1 8" },
                new object[] { 1, 0, " " } })
            {
                // Each case reuses one instance, so each load must replace the name left by the
                // previous case. The boxed int must be unboxed as int before narrowing, because
                // casting the object straight to byte throws.
                obj.loadObj((byte)(int)named[0], (byte)(int)named[1], 0, 0, 0, 0, 0, 0, new byte[47]);
                // The expected names must match exactly, including trailing spaces and the hex
                // type and group shown in the Unknown names.
                Assert.Equal(named[2], obj.ident());
            }
        }

        [Fact]
        public void ExportWritesThe55ByteRecord()
        {
            Pop3Obj obj = new Pop3Obj();
            // The extra bytes are 100 to 146, so any shift or truncation of the tail shows up as a
            // mismatch.
            byte[] extra = Enumerable.Range(100, 47).Select(i => (byte)i).ToArray();
            obj.loadObj(2, 1, 3, 77, 10, 88, 20, 4, extra);
            byte[] record = obj.exportObjAsByteArray();
            // The record is the eight header bytes followed by the 47 extra bytes. The arguments
            // 77 and 88 come back as 0 at positions 3 and 5.
            Assert.Equal(new byte[] { 2, 1, 3, 0, 10, 0, 20, 4 }.Concat(extra), record);
        }
    }
}
