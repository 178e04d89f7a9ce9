/*
 * Builds a window filled by one CircularProgressBar, applies up to three command-line arguments to
 * it, then runs the message loop until the window closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace memidor_de_teperatura
{
    static class Example
    {
        // Arguments, all optional, in this order: Progress, Thickness and ProgressColor, e.g. 75 12 Tomato.
        [STAThread]
        static void Main(string[] args)
        {
            var bar = new CircularProgressBar { Dock = DockStyle.Fill };
            // int.Parse throws on non-numeric text; the tests show the setters clamp out-of-range
            // numbers.
            if (args.Length > 0) bar.Progress = int.Parse(args[0]);
            if (args.Length > 1) bar.Thickness = int.Parse(args[1]);
            // Color.FromName gives a colour with all-zero ARGB for an unknown name instead of
            // throwing.
            if (args.Length > 2) bar.ProgressColor = Color.FromName(args[2]);

            var form = new Form { Text = "CircularProgressBar" };
            form.Controls.Add(bar);
            Application.Run(form);
        }
    }
}
