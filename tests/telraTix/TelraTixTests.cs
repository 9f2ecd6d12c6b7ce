/*
 * Tests the telraTix library directly. DirectInput builds its device list from the file named by
 * TELRATIX_DEVICES and refreshes axes, buttons and hasMoved on each poll. CryptoFile reads binary
 * fields in the order and widths they were written. ReplayInfoReader takes a replay's header
 * lines. VideoInterface keeps one entry per distinct video mode, which the tests reach through its
 * private add method.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using telraTix;
using Xunit;

namespace Tests.telraTix
{
    public class DeviceTests : IDisposable
    {
        /// <summary>
        /// Dispose clears the variable and deletes the file, so other test classes never read a
        /// stale device list.
        /// </summary>
        string file = Path.GetTempFileName();

        public DeviceTests()
        {
            Environment.SetEnvironmentVariable("TELRATIX_DEVICES", file);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("TELRATIX_DEVICES", null);
            File.Delete(file);
        }

        [Fact]
        public void PollReadsTheDeviceAndTellsWhetherAnAxisMoved()
        {
            File.WriteAllText(file, "Pad;0;0;0;0;0;0;0;0\nWheel;0.5;0;-1;0;0;0;0;0.25;2 5\n");
            var di = new DirectInput(null);
            Assert.Equal(new[] { "Pad", "Wheel" }, di.devices.ConvertAll(d => d.name));

            di.poll();
            // The first poll marks as moved only the device whose axes are not all zero.
            Assert.True(di.devices[1].hasMoved);
            Assert.False(di.devices[0].hasMoved);
            Assert.Equal(0.5f, di.getAxisValue(1, 0));
            Assert.Equal(-1f, di.getAxisValue(1, 2));
            Assert.Equal(0.25f, di.getAxisValue(1, 7));
            Assert.True(di.devices[1].state.buttons[2] && di.devices[1].state.buttons[5]);
            Assert.False(di.devices[1].state.buttons[3]);

            // Polling the same file again reports no movement, so hasMoved compares against the
            // previous poll.
            di.poll();
            Assert.False(di.devices[1].hasMoved);

            // Axis 5 changes and the button field is gone, so the wheel counts as moved and all
            // its buttons read released.
            File.WriteAllText(file, "Pad;0;0;0;0;0;0;0;0\nWheel;0.5;0;-1;0;0;0.1;0;0.25\n");
            di.poll();
            Assert.True(di.devices[1].hasMoved);
            Assert.False(di.devices[1].state.buttons[2]);
            di.release();
        }

        [Fact]
        public void GetAxisValueGivesZeroForAMissingDeviceAndThrowsForAnUnknownAxis()
        {
            File.WriteAllText(file, "Wheel;0.5;0;0;0;0;0;0;0\n");
            var di = new DirectInput(null);
            di.poll();
            // Only device 0 exists, so indexes 1 and -1 give 0. An axis outside 0 to 7 throws
            // instead.
            Assert.Equal(0f, di.getAxisValue(1, 0));
            Assert.Equal(0f, di.getAxisValue(-1, 0));
            Assert.Throws<Exception>(() => di.getAxisValue(0, 8));
            Assert.Throws<Exception>(() => di.getAxisValue(0, -1));
        }

        [Fact]
        public void NoDeviceFileMeansNoDevices()
        {
            File.Delete(file);
            // A missing device file gives an empty list, not an exception.
            Assert.Empty(new DirectInput(null).devices);
        }
    }

    public class FileTests
    {
        [Fact]
        public void CryptoFileReadsFieldsInOrderAndWidth()
        {
            string path = Path.GetTempFileName();
            using (var w = new BinaryWriter(File.Create(path)))
            {
                // The layout is an int, a 50-byte NUL-padded string, a float, a ushort and an int.
                // The reads below must use the same order and widths, and readString drops the
                // padding.
                w.Write(2);
                w.Write(Encoding.ASCII.GetBytes("Mario".PadRight(50, '\0')));
                w.Write(0.25f);
                w.Write((ushort)44);
                w.Write(-7);
            }
            var f = new CryptoFile();
            f.fopenRead(path);
            Assert.Equal(2, f.readInt());
            Assert.Equal("Mario", f.readString(50));
            Assert.Equal(0.25f, f.readFloat());
            Assert.Equal(44, f.readShort());
            Assert.Equal(-7, f.readInt());
            f.fclose();
            Assert.Throws<FileNotFoundException>(() => new CryptoFile().fopenRead(path + ".missing"));
        }

        [Fact]
        public void ReplayHeaderIsReadAndShownByFileNameLastNameCarAndTrack()
        {
            string path = Path.Combine(Path.GetTempPath(), "my race.nkr");
            // The header lines are car, track, configuration, first name and last name. ToString
            // joins the file name without its extension with the last name, car and track.
            File.WriteAllText(path, "Formula 1600\nmonza\njunior\nMario\nRossi\nframes...\n");
            var r = new ReplayInfoReader(path);
            Assert.Equal("junior", r.configuration);
            Assert.Equal("Mario", r.driverFirstName);
            Assert.Equal("my race [Rossi - Formula 1600 - monza]", r.ToString());
        }

        [Fact]
        public void VideoModesAreListedOnce()
        {
            var list = new List<VideoSettingInfo>();
            MethodInfo add = typeof(VideoInterface).GetMethod("addVideoSettingInfo", BindingFlags.NonPublic | BindingFlags.Static);
            // The first mode is added twice and kept once. Modes that differ only in refresh rate
            // or bpp stay separate, in the order they were first added.
            foreach (int[] m in new[] { new[] { 800, 600, 60, 32 }, new[] { 800, 600, 60, 32 }, new[] { 800, 600, 75, 32 }, new[] { 800, 600, 60, 16 } })
                add.Invoke(null, new object[] { new VideoSettingInfo { width = m[0], height = m[1], refresh = m[2], bpp = m[3] }, list });
            Assert.Equal(new[] { "800x600 32bpp @60 Hz", "800x600 32bpp @75 Hz", "800x600 16bpp @60 Hz" }, list.ConvertAll(v => v.ToString()));

            // The real mode list from the system must also hold no repeated text.
            var modes = VideoInterface.getVideoModes();
            Assert.NotEmpty(modes);
            Assert.Equal(modes.Count, new HashSet<string>(modes.ConvertAll(v => v.ToString())).Count);
        }
    }
}
