/*
 * Writes level files to the temp folder and runs code that shows windows, closing those windows on
 * a timer so the tests can finish. Parallel runs are turned off because ClosingWindows closes
 * every open form in the process, which would also close windows belonging to another test running
 * at the same time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Populous_Map_Editor_2._0.Tests
{
    static class TestHelp
    {
        /// <summary>
        /// This is the byte offset of the first 55-byte object record; each later record follows 55
        /// bytes on.
        /// </summary>
        public const int ObjStart = 32768 + 49219;

        // A level file of 192137 bytes with these heights and these object records
        public static string Level(ushort[,] land, params byte[][] objs)
        {
            // The heights take the first 128 * 128 * 2 = 32768 bytes, row by row along y.
            byte[] file = new byte[192137];
            for (int y = 0; y < 128; y++)
                for (int x = 0; x < 128; x++)
                    BitConverter.GetBytes(land[x, y]).CopyTo(file, (y * 128 + x) * 2);
            for (int i = 0; i < objs.Length; i++)
                objs[i].CopyTo(file, ObjStart + i * 55);
            return Write(file, ".dat");
        }

        public static string Write(byte[] file, string extension)
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + extension);
            File.WriteAllBytes(path, file);
            return path;
        }

        public static MapManager2 Loaded(ushort[,] land, params byte[][] objs)
        {
            MapManager2 map = new MapManager2();
            map.LoadMap(Level(land, objs));
            return map;
        }

        // Runs act while a timer closes each window that it opens; gives back the windows closed
        public static List<Form> ClosingWindows(Action act, Action<Form> look = null)
        {
            List<Form> closed = new List<Form>();
            Timer timer = new Timer();
            // A Windows Forms timer ticks only while act pumps messages, for example while a
            // window is running.
            timer.Interval = 300;
            timer.Tick += delegate
            {
                // The list is a copy because closing forms changes Application.OpenForms during
                // the loop.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (look != null)
                        look(form);
                    closed.Add(form);
                    form.Close();
                }
            };
            timer.Start();
            try { act(); }
            finally { timer.Dispose(); }
            return closed;
        }
    }
}
