/*
 * Builds a throwaway camera setup for the tests. It writes a cameras.txt that lists five cameras,
 * one per pixel format, each pointing at a grey or colour scene file. It also points
 * GXSTUB_CAMERAS at that file, where the camera library is expected to read it. The first access
 * to any member triggers this setup; OpenTool and ClosedTool then open tools on it the way a user
 * would. The Assert helpers compare an acquired image with the scene pixel by pixel. The
 * environment variable is process-wide, and WithCameraFile changes it, which is why the assembly
 * disables parallel tests.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Cognex.VisionPro;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GxAcqTool.Tests
{
    /// <summary>
    /// Writes the test cameras and their scenes, points GXSTUB_CAMERAS at them and opens tools on
    /// them as the host's user would.
    /// </summary>
    static class Cameras
    {
        /// <summary>
        /// Scene size in pixels. DeviceTests sizes its frame buffers from these values too.
        /// </summary>
        public const int Width = 16, Height = 8;
        /// <summary>
        /// A new Guid per run, so concurrent runs never share files.
        /// </summary>
        public static readonly string Folder = Path.Combine(Path.GetTempPath(), "gxacqtool-tests-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Static field initializers run before the static constructor body, so the folder and this
        /// file exist before the scenes are written.
        /// </summary>
        public static readonly string File = Write("cameras.txt",
            "# serial, model, user ID, class, pixel format, scene\n" +
            "MONO8-1, Mono8Model, Mono8User, U3V, MONO8, grey.pgm\n" +
            "MONO12-1, Mono12Model, Mono12User, GEV, MONO12, grey.pgm\n" +
            "BAYER-1, BayerModel, BayerUser, USB2, BAYER_RG8, colour.ppm\n" +
            "BGR8-1, Bgr8Model, Bgr8User, GEV, BGR8, colour.ppm\n" +
            "BGR12-1, Bgr12Model, Bgr12User, U3V, BGR12, colour.ppm\n");

        /// <summary>
        /// With an explicit static constructor, this runs at the first access to a Cameras member,
        /// for example Cameras.File in DeviceTests.Open. That access must come before the library
        /// reads GXSTUB_CAMERAS.
        /// </summary>
        static Cameras()
        {
            var grey = new StringBuilder();
            var colour = new StringBuilder();
            for (int y = 0; y < Height; y++)
            {
                for (int x = 0; x < Width; x++)
                {
                    // Each pixel becomes one char, narrowed back to one byte by Write. Grey values
                    // run from 10 to 151, so none is lost.
                    grey.Append((char)Grey(x, y));
                    var c = Colour(x);
                    // Red, green and blue in that order, as a P6 pixmap stores them.
                    colour.Append((char)c[0]).Append((char)c[1]).Append((char)c[2]);
                }
            }
            // Binary PGM and PPM: a header "P5\n16 8\n255\n" followed by 128 grey bytes, and a P6
            // header followed by 384 colour bytes.
            Write("grey.pgm", "P5\n" + Width + " " + Height + "\n255\n" + grey);
            Write("colour.ppm", "P6\n" + Width + " " + Height + "\n255\n" + colour);
            Environment.SetEnvironmentVariable("GXSTUB_CAMERAS", File);
        }

        public static int Grey(int x, int y)
        {
            // Brightens by 8 per column and by 3 per row. For example, (3,1) gives 10 + 24 + 3 =
            // 37.
            return 10 + x * 8 + y * 3;
        }

        /// <summary>Red, green and blue of the colour scene: two bands of eight columns.</summary>
        public static int[] Colour(int x)
        {
            // Columns 0 to 7 are (200, 40, 10), and columns 8 to 15 are (20, 90, 220).
            return x < 8 ? new[] { 200, 40, 10 } : new[] { 20, 90, 220 };
        }

        public static string Write(string name, string content)
        {
            Directory.CreateDirectory(Folder);
            string path = Path.Combine(Folder, name);
            // Each char is cut to a single byte rather than encoded. A UTF-8 encoder would write a
            // value such as 200 as two bytes and corrupt the pixel data.
            System.IO.File.WriteAllBytes(path, content.Select(c => (byte)c).ToArray());
            return path;
        }

        /// <summary>Runs an action with GXSTUB_CAMERAS naming another file, then enumerates again.</summary>
        public static void WithCameraFile(string path, Action action)
        {
            // The finally block restores the default file even if the action throws. It then
            // enumerates with a fresh tool so later tests see the default cameras again.
            Environment.SetEnvironmentVariable("GXSTUB_CAMERAS", path);
            try
            {
                action();
            }
            finally
            {
                Environment.SetEnvironmentVariable("GXSTUB_CAMERAS", File);
                new GxAcqTool().EnumDevice();
            }
        }

        public static GxAcqTool OpenTool(string serial)
        {
            var tool = new GxAcqTool();
            Assert.Equal(0, tool.EnumDevice());
            // Single fails the test if the serial is missing or listed twice.
            var info = tool.DeviceList.Single(d => d.szSN == serial);
            string message = "";
            Assert.Equal(0, tool.OpenDevice(ref info, ref message));
            return tool;
        }

        /// <summary>A tool that holds the serial but has closed its camera again.</summary>
        public static GxAcqTool ClosedTool(string serial)
        {
            var tool = OpenTool(serial);
            Assert.Equal(0, tool.CloseDevice());
            return tool;
        }

        public static void AssertGreyScene(ICogImage image)
        {
            // IsType demands exactly this type, not a subclass.
            Assert.IsType<CogImage8Grey>(image);
            using (var bitmap = image.ToBitmap())
            {
                for (int y = 0; y < Height; y++)
                    for (int x = 0; x < Width; x++)
                        Assert.Equal(Grey(x, y), bitmap.GetPixel(x, y).R);
            }
        }

        public static void AssertColourScene(ICogImage image)
        {
            Assert.IsType<CogImage24PlanarColor>(image);
            using (var bitmap = image.ToBitmap())
            {
                for (int y = 0; y < Height; y++)
                    for (int x = 0; x < Width; x++)
                    {
                        var pixel = bitmap.GetPixel(x, y);
                        // Compares the arrays element by element: red, then green, then blue.
                        Assert.Equal(Colour(x), new int[] { pixel.R, pixel.G, pixel.B });
                    }
            }
        }
    }
}
