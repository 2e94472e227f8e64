/*
 * Lets a user drive one GxAcqTool from a WinForms control: pick and open a camera, set exposure,
 * gain, trigger and name, toggle CopyTwice, start or stop live acquisition and watch the newest
 * image. Buttons call the tool directly and pass its integer result to __ShowResult, which writes
 * the status line and then recomputes which buttons and inputs are enabled. Values flow from the
 * tool into the controls in __FillParameters, and back into the tool through each control's change
 * handler. m_bIsFilling keeps the two directions apart. The Subject setter has to run before the
 * controls are used; it subscribes to the tool's Changed event, and __OnSubjectChanged moves that
 * event onto the UI thread to redraw the picture.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Cognex.VisionPro;

namespace GxAcqTool
{
    /// <summary>
    /// The edit control that the host shows for a GxAcqTool: camera list, open and close,
    /// parameters, copy-twice, live acquisition and the latest image.
    /// </summary>
    public class GxAcqToolEditV2 : UserControl
    {
        /// <summary>
        /// Null until the host sets Subject. __UpdateButtons keeps the five buttons and the six
        /// parameter inputs disabled while it is null, because their handlers dereference it.
        /// </summary>
        GxAcqTool m_objSubject = null;
        /// <summary>
        /// True while code copies tool values into the controls. Every change handler that writes a
        /// control value back into the tool checks it, so filling does not echo each value straight
        /// back.
        /// </summary>
        bool m_bIsFilling = false;

        ListBox m_lstDevices = new ListBox();
        Button m_btnRefresh = new Button();
        Button m_btnOpen = new Button();
        Button m_btnClose = new Button();
        Button m_btnStart = new Button();
        Button m_btnStop = new Button();
        Label m_lblStatus = new Label();
        NumericUpDown m_numExposureTime = new NumericUpDown();
        Label m_lblExposureUnit = new Label();
        NumericUpDown m_numGain = new NumericUpDown();
        Label m_lblGainUnit = new Label();
        ComboBox m_cmbTriggerMode = new ComboBox();
        ComboBox m_cmbTriggerSource = new ComboBox();
        ComboBox m_cmbTriggerActivation = new ComboBox();
        TextBox m_txtDeviceName = new TextBox();
        CheckBox m_chkCopyTwice = new CheckBox();
        PictureBox m_picImage = new PictureBox();

        public GxAcqToolEditV2()
        {
            // Fixed pixel layout: list and buttons in the left column, parameter rows from y 180
            // to 330, CopyTwice at 360, status line across the bottom at 390, picture on the right
            // from x 348.
            Size = new Size(760, 420);
            m_lstDevices.Name = "Devices";
            m_lstDevices.SetBounds(8, 8, 330, 100);
            // Selecting a camera only re-evaluates the buttons; Open needs both a selection and a
            // closed device.
            m_lstDevices.SelectedIndexChanged += (s, e) => __UpdateButtons();
            Controls.Add(m_lstDevices);
            __AddButton(m_btnRefresh, "Refresh", 8, 114, (s, e) => __RefreshDevices());
            __AddButton(m_btnOpen, "Open", 90, 114, (s, e) => __OpenDevice());
            // Close, Start and Stop pass an empty message, so the status shows "OK" for a 0
            // result, or the error code with the library text.
            __AddButton(m_btnClose, "Close", 172, 114, (s, e) => __ShowResult(m_objSubject.CloseDevice(), ""));
            __AddButton(m_btnStart, "Start", 8, 144, (s, e) => __ShowResult(m_objSubject.StartAcquisition(), ""));
            __AddButton(m_btnStop, "Stop", 90, 144, (s, e) => __ShowResult(m_objSubject.StopAcquisition(), ""));
            m_lblStatus.Name = "Status";
            m_lblStatus.SetBounds(8, 390, 740, 22);
            Controls.Add(m_lblStatus);

            __AddParameter("ExposureTime", m_numExposureTime, 180);
            m_lblExposureUnit.SetBounds(250, 180, 80, 22);
            Controls.Add(m_lblExposureUnit);
            // ValueChanged also fires when __FillFloat changes the range or value, which is why
            // the m_bIsFilling test is needed here.
            m_numExposureTime.ValueChanged += (s, e) => { if (!m_bIsFilling) m_objSubject.ExposureTime = (double)m_numExposureTime.Value; };
            __AddParameter("Gain", m_numGain, 210);
            m_lblGainUnit.SetBounds(250, 210, 80, 22);
            Controls.Add(m_lblGainUnit);
            m_numGain.ValueChanged += (s, e) => { if (!m_bIsFilling) m_objSubject.Gain = (double)m_numGain.Value; };
            __AddParameter("TriggerMode", m_cmbTriggerMode, 240);
            // The cast expects the items that __FillEnum copies from the tool's enum list to be
            // strings.
            m_cmbTriggerMode.SelectedIndexChanged += (s, e) => { if (!m_bIsFilling) m_objSubject.TriggerMode = (string)m_cmbTriggerMode.SelectedItem; };
            __AddParameter("TriggerSource", m_cmbTriggerSource, 270);
            m_cmbTriggerSource.SelectedIndexChanged += (s, e) => { if (!m_bIsFilling) m_objSubject.TriggerSource = (string)m_cmbTriggerSource.SelectedItem; };
            __AddParameter("TriggerActivation", m_cmbTriggerActivation, 300);
            m_cmbTriggerActivation.SelectedIndexChanged += (s, e) => { if (!m_bIsFilling) m_objSubject.TriggerActivation = (string)m_cmbTriggerActivation.SelectedItem; };
            __AddParameter("DeviceName", m_txtDeviceName, 330);
            // Written on Validated, that is once the box loses focus after an edit, not on every
            // keystroke.
            m_txtDeviceName.Validated += (s, e) => { if (!m_bIsFilling) m_objSubject.DeviceName = m_txtDeviceName.Text; };

            m_chkCopyTwice.Name = "CopyTwice";
            m_chkCopyTwice.Text = "CopyTwice";
            m_chkCopyTwice.SetBounds(8, 360, 200, 22);
            // Unlike the parameter inputs, this checkbox is never disabled by __UpdateButtons.
            m_chkCopyTwice.CheckedChanged += (s, e) => { if (!m_bIsFilling) m_objSubject.CopyTwice = m_chkCopyTwice.Checked; };
            Controls.Add(m_chkCopyTwice);

            m_picImage.SetBounds(348, 8, 400, 376);
            m_picImage.BorderStyle = BorderStyle.FixedSingle;
            // Zoom scales the camera image to fit the 400x376 box and keeps its aspect ratio.
            m_picImage.SizeMode = PictureBoxSizeMode.Zoom;
            Controls.Add(m_picImage);
            // With no subject yet, this disables every button and parameter input.
            __UpdateButtons();
        }

        public GxAcqTool Subject
        {
            get
            {
                return m_objSubject;
            }
            set
            {
                // Detach from the previous tool so that it stops updating this control once it is
                // replaced.
                if (m_objSubject != null)
                {
                    m_objSubject.Changed -= __OnSubjectChanged;
                }
                m_objSubject = value;
                if (m_objSubject != null)
                {
                    m_objSubject.Changed += __OnSubjectChanged;
                    // Guarded so the checkbox handler does not write the same value straight back
                    // into the tool.
                    m_bIsFilling = true;
                    m_chkCopyTwice.Checked = m_objSubject.CopyTwice;
                    m_bIsFilling = false;
                    // EnumDevice replaces the tool's device list, and the status line shows its
                    // result.
                    __RefreshDevices();
                    // Returns at once unless the new tool already has an open camera.
                    __FillParameters();
                }
                __UpdateButtons();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The tool holds this control through its Changed event. Detaching keeps the tool from
            // calling into a disposed control.
            if (disposing && m_objSubject != null)
            {
                m_objSubject.Changed -= __OnSubjectChanged;
            }
            base.Dispose(disposing);
        }

        private void __AddButton(Button objButton, string strText, int x, int y, EventHandler objClick)
        {
            // The caption doubles as the control name. Buttons are 76x26 and placed 82 px apart by
            // the constructor.
            objButton.Name = strText;
            objButton.Text = strText;
            objButton.SetBounds(x, y, 76, 26);
            objButton.Click += objClick;
            Controls.Add(objButton);
        }

        private void __AddParameter(string strName, Control objInput, int y)
        {
            var objLabel = new Label();
            objLabel.Text = strName;
            // Label at x 8, input at x 120 with width 124, which leaves x 250 free for the unit
            // labels.
            objLabel.SetBounds(8, y + 3, 110, 22);
            Controls.Add(objLabel);
            objInput.Name = strName;
            objInput.SetBounds(120, y, 124, 22);
            // DropDownList allows only listed values, so SelectedItem is always one of the tool's
            // enum entries.
            if (objInput is ComboBox)
            {
                ((ComboBox)objInput).DropDownStyle = ComboBoxStyle.DropDownList;
            }
            Controls.Add(objInput);
        }

        private void __RefreshDevices()
        {
            // Clearing also drops the selection, so Open stays disabled until the user picks a
            // camera again.
            m_lstDevices.Items.Clear();
            int i32Ret = m_objSubject.EnumDevice();
            foreach (var stDeviceInfo in m_objSubject.DeviceList)
            {
                // List position matches the position in DeviceList, which __OpenDevice relies on.
                // An entry reads like "Mono8Model  SN:MONO8-1  ID:Mono8User". The list is filled
                // even when EnumDevice returned an error.
                m_lstDevices.Items.Add(stDeviceInfo.szModelName + "  SN:" + stDeviceInfo.szSN + "  ID:" + stDeviceInfo.szUserID);
            }
            __ShowResult(i32Ret, "");
        }

        private void __OpenDevice()
        {
            if (m_lstDevices.SelectedIndex < 0)
            {
                return;
            }
            // Indexes DeviceList by the list box position, which matches only while the list box
            // holds the entries __RefreshDevices added.
            var stDeviceInfo = m_objSubject.DeviceList[m_lstDevices.SelectedIndex];
            string strMessage = "";
            // OpenDevice may fill strMessage, and __ShowResult prefers that message over the
            // return code.
            __ShowResult(m_objSubject.OpenDevice(ref stDeviceInfo, ref strMessage), strMessage);
            // If opening failed, the device is not open and __FillParameters does nothing.
            __FillParameters();
        }

        /// <summary>
        /// Shows the message, or the error code with the camera library's text for it.
        /// </summary>
        private void __ShowResult(int i32Ret, string strMessage)
        {
            // A non-empty message wins even when the code is 0.
            if (strMessage.Length > 0)
            {
                m_lblStatus.Text = strMessage;
            }
            else if (i32Ret != 0)
            {
                // For example, -8 shows as "ErrorCode:-8 " followed by the tool's GetLastError
                // text.
                m_lblStatus.Text = "ErrorCode:" + i32Ret.ToString("D") + " " + m_objSubject.GetLastError();
            }
            else
            {
                m_lblStatus.Text = "OK";
            }
            // Any call may have opened, closed, started or stopped the device, so the enabled
            // states are recomputed after each one.
            __UpdateButtons();
        }

        private void __UpdateButtons()
        {
            bool bIsOpen = m_objSubject != null && m_objSubject.DeviceIsOpened;
            bool bIsSnap = m_objSubject != null && m_objSubject.DeviceIsSnap;
            m_btnRefresh.Enabled = m_objSubject != null;
            m_btnOpen.Enabled = m_objSubject != null && !bIsOpen && m_lstDevices.SelectedIndex >= 0;
            m_btnClose.Enabled = bIsOpen;
            // Start and Stop are mutually exclusive: Start while open and idle, Stop while open
            // and acquiring.
            m_btnStart.Enabled = bIsOpen && !bIsSnap;
            m_btnStop.Enabled = bIsOpen && bIsSnap;
            foreach (Control objInput in new Control[] { m_numExposureTime, m_numGain, m_cmbTriggerMode, m_cmbTriggerSource, m_cmbTriggerActivation, m_txtDeviceName })
            {
                // __FillFloat and __FillEnum set Tag to "NI" for features the camera does not
                // implement. Those inputs stay disabled even while the device is open.
                objInput.Enabled = bIsOpen && objInput.Tag == null;
            }
        }

        private void __FillParameters()
        {
            // While the device is closed, the controls keep whatever values they last showed.
            if (!m_objSubject.DeviceIsOpened)
            {
                return;
            }
            m_bIsFilling = true;
            __FillFloat(m_objSubject.GetFloatValue("ExposureTime"), m_numExposureTime, m_lblExposureUnit);
            __FillFloat(m_objSubject.GetFloatValue("Gain"), m_numGain, m_lblGainUnit);
            __FillEnum(m_objSubject.GetEnumValue("TriggerMode"), m_cmbTriggerMode);
            __FillEnum(m_objSubject.GetEnumValue("TriggerSource"), m_cmbTriggerSource);
            __FillEnum(m_objSubject.GetEnumValue("TriggerActivation"), m_cmbTriggerActivation);
            // The name comes from the tool's DeviceName property, not from a feature query like
            // the other rows.
            m_txtDeviceName.Text = m_objSubject.DeviceName;
            m_bIsFilling = false;
            __UpdateButtons();
        }

        /// <summary>
        /// A control whose feature is not implemented keeps a Tag and stays disabled.
        /// </summary>
        private void __FillFloat(GxAcqTool.FloatFeatureInfo objInfo, NumericUpDown objInput, Label objUnit)
        {
            // A non-null Tag is what __UpdateButtons reads to keep this input disabled.
            objInput.Tag = objInfo.m_bIsImplemented ? null : "NI";
            objInput.DecimalPlaces = 2;
            // Changing Minimum or Maximum can clamp the current Value and raise ValueChanged,
            // which the caller's m_bIsFilling suppresses.
            objInput.Minimum = (decimal)objInfo.m_dMin;
            objInput.Maximum = (decimal)objInfo.m_dMax;
            // Value must lie within the range or NumericUpDown throws, so the camera value is
            // clamped first. With min 0, max 100 and current 120, the control shows 100.
            objInput.Value = Math.Min(Math.Max((decimal)objInfo.m_dCurValue, objInput.Minimum), objInput.Maximum);
            objUnit.Text = objInfo.m_strUnit;
        }

        private void __FillEnum(GxAcqTool.EnumFeatureInfo objInfo, ComboBox objInput)
        {
            objInput.Tag = objInfo.m_bIsImplemented ? null : "NI";
            objInput.Items.Clear();
            // The list is replaced wholesale; a feature whose list is empty leaves an empty combo
            // box.
            objInput.Items.AddRange(objInfo.m_lstEnumList.ToArray());
            // An index outside the list leaves nothing selected, because Clear has already removed
            // the old selection.
            if (objInfo.m_i32CurIndex >= 0 && objInfo.m_i32CurIndex < objInput.Items.Count)
            {
                objInput.SelectedIndex = objInfo.m_i32CurIndex;
            }
        }

        /// <summary>
        /// The tool raises Changed on its grab thread during live acquisition, so the image is
        /// shown on the control's own thread.
        /// </summary>
        private void __OnSubjectChanged(object sender, CogChangedEventArgs e)
        {
            if (InvokeRequired)
            {
                // BeginInvoke throws without a window handle, so an event that arrives before the
                // handle exists or after it is destroyed is dropped.
                if (IsHandleCreated)
                {
                    // Posts asynchronously, so the grab thread does not wait for the UI. The call
                    // re-enters this method on the UI thread, where InvokeRequired is false.
                    BeginInvoke(new CogChangedEventHandler(__OnSubjectChanged), sender, e);
                }
                return;
            }
            ICogRecord objRecord = null;
            // When both flags are set, the last-run image wins over the current input image.
            if ((e.StateFlags & GxAcqTool.SfOutputImage) != 0)
            {
                objRecord = m_objSubject.CreateLastRunRecord();
            }
            else if ((e.StateFlags & GxAcqTool.SfInputImage) != 0)
            {
                objRecord = m_objSubject.CreateCurrentRecord();
            }
            // Only the first sub-record is shown. Changes that carry no image, such as a run
            // status change, leave the picture as it was.
            if (objRecord != null && objRecord.SubRecords.Count > 0 && objRecord.SubRecords[0].Content is ICogImage)
            {
                // Every change produces a new Bitmap. The old one is disposed only after the
                // PictureBox has been given the new one, so it never paints a disposed image.
                Image objOld = m_picImage.Image;
                m_picImage.Image = ((ICogImage)objRecord.SubRecords[0].Content).ToBitmap();
                if (objOld != null)
                {
                    objOld.Dispose();
                }
            }
            m_bIsFilling = true;
            // Re-read on every change so that a CopyTwice changed on the tool by other code
            // appears here.
            m_chkCopyTwice.Checked = m_objSubject.CopyTwice;
            m_bIsFilling = false;
            __UpdateButtons();
        }
    }
}
