using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using OCR_Dev;
using Xunit;

// OCR keeps its state in static fields, and the forms share one display.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class OcrTests
    {
        static string Number(string patterns, string line)
        {
            OCR.REGULAR_NUMBER = patterns;
            // Regular is emptied before each call, so no entry from an earlier test stays in it.
            OCR.Regular.Clear();
            return OCR.Get_Number(line);
        }

        [Fact]
        public void Get_Number_FindsTheNumberInsideALine()
        {
            Assert.Equal("555-1234", Number("NNN-NNNN", "Call 555-1234 today"));
        }

        [Fact]
        public void Get_Number_LongestPatternWins_CTakesAnyCharacter_NoMatchIsEmpty()
        {
            // Patterns are split on CRLF, and the longer match wins even though NNN also fits.
            Assert.Equal("555-1234", Number("NNN\r\nNNN-NNNN", "Tel 555-1234"));
            Assert.Equal("555-1234", Number("NNNCNNNN", "Tel 555/1234"));
            // 55-1234 is a digit short and 5551234 has no hyphen, so no pattern fits.
            Assert.Equal("", Number("NNN-NNNN", "Tel 55-1234 or 5551234"));
        }

        [Fact]
        public void TextToNumber_KeepsOnlyTheDigits()
        {
            Assert.Equal("123", OCR.TextToNumber("A1-23"));
        }

        [Fact]
        public void Get_Quadrangle_CentresTheBoxOnThePointer_TRN_PointSeesAMove()
        {
            Cursor.Position = new Point(600, 300);
            OCR.POS_Quadrangl box = OCR.Get_Quadrangle();
            // The 500 by 80 box is centred on 600,300, giving 600 - 250 = 350 and 300 - 40 = 260.
            Assert.Equal(new[] { 350, 260, 500, 80 }, new[] { box.Pos_X, box.Pos_Y, box.wid, box.hei });

            Cursor.Position = new Point(610, 300);
            Assert.True(OCR.TRN_Point());
            Assert.False(OCR.TRN_Point());
        }

        [Fact]
        public void Get_text_ReadsTEMPbmp_NearestWordFirst()
        {
            using (Bitmap bitmap = new Bitmap(500, 80))
            {
                using (Graphics graphics = Graphics.FromImage(bitmap))
                using (Font font = new Font(FontFamily.GenericSansSerif, 16))
                {
                    graphics.Clear(Color.White);
                    graphics.DrawString("9038", font, Brushes.Black, 6, 2);
                    // 4721 sits nearest the box centre at 250,40, so it comes first.
                    graphics.DrawString("4721", font, Brushes.Black, 225, 36);
                }
                bitmap.Save("TEMP.bmp", ImageFormat.Bmp);
            }
            ArrayList words = null;
            string text = OCR.Get_text(ref words);

            Assert.Contains("9038", text);
            Assert.Contains("4721", text);
            Assert.Equal("4721", ((OCR.Mouse_Word)words[0]).Text);
        }

        [Fact]
        public void Get_text_GivesEmptyWhenTheImageCannotBeRead_AndReleasesIt()
        {
            System.IO.File.WriteAllText("TEMP.bmp", "no image");
            ArrayList words = null;
            Assert.Equal("", OCR.Get_text(ref words));
            // This write fails while TEMP.bmp is still held open, so it shows that the file was
            // released.
            System.IO.File.WriteAllText("TEMP.bmp", "the next capture");
        }
    }
}
