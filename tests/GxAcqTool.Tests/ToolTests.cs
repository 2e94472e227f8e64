/*
 * Runs GxAcqTool through the calls the host makes: Run, EnumDevice, opening and closing,
 * continuous acquisition, parameter properties, records, BinaryFormatter save and load, and
 * cloning. Each test checks RunStatus, the images and the device state. Cameras.OpenTool supplies
 * a tool that is already open on one of the five cameras in the camera file.
 * Cameras.WithCameraFile runs a lambda against a file built by Cameras.Write, so a test can
 * present an empty or different device list. Later calls in the same test find the usual cameras
 * again. Tests that change trigger settings put them back to Off and Software in finally, so later
 * tests on that camera start without a trigger.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using Cognex.VisionPro;
using GxDeviceControl.NET;
using Xunit;

namespace GxAcqTool.Tests
{
    /// <summary>The tool's jobs as the host runs them.</summary>
    public class ToolTests
    {
        /// <summary>
        /// The test name states that each 12-bit pixel keeps its top eight bits, so both mono
        /// serials must give the same grey scene.
        /// </summary>
        [Theory]
        [InlineData("MONO8-1")]
        [InlineData("MONO12-1")]
        public void Run_MonoCamera_GivesTheGreySceneKeepingTheTopEightBits(string serial)
        {
            using (var tool = Cameras.OpenTool(serial))
            {
                tool.Run();

                Assert.Equal(CogToolResultConstants.Accept, tool.RunStatus.Result);
                Cameras.AssertGreyScene(tool.OutputImage);
            }
        }

        /// <summary>
        /// A Bayer camera and a BGR8 camera must both come out as the same colour scene.
        /// </summary>
        [Theory]
        [InlineData("BAYER-1")]
        [InlineData("BGR8-1")]
        public void Run_ColourCamera_GivesTheColourScene(string serial)
        {
            using (var tool = Cameras.OpenTool(serial))
            {
                tool.Run();

                Assert.Equal(CogToolResultConstants.Accept, tool.RunStatus.Result);
                Cameras.AssertColourScene(tool.OutputImage);
            }
        }

        /// <summary>
        /// A new tool has no serial and no open camera, so Run reports an Error whose message is
        /// about the camera not being open.
        /// </summary>
        [Fact]
        public void Run_WithNoSerial_IsAnError()
        {
            using (var tool = new GxAcqTool())
            {
                tool.Run();

                Assert.Equal(CogToolResultConstants.Error, tool.RunStatus.Result);
                Assert.Equal("Camera is not Opened.", tool.RunStatus.Message);
            }
        }

        /// <summary>
        /// Two closed tools share one serial. The first two blocks make Run fail at enumeration,
        /// with no cameras (code -3), and then at the serial lookup, where only OTHER-1 is listed.
        /// Next, holder opens MONO8-1 first, so tool fails to open with -8. Once holder closes, the
        /// same Run succeeds. This shows that Run tries to open again on every call and does not
        /// remember an earlier failure.
        /// </summary>
        [Fact]
        public void Run_OpensTheCameraOfItsSerialOrSaysWhyItCannot()
        {
            using (var tool = Cameras.ClosedTool("MONO8-1"))
            using (var holder = Cameras.ClosedTool("MONO8-1"))
            {
                Cameras.WithCameraFile(Cameras.Write("none.txt", "# no cameras\n"), () =>
                {
                    tool.Run();
                    Assert.Equal(CogToolResultConstants.Error, tool.RunStatus.Result);
                    Assert.Equal("Enum Device Failed. ErrorCode:-3", tool.RunStatus.Message);
                });
                Cameras.WithCameraFile(Cameras.Write("other.txt", "OTHER-1, M, U, U3V, MONO8, grey.pgm\n"), () =>
                {
                    tool.Run();
                    Assert.Equal(CogToolResultConstants.Error, tool.RunStatus.Result);
                    Assert.Equal("Cant find the special Camera, SerialNumber:MONO8-1", tool.RunStatus.Message);
                });

                // This runs after the WithCameraFile blocks, and opening MONO8-1 works again.
                holder.Run();
                Assert.True(holder.DeviceIsOpened);
                tool.Run();
                Assert.Equal(CogToolResultConstants.Error, tool.RunStatus.Result);
                Assert.Equal("Failed to open device. Error Code: -8", tool.RunStatus.Message);

                holder.CloseDevice();
                tool.Run();
                Assert.Equal(CogToolResultConstants.Accept, tool.RunStatus.Result);
                Assert.True(tool.DeviceIsOpened);
            }
        }

        /// <summary>
        /// The tool is already open on BAYER-1 when the file changes to list only MONO8-1.
        /// EnumDevice still returns 0, so Run gets past enumeration and fails when it starts
        /// acquisition, with -4.
        /// </summary>
        [Fact]
        public void Run_OnACameraThatWentOffline_IsAStartError()
        {
            using (var tool = Cameras.OpenTool("BAYER-1"))
            {
                Cameras.WithCameraFile(Cameras.Write("unplugged.txt", "MONO8-1, M, U, U3V, MONO8, grey.pgm\n"), () =>
                {
                    Assert.Equal(0, tool.EnumDevice());
                    tool.Run();
                });

                Assert.Equal(CogToolResultConstants.Error, tool.RunStatus.Result);
                Assert.Equal("Device start acquisition failed. ErrorCode:-4", tool.RunStatus.Message);
            }
        }

        /// <summary>
        /// With trigger On from Line0 and no trigger fired by the test, the grab gives -14. That is
        /// a Warning, not an Error, and OutputImage is still the same instance the first Run
        /// produced.
        /// </summary>
        [Fact]
        public void Run_WithAGrabThatTimesOut_IsAWarningAndKeepsTheLastImage()
        {
            using (var tool = Cameras.OpenTool("MONO8-1"))
            {
                tool.Run();
                var last = tool.OutputImage;
                try
                {
                    tool.TriggerMode = "On";
                    tool.TriggerSource = "Line0";
                    tool.Run();
                }
                finally
                {
                    tool.TriggerMode = "Off";
                    tool.TriggerSource = "Software";
                }

                Assert.Equal(CogToolResultConstants.Warning, tool.RunStatus.Result);
                Assert.Equal("Failed to get Image. nRet:-14", tool.RunStatus.Message);
                Assert.Same(last, tool.OutputImage);
            }
        }

        /// <summary>
        /// The converter refuses BGR12 with -105, which is a Warning. Because this is the tool's
        /// first Run, OutputImage stays null.
        /// </summary>
        [Fact]
        public void Run_WithAFormatTheConverterRefuses_IsAWarning()
        {
            using (var tool = Cameras.OpenTool("BGR12-1"))
            {
                tool.Run();

                Assert.Equal(CogToolResultConstants.Warning, tool.RunStatus.Result);
                Assert.Equal("Failed to convert image format from non-BGR8 format to BGR8 format. nRet:-105", tool.RunStatus.Message);
                Assert.Null(tool.OutputImage);
            }
        }

        /// <summary>
        /// Without CopyTwice the current record and OutputImage hold one object. With it, Run
        /// reports "Copied twice!" and they are separate objects that both hold the grey scene.
        /// </summary>
        [Fact]
        public void Run_WithCopyTwice_HandsOnASeparateCopy()
        {
            using (var tool = Cameras.OpenTool("MONO8-1"))
            {
                tool.Run();
                Assert.Same(tool.CreateCurrentRecord().SubRecords[0].Content, tool.OutputImage);

                tool.CopyTwice = true;
                tool.Run();

                Assert.Equal("Copied twice!", tool.RunStatus.Message);
                Assert.NotSame(tool.CreateCurrentRecord().SubRecords[0].Content, tool.OutputImage);
                Cameras.AssertGreyScene(tool.OutputImage);
            }
        }

        /// <summary>
        /// EnumDevice returns 0 and DeviceList follows the order of the file. Index 1 is MONO12-1,
        /// which reports its own model name, user id and the GEV class.
        /// </summary>
        [Fact]
        public void EnumDevice_ListsTheCamerasOfTheFile()
        {
            using (var tool = new GxAcqTool())
            {
                Assert.Equal(0, tool.EnumDevice());

                Assert.Equal(new[] { "MONO8-1", "MONO12-1", "BAYER-1", "BGR8-1", "BGR12-1" }, tool.DeviceList.Select(d => d.szSN));
                var mono12 = tool.DeviceList[1];
                Assert.Equal("Mono12Model", mono12.szModelName);
                Assert.Equal("Mono12User", mono12.szUserID);
                Assert.Equal(GxMyDevice.GX_DEVICE_CLASS.GX_DEVICE_CLASS_GEV, mono12.deviceClass);
            }
        }

        /// <summary>
        /// MONO12-1 is the GEV camera, so opening it must also set the packet size. The mode is
        /// read as m_lstEnumList[m_i32CurIndex].
        /// </summary>
        [Fact]
        public void OpenDevice_SetsSingleFrameAndTheOptimalPacketSize_AndCloseDeviceFreesTheCamera()
        {
            using (var tool = Cameras.OpenTool("MONO12-1"))
            {
                Assert.True(tool.DeviceIsOpened);
                Assert.Equal("MONO12-1", tool.DeviceSn);
                Assert.Equal("Mono12User", tool.DeviceName);
                var mode = tool.GetEnumValue("AcquisitionMode");
                Assert.Equal("SingleFrame", mode.m_lstEnumList[mode.m_i32CurIndex]);

                Assert.Equal(0, tool.CloseDevice());
                Assert.False(tool.DeviceIsOpened);
            }
            // After the tool has closed, the camera is opened directly through DeviceTests. Its
            // GevSCPSPacketSize must equal the optimal size, which shows the value was written to
            // the camera and not just held by the tool. The finally block closes it so later tests
            // can open MONO12-1.
            var device = DeviceTests.Open("MONO12-1");
            try
            {
                uint optimal = 0;
                Assert.Equal(0, device.GXGetOptimalPacketSize_NET(ref optimal));
                var packetSize = new GxMyDevice.GX_INT_VALUE();
                Assert.Equal(0, DeviceTests.GXGetIntValue(device.GetDeviceHandle(), "GevSCPSPacketSize", ref packetSize));
                Assert.Equal(optimal, packetSize.nCurValue);
            }
            finally
            {
                device.GXCloseDevice_NET();
            }
        }

        [Fact]
        public void StartAcquisition_UpdatesTheImageAndRaisesChangedForEveryFrame()
        {
            using (var tool = Cameras.OpenTool("BAYER-1"))
            {
                int frames = 0;
                // Only Changed events that carry the SfInputImage flag are counted. Interlocked is
                // used because the handler may run on a thread other than the test's.
                tool.Changed += (s, e) => { if ((e.StateFlags & GxAcqTool.SfInputImage) != 0) Interlocked.Increment(ref frames); };

                Assert.Equal(0, tool.StartAcquisition());
                Assert.True(tool.DeviceIsSnap);
                // This polls at most 100 times 50 ms, about five seconds, and stops early once
                // three frames have arrived.
                for (int i = 0; i < 100 && frames < 3; i++)
                    Thread.Sleep(50);
                Assert.Equal(0, tool.StopAcquisition());

                Assert.True(frames >= 3);
                Assert.False(tool.DeviceIsSnap);
                // After StopAcquisition, the current record holds the last frame received, which
                // is the colour scene.
                Cameras.AssertColourScene((ICogImage)tool.CreateCurrentRecord().SubRecords[0].Content);
            }
        }

        /// <summary>
        /// Every parameter is set and then read back through the tool. The rename appears as
        /// szUserID in a new enumeration, so DeviceName is stored on the camera.
        /// </summary>
        [Fact]
        public void Parameters_ReachTheCameraAndReadBack()
        {
            using (var tool = Cameras.OpenTool("BGR8-1"))
            {
                try
                {
                    tool.ExposureTime = 2500;
                    tool.Gain = 6.5;
                    tool.TriggerMode = "On";
                    tool.TriggerSource = "Line1";
                    tool.TriggerActivation = "FallingEdge";
                    tool.DeviceName = "Renamed";

                    Assert.Equal(2500, tool.ExposureTime);
                    Assert.Equal(6.5, tool.Gain);
                    Assert.Equal("On", tool.TriggerMode);
                    Assert.Equal("Line1", tool.TriggerSource);
                    Assert.Equal("FallingEdge", tool.TriggerActivation);
                    Assert.Equal("Renamed", tool.DeviceName);
                    Assert.Equal(0, tool.EnumDevice());
                    Assert.Equal("Renamed", tool.DeviceList.Single(d => d.szSN == "BGR8-1").szUserID);

                    // The enum entry lists the trigger sources the camera offers, in this order.
                    // The float entry carries its implemented flag, range and unit.
                    Assert.Equal(new List<string> { "Software", "Line0", "Line1" }, tool.GetEnumValue("TriggerSource").m_lstEnumList);
                    var exposure = tool.GetFloatValue("ExposureTime");
                    Assert.True(exposure.m_bIsImplemented);
                    Assert.True(exposure.m_dMin < exposure.m_dMax);
                    Assert.Equal("us", exposure.m_strUnit);
                }
                finally
                {
                    tool.TriggerMode = "Off";
                    tool.TriggerSource = "Software";
                    tool.TriggerActivation = "RisingEdge";
                }
            }
        }

        /// <summary>
        /// Each refusal returns a GX_STATUS code, and GetLastError names the parameter or value
        /// that was refused. A name the camera does not offer gives NOT_IMPLEMENTED when set and
        /// m_bIsImplemented false when read, with no exception.
        /// </summary>
        [Fact]
        public void Parameters_RefuseWhatTheCameraDoesNotTake_AndGetLastErrorSaysWhy()
        {
            using (var tool = Cameras.OpenTool("MONO8-1"))
            {
                Assert.Equal((int)GxMyDevice.GX_STATUS_LIST.GX_STATUS_OUT_OF_RANGE, tool.SetFloatValue("Gain", 100));
                Assert.Contains("Gain", tool.GetLastError());
                Assert.Equal((int)GxMyDevice.GX_STATUS_LIST.GX_STATUS_INVALID_PARAMETER, tool.SetEnumValue("TriggerMode", "Sometimes"));
                Assert.Contains("Sometimes", tool.GetLastError());
                Assert.Equal((int)GxMyDevice.GX_STATUS_LIST.GX_STATUS_NOT_IMPLEMENTED, tool.SetFloatValue("Brightness", 1));

                Assert.False(tool.GetEnumValue("GevSCPSPacketSize").m_bIsImplemented);
                Assert.False(tool.GetFloatValue("Brightness").m_bIsImplemented);
            }
            // A tool that was never opened reads TriggerMode as an empty string, and
            // SetAcquisitionMode returns -15.
            using (var closed = new GxAcqTool())
            {
                Assert.Equal("", closed.TriggerMode);
                Assert.Equal(-15, closed.SetAcquisitionMode(true));
            }
        }

        /// <summary>
        /// Each record holds exactly one subrecord. The current record holds the camera frame under
        /// InputImage, and the last-run record holds the very OutputImage object.
        /// </summary>
        [Fact]
        public void Records_HoldTheCurrentAndTheLastRunImage()
        {
            using (var tool = Cameras.OpenTool("BGR8-1"))
            {
                tool.Run();

                var current = tool.CreateCurrentRecord().SubRecords.Single();
                var lastRun = tool.CreateLastRunRecord().SubRecords.Single();
                Assert.Equal("InputImage", current.RecordKey);
                Assert.Equal("OutputImage", lastRun.RecordKey);
                Cameras.AssertColourScene((ICogImage)current.Content);
                Assert.Same(tool.OutputImage, lastRun.Content);
            }
        }

        [Fact]
        public void SaveAndLoad_KeepTheSerialAndTheLoadedToolReopensTheCamera()
        {
            var stream = new MemoryStream();
            using (var tool = Cameras.OpenTool("MONO8-1"))
            {
                tool.Run();
                new BinaryFormatter().Serialize(stream, tool);
            }
            // The stream is rewound before Deserialize reads it, or it would read from the end.
            stream.Position = 0;

            // The loaded tool keeps the serial but no open camera. Its first Run opens MONO8-1 and
            // grabs, as in Run_OpensTheCameraOfItsSerialOrSaysWhyItCannot.
            using (var loaded = (GxAcqTool)new BinaryFormatter().Deserialize(stream))
            {
                Assert.Equal("MONO8-1", loaded.DeviceSn);
                Assert.False(loaded.DeviceIsOpened);

                loaded.Run();

                Assert.Equal(CogToolResultConstants.Accept, loaded.RunStatus.Result);
                Cameras.AssertGreyScene(loaded.OutputImage);
            }
        }

        [Fact]
        public void Clone_KeepsCopyTwiceTheImagesAndTheSerialButNotTheCamera()
        {
            using (var tool = Cameras.OpenTool("MONO8-1"))
            {
                tool.Run();
                tool.CopyTwice = true;

                // The clone keeps CopyTwice and the serial, and gets its own copy of OutputImage,
                // which its current record also holds. It does not get the open camera.
                using (var clone = (GxAcqTool)((System.ICloneable)tool).Clone())
                {
                    Assert.True(clone.CopyTwice);
                    Assert.False(clone.DeviceIsOpened);
                    Assert.NotSame(tool.OutputImage, clone.OutputImage);
                    Assert.Same(clone.CreateCurrentRecord().SubRecords[0].Content, clone.OutputImage);
                    Cameras.AssertGreyScene(clone.OutputImage);

                    // The original must close first, because a camera that is already open refuses
                    // a second opener, as the -8 case shows.
                    tool.CloseDevice();
                    clone.Run();
                    Assert.Equal(CogToolResultConstants.Accept, clone.RunStatus.Result);
                    Assert.True(clone.DeviceIsOpened);
                }
            }
        }
    }
}
