using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using AxSUPPLATELib;
using Stubs;

namespace Tests
{
    /// <summary>Pictures and recordings that the tests write for themselves, and an attached wrapper.</summary>
    internal static class Helpers
    {
        /// <summary>
        /// These are ARGB ints, the form the pixel buffers use, so tests compare them directly.
        /// </summary>
        public static readonly int White = Color.White.ToArgb();
        public static readonly int PlateArgb = Color.Navy.ToArgb();

        /// <summary>
        /// This folder is made once per run under a random name, so runs never share pictures or
        /// recordings.
        /// </summary>
        private static readonly string Folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;

        public static AxSupPlate Attached(SupPlateControl control)
        {
            var wrapper = new AxSupPlate();
            SupPlateHost.Attach(wrapper, control);
            return wrapper;
        }

        /// <summary>A white picture, 320 by 240, with each plate ("NUMBER COLOR LEFT RIGHT TOP BOTTOM") filled navy.</summary>
        public static string Picture(string name, params string[] plates)
        {
            string file = In(name);
            using (var bitmap = new Bitmap(320, 240))
            using (Graphics graphics = Graphics.FromImage(bitmap))
            using (var brush = new SolidBrush(Color.Navy))
            {
                graphics.Clear(Color.White);
                foreach (string plate in plates)
                {
                    string[] f = plate.Split(' ');
                    int left = int.Parse(f[2]), right = int.Parse(f[3]), top = int.Parse(f[4]), bottom = int.Parse(f[5]);
                    // Width and height are right - left and bottom - top. For example, "AB1234 0
                    // 40 140 150 180" fills a 100 by 30 block from x 40 and y 150.
                    graphics.FillRectangle(brush, left, top, right - left, bottom - top);
                }
                bitmap.Save(file, ImageFormat.Png);
            }
            // The plate lines are also written beside the picture as name + ".txt", one per line.
            File.WriteAllLines(file + ".txt", plates);
            return file;
        }

        /// <summary>
        /// Both default plates are 100 by 30 and sit apart: one spans x 40–140, the other x
        /// 200–300.
        /// </summary>
        public static string Picture(string name) => Picture(name, "AB1234 0 40 140 150 180", "CD5678 1 200 300 60 90");

        /// <summary>A recording: a car a line, "DIR ROAD SPEED NUMBER COLOR".</summary>
        public static string Recording(params string[] cars)
        {
            // A random name makes each recording a new file.
            string file = In(Path.GetRandomFileName());
            File.WriteAllLines(file, cars);
            return file;
        }

        public static string In(string name) => Path.Combine(Folder, name);
    }
}
