using System;
using OCR_Dev;
using Xunit;

namespace Tests
{
    public class MainFormTests
    {
        [Fact]
        public void Tick_ShowsTheLineUnderThePointer_ItsNumberAndDigits()
        {
            using (MainForm window = new MainForm())
            {
                window.Show();
                window.Patterns.Text = "NNN-NNNN\r\n";
                window.TextRead.Text = "hello world\r\nCall 555-1234 today";
                AutomationTests.Pump(300);
                // Twice the font height points at the second line.
                AutomationTests.PointAt(window.TextRead, 20, window.TextRead.Font.Height * 2);
                OCR.M_PointX = -1;
                OCR.TimeState = true;

                window.Tick(null, EventArgs.Empty);

                Assert.Equal("Call 555-1234 today", window.TextRead.Text);
                // The number box shows the match, then its digits alone after a space.
                Assert.Equal("555-1234 5551234", window.NumberFound.Text);
                Assert.True(OCR.TimeState);
            }
        }
    }
}
