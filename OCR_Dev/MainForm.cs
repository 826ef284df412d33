namespace OCR_Dev
{
    using System;
    using System.Collections;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Windows.Forms;

    class MainForm : Form
    {
        internal TextBox Patterns = new TextBox();     //号码格式，一行一个
        internal TextBox TextRead = new TextBox();     //读到的文字
        internal TextBox NumberFound = new TextBox();  //找到的号码及其数字
        private Timer timer = new Timer();

        public MainForm()
        {
            Text = "OCR_Dev";
            ClientSize = new Size(520, 250);
            Patterns.Name = "Patterns";
            Patterns.Multiline = true;
            Patterns.SetBounds(10, 10, 500, 80);
            TextRead.Name = "TextRead";
            TextRead.Multiline = true;
            TextRead.SetBounds(10, 100, 500, 100);
            NumberFound.Name = "NumberFound";
            NumberFound.SetBounds(10, 210, 500, 20);
            Controls.AddRange(new Control[] { Patterns, TextRead, NumberFound });

            Patterns.TextChanged += delegate
            {
                // InitRegular splits on CRLF, and Mono's text box breaks lines with LF alone. An
                // empty pattern matches everywhere, so a trailing line break is left out;
                // Get_Number builds Regular again when it is empty.
                string patterns = string.Join("\r\n", Patterns.Lines);
                OCR.REGULAR_NUMBER = patterns.EndsWith("\r\n") ? patterns.Substring(0, patterns.Length - 2) : patterns;
                OCR.Regular.Clear();
            };
            timer.Interval = 1000;
            timer.Tick += Tick;
            timer.Start();
        }

        internal void Tick(object sender, EventArgs e)
        {
            if (!(OCR.TimeState && OCR.TRN_Point()))
                return;
            OCR.TimeState = false;

            string state = "";
            string text = OCR.MS_GetText(new System.Windows.Point(OCR.M_PointX, OCR.M_PointY), ref state);
            string number = OCR.Get_Number(text);
            if (text == "")
            {
                SaveCapture(OCR.Get_Quadrangle());
                ArrayList words = null;
                text = OCR.Get_text(ref words);
                // Words come nearest the pointer first.
                foreach (OCR.Mouse_Word word in words)
                {
                    number = OCR.Get_Number(word.Text);
                    if (number != "")
                        break;
                }
            }
            TextRead.Text = text;
            NumberFound.Text = number + " " + OCR.TextToNumber(number);
            OCR.TimeState = true;
        }

        // Saves the box as TEMP.bmp for Get_text. Only the part on the screen is copied, at its
        // own place, so that the pointer stays at the centre: under Mono a copy past the screen's
        // edge ends the process with an X error.
        static void SaveCapture(OCR.POS_Quadrangl box)
        {
            Rectangle whole = new Rectangle(box.Pos_X, box.Pos_Y, box.wid, box.hei);
            Rectangle part = Rectangle.Intersect(whole, SystemInformation.VirtualScreen);
            using (Bitmap bitmap = new Bitmap(box.wid, box.hei))
            {
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    graphics.CopyFromScreen(part.X, part.Y, part.X - whole.X, part.Y - whole.Y, part.Size);
                }
                bitmap.Save("TEMP.bmp", ImageFormat.Bmp);
            }
        }
    }
}
