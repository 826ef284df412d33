namespace OCR_Dev
{
    using System;
    using System.Threading;
    using System.Windows.Forms;

    static class Program
    {
        [STAThread]
        static void Main()
        {
            // GetMsText never returns: each second it prints the element under the pointer.
            Thread msText = new Thread(OCR.GetMsText);
            msText.IsBackground = true;
            msText.Start();

            Application.Run(new MainForm());
        }
    }
}
