using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using OCR_Dev;
using Xunit;

namespace Tests
{
    public class AutomationTests : IDisposable
    {
        readonly Form form = new Form();
        readonly TextBox box = new TextBox();
        readonly Label label = new Label();

        public AutomationTests()
        {
            form.StartPosition = FormStartPosition.Manual;
            form.SetBounds(100, 100, 400, 200);
            box.Name = "box";
            box.Multiline = true;
            box.SetBounds(10, 10, 300, 100);
            box.Text = "first line\r\nsecond 42 line";
            label.SetBounds(10, 120, 300, 20);
            label.Text = "Label text";
            form.Controls.AddRange(new Control[] { box, label });
            form.Show();
            // Messages are pumped so the form is laid out and shown on screen before any test puts
            // the pointer on it.
            Pump(300);
        }

        public void Dispose()
        {
            form.Dispose();
        }

        internal static void Pump(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        // Moves the pointer to a point of the control and gives that point on the screen.
        internal static System.Windows.Point PointAt(Control control, int x, int y)
        {
            Cursor.Position = control.PointToScreen(new System.Drawing.Point(x, y));
            // The position is read back, since the system keeps the pointer on the screen and may
            // not place it where asked.
            return new System.Windows.Point(Cursor.Position.X, Cursor.Position.Y);
        }

        [Fact]
        public void MS_GetText_GivesTheSelection_ElseTheLine_ElseTheValue()
        {
            string state = "";
            box.Select(0, 5);
            Assert.Equal("first", OCR.MS_GetText(PointAt(box, 20, 5), ref state));
            Assert.Equal("S", state);

            box.Select(0, 0);
            // A y of twice the font height lands on the second line of the box.
            Assert.Equal("second 42 line", OCR.MS_GetText(PointAt(box, 20, box.Font.Height * 2), ref state));
            Assert.Equal("", state);

            Assert.Equal("Label text", OCR.MS_GetText(PointAt(label, 5, 5), ref state));
            // Beyond the form's 400 by 200 bounds, no control of the process lies under the point,
            // so nothing is read.
            Assert.Equal("", OCR.MS_GetText(PointAt(form, 600, 300), ref state));
        }

        [Fact]
        public void GetMsText_PrintsTheElementUnderThePointer()
        {
            PointAt(box, 20, 5);
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            Thread thread = new Thread(OCR.GetMsText);
            thread.IsBackground = true;
            // The reader runs apart from this thread, which keeps pumping messages, because
            // controls are read through Invoke on the form's thread.
            thread.Start();
            Pump(1300);
            thread.Abort();
            Console.SetOut(console);

            string printed = output.ToString();
            Assert.Contains("Name: box", printed);
            Assert.Contains("ControlType: ControlType.Edit", printed);
            Assert.Contains("Pattern: Text", printed);
            Assert.Contains("Pattern: Value", printed);
        }
    }
}
