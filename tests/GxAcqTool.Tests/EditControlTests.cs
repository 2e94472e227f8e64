/*
 * Drives the tool's editor the way the host does: it asks TypeDescriptor for the tool's Control
 * editor, binds it with Subject, shows it on a form, then checks that its list, Open button and
 * parameter controls act on the tool.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Xunit;

namespace GxAcqTool.Tests
{
    /// <summary>The edit control, got and driven the way the host does, under a display.</summary>
    public class EditControlTests
    {
        static T Find<T>(Control parent, string name) where T : Control
        {
            // Controls.Find searches nested children as well; indexing [0] throws
            // IndexOutOfRangeException when no control has that name, so a renamed control fails
            // the test here.
            return (T)parent.Controls.Find(name, true)[0];
        }

        [Fact]
        public void EditControl_ListsTheCameras_OpensOne_AndWritesParametersThroughTheTool()
        {
            // Checked first so a missing camera file fails at this point rather than as an empty
            // device list further down.
            Assert.NotNull(Cameras.File);
            using (var tool = new GxAcqTool())
            using (var form = new Form())
            {
                // GetEditor returns the editor declared for the tool; if none is declared the cast
                // gives null and the next line throws.
                var editor = (GxAcqToolEditV2)TypeDescriptor.GetEditor(tool, typeof(Control));
                editor.Subject = tool;
                form.Controls.Add(editor);
                // Showing the form creates the window handles, as when the host displays the
                // editor.
                form.Show();

                var devices = Find<ListBox>(editor, "Devices");
                // Five matches the five cameras that EnumDevice_ListsTheCamerasOfTheFile expects
                // from the camera file, with MONO8-1 first.
                Assert.Equal(5, devices.Items.Count);
                devices.SelectedIndex = 0;
                Find<Button>(editor, "Open").PerformClick();
                Assert.True(tool.DeviceIsOpened);
                Assert.Equal("MONO8-1", tool.DeviceSn);
                // After a successful open the editor disables Open, so the button state follows
                // the tool's opened state.
                Assert.False(Find<Button>(editor, "Open").Enabled);

                // Setting Value raises ValueChanged, and the next assert shows that the editor has
                // already written the value to the tool by then.
                Find<NumericUpDown>(editor, "ExposureTime").Value = 2500;
                Assert.Equal(2500, tool.ExposureTime);
                var triggerMode = Find<ComboBox>(editor, "TriggerMode");
                triggerMode.SelectedItem = "On";
                Assert.Equal("On", tool.TriggerMode);
                // Switching back to Off checks the reverse direction and leaves the camera out of
                // trigger mode.
                triggerMode.SelectedItem = "Off";
                Assert.Equal("Off", tool.TriggerMode);
            }
        }
    }
}
