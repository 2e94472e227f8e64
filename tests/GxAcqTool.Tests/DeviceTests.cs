/*
 * Tests GxMyDevice directly against the test cameras that Cameras writes. They cover the parts the
 * tool does not use itself: capture callbacks, buffer counts, stream nodes and pixel-format
 * helpers. Open connects to a camera by serial; each test then starts continuous acquisition with
 * the AcquisitionStart command and checks which frames arrive, through the callback or through
 * GetImage_NET. Tests run one at a time, and every device is closed in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using GxDeviceControl.NET;
using Xunit;
using Format = GxDeviceControl.NET.GxMyDevice.GX_PIXEL_FORMAT_ENTRY;

namespace GxAcqTool.Tests
{
    /// <summary>What GxMyDevice offers beyond what the tool uses.</summary>
    public class DeviceTests
    {
        /// <summary>GxMyDevice reads int nodes of the data stream only; this reads a device node.</summary>
        [DllImport("GxIAPI.dll")]
        internal static extern int GXGetIntValue(IntPtr hPort, string strName, ref GxMyDevice.GX_INT_VALUE pstIntValue);

        internal static GxMyDevice Open(string serial)
        {
            // Touching Cameras.File runs the Cameras setup, so GXSTUB_CAMERAS is set before the
            // device list is first updated.
            Assert.NotNull(Cameras.File);
            var device = new GxMyDevice();
            uint count = 0;
            Assert.Equal(0, device.GXUpdateAllDeviceList_NET(ref count, 1000));
            // Opens by serial number with control access.
            var param = new GxMyDevice.GX_OPEN_PARAM
            {
                pszContent = serial,
                openMode = GxMyDevice.GX_OPEN_MODE.GX_OPEN_SN,
                accessMode = GxMyDevice.GX_ACCESS_MODE.GX_ACCESS_CONTROL
            };
            Assert.Equal(0, device.GXOpenDevice_NET(ref param));
            return device;
        }

        /// <summary>
        /// GetImage_NET writes the frame into the caller's buffer, which must hold a whole frame,
        /// and reports its ID.
        /// </summary>
        static ulong GetFrameId(GxMyDevice device, IntPtr buffer)
        {
            var frame = new GxMyDevice.GX_FRAME_DATA { pImgBuf = buffer };
            Assert.Equal(0, device.GetImage_NET(ref frame, 1000));
            return frame.nFrameID;
        }

        [Fact]
        public void CaptureCallback_GetsEveryFrameWithTheUserParameter_AndGetImageIsRefusedMeanwhile()
        {
            var device = Open("MONO12-1");
            var ids = new List<ulong>();
            var users = new List<IntPtr>();
            byte[] first = null;
            // Called on a thread other than the test's, so the lists are only touched under a
            // lock. Only the first frame's bytes are kept.
            GxMyDevice.GXCaptureCallBack callback = (ref GxMyDevice.GX_FRAME_CALLBACK_PARAM frame) =>
            {
                lock (ids)
                {
                    ids.Add(frame.nFrameID);
                    users.Add(frame.pUserParam);
                    if (first == null)
                    {
                        first = new byte[frame.nImgSize];
                        Marshal.Copy(frame.pImgBuf, first, 0, frame.nImgSize);
                    }
                }
            };
            // Mono12 uses two bytes per pixel: 16 x 8 x 2 = 256 bytes.
            IntPtr buffer = Marshal.AllocHGlobal(Cameras.Width * Cameras.Height * 2);
            try
            {
                // 42 is an arbitrary marker that must come back as pUserParam in every callback.
                Assert.Equal(0, device.GXRegisterCaptureCallback_NET(new IntPtr(42), callback));
                Assert.Equal(0, device.GXSetEnumValueByString_NET("AcquisitionMode", "Continuous"));
                Assert.Equal(0, device.GXSetCommandValue_NET("AcquisitionStart"));
                // Waits at most 100 x 50 ms = 5 s for three frames.
                for (int i = 0; i < 100 && ids.Count < 3; i++)
                    Thread.Sleep(50);
                var frameData = new GxMyDevice.GX_FRAME_DATA { pImgBuf = buffer };
                // While a capture callback is registered, polling with GetImage_NET must fail with
                // INVALID_CALL.
                Assert.Equal((int)GxMyDevice.GX_STATUS_LIST.GX_STATUS_INVALID_CALL, device.GetImage_NET(ref frameData, 100));
                Assert.Equal(0, device.GXSetCommandValue_NET("AcquisitionStop"));
                Assert.Equal(0, device.GXUnregisterCaptureCallback_NET());
            }
            finally
            {
                device.GXCloseDevice_NET();
                Marshal.FreeHGlobal(buffer);
                // Keeps the callback delegate reachable until here, so it is not collected while
                // the device may still call it.
                GC.KeepAlive(callback);
            }

            Assert.True(ids.Count >= 3);
            // Frame IDs must run 0, 1, 2, ... with no gaps, so no frame was skipped by the
            // callback.
            Assert.Equal(Enumerable.Range(0, ids.Count).Select(i => (ulong)i), ids);
            Assert.All(users, user => Assert.Equal(new IntPtr(42), user));
            // Pixel (3,1) starts at byte 2 x (16 + 3) = 38. It must hold the 8-bit scene value
            // shifted into 12 bits, 37 << 4 = 592, read as a UInt16 in the machine's byte order.
            Assert.Equal(Cameras.Grey(3, 1) << 4, BitConverter.ToUInt16(first, 2 * (Cameras.Width + 3)));
        }

        [Fact]
        public void BufferNumberAndStreamNodes_DecideWhichFramesGetImageHandsOut()
        {
            // Mono8 uses one byte per pixel: 128 bytes.
            IntPtr buffer = Marshal.AllocHGlobal(Cameras.Width * Cameras.Height);
            var device = Open("MONO8-1");
            try
            {
                // Only two frames can queue before GetImage_NET collects them.
                Assert.Equal(0, device.GXSetAcqusitionBufferNumber_NET(2));
                Assert.Equal(0, device.GXSetEnumValueByString_NET("AcquisitionMode", "Continuous"));
                Assert.Equal(0, device.GXSetCommandValue_NET("AcquisitionStart"));
                // Long enough for more frames to arrive than the two buffers hold.
                Thread.Sleep(400);
                // Oldest first: the queue kept the first two frames and dropped the later ones.
                Assert.Equal(0UL, GetFrameId(device, buffer));
                Assert.Equal(1UL, GetFrameId(device, buffer));
                // Frame 2 came while both buffers were full and was dropped too; the third call
                // gets a newer frame.
                Assert.True(GetFrameId(device, buffer) > 2);
                var delivered = new GxMyDevice.GX_INT_VALUE();
                Assert.Equal(0, device.GXGetIntValue_DS_NET("StreamDeliveredFrameCount", ref delivered));
                // Three: the frames handed out by the three GetImage_NET calls.
                Assert.Equal(3UL, delivered.nCurValue);
                // Reopened so the second half starts with a fresh stream and frame IDs from 0.
                device.GXCloseDevice_NET();

                device = Open("MONO8-1");
                // With NewestOnly, even the first GetImage_NET call skips the early frames.
                Assert.Equal(0, device.GXSetEnumValueByString_DS_NET("StreamBufferHandlingMode", "NewestOnly"));
                Assert.Equal(0, device.GXSetEnumValueByString_NET("AcquisitionMode", "Continuous"));
                Assert.Equal(0, device.GXSetCommandValue_NET("AcquisitionStart"));
                Thread.Sleep(400);
                Assert.True(GetFrameId(device, buffer) > 2);
            }
            finally
            {
                // Sets the stream back to the oldest-first handling the first half of the test
                // relied on, before closing.
                device.GXSetEnumValueByString_DS_NET("StreamBufferHandlingMode", "OldestFirst");
                device.GXCloseDevice_NET();
                Marshal.FreeHGlobal(buffer);
            }
        }

        [Fact]
        public void PixelFormatHelpers_TellGreyFromBayerAndColour()
        {
            // Bayer formats do not count as grey, even though they carry one sample per pixel.
            Assert.True(GxMyDevice.GetIsGray((uint)Format.GX_PIXEL_FORMAT_MONO12));
            Assert.False(GxMyDevice.GetIsGray((uint)Format.GX_PIXEL_FORMAT_BAYER_RG8));
            Assert.True(GxMyDevice.GetIsBayer((uint)Format.GX_PIXEL_FORMAT_BAYER_BG16));
            Assert.False(GxMyDevice.GetIsGray((uint)Format.GX_PIXEL_FORMAT_BGR8));
            Assert.True(GxMyDevice.GetIsRGB((uint)Format.GX_PIXEL_FORMAT_RGB8));
        }
    }
}
