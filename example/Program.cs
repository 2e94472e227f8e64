/*
 * Hosts a GxAcqTool in a plain form: it asks TypeDescriptor for the tool's Control editor, hands
 * it the tool and adds a Run button that shows the tool's run status.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Cognex.VisionPro;

namespace GxAcqToolExample
{
    /// <summary>
    /// Does the host's part and no more: creates a GxAcqTool, shows the edit control that the
    /// tool's [Editor] attribute names, and runs the tool.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            using (var tool = new GxAcqTool.GxAcqTool())
            {
                // GetEditor returns the control type named by the tool's [Editor] attribute for
                // base type Control.
                var editor = (Control)TypeDescriptor.GetEditor(tool, typeof(Control));
                // Set through reflection, so this code needs no compile-time reference to the
                // editor class.
                editor.GetType().GetProperty("Subject").SetValue(editor, tool);
                editor.Dock = DockStyle.Fill;

                // The 36 extra pixels hold the bottom panel.
                var form = new Form { Text = "GxAcqTool", ClientSize = new System.Drawing.Size(editor.Width, editor.Height + 36) };
                var result = new Label { Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleLeft };
                var run = new Button { Text = "Run", Dock = DockStyle.Left };
                run.Click += (s, e) =>
                {
                    tool.Run();
                    result.Text = "  " + tool.RunStatus.Result + ": " + tool.RunStatus.Message;
                };
                var bottom = new Panel { Dock = DockStyle.Bottom, Height = 36 };
                bottom.Controls.Add(result);
                // WinForms docks the last-added control first. Adding Run after the label lets Run
                // take the left edge before the label fills the rest; the same goes for the bottom
                // panel and the editor.
                bottom.Controls.Add(run);
                form.Controls.Add(editor);
                form.Controls.Add(bottom);
                // Stops live acquisition while the form closes, before the using block disposes
                // the tool.
                form.FormClosing += (s, e) => tool.StopAcquisition();
                Application.Run(form);
            }
        }
    }
}
