using System;
using System.Windows.Forms;
using JogStick;

namespace Example
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Form form = new Form();
            form.Text = "JogStick";
            CJogStick jogStick = new CJogStick();
            // Under Mono the default font's substitute needs 16 px for the label text to show.
            jogStick.LabelHeight = 16;
            jogStick.JogStickPosition += (sender, e) =>
            {
                Console.WriteLine(e.Position + " " + e.State);
                Console.Out.Flush();
            };
            form.Controls.Add(jogStick);
            Application.Run(form);
        }
    }
}
