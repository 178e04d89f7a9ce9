/*
 * Draws a ring-shaped percentage gauge as a Windows Forms control: a full background circle, a
 * clockwise arc from the top for the progress share, and the percentage centered as text. Each
 * setter stores its value and calls Invalidate, so the next OnPaint redraws with the current
 * settings.
 */
using System;
using System.Drawing;
using System.Management;
using System.Windows.Forms;
using LibreHardwareMonitor.Hardware;

namespace memidor_de_teperatura
{
    public class CircularProgressBar : Control
    {

        private int progress;
        private Color progressColor = Color.DodgerBlue;
        private Color backgroundColor = Color.LightGray;
        private int thickness = 10;

        public CircularProgressBar()
        {
            // Double buffering avoids flicker when Progress changes often.
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public int Progress
        {
            get { return progress; }
            set
            {
                // Clamped to 0–100, so 130 stores 100 and -5 stores 0, which keeps the sweep
                // within one turn.
                progress = Math.Min(100, Math.Max(0, value));
                Invalidate();
            }
        }

        public Color ProgressColor
        {
            get { return progressColor; }
            set
            {
                progressColor = value;
                Invalidate();
            }
        }

        public Color BackgroundColor
        {
            get { return backgroundColor; }
            set
            {
                backgroundColor = value;
                Invalidate();
            }
        }
        public int Thickness
        {
            get { return thickness; }
            set
            {
                // Kept at least 1 so the pen width stays positive.
                thickness = Math.Max(1, value);
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            //Calcular tamaño del dibujo
            int limite = Math.Min(Width, Height) - thickness;
            // The pen stroke straddles the path, so the side is the shorter dimension minus the
            // thickness. For 200×150 with thickness 10, the 140-pixel square sits at (30,5), and
            // the stroke's outer edge reaches y=0.
            var centrado_x = (Width - limite) / 2;
            var centrado_y = (Height - limite) / 2;

            Rectangle rect = new Rectangle(centrado_x, centrado_y, limite, limite);
            using (Pen pen = new Pen(BackgroundColor, thickness))
            {
                e.Graphics.DrawArc(pen, rect, 0, 360); // Background circle
            }

            // Dibujar el arco de progreso
            using (Pen pen = new Pen(progressColor, thickness))
            {
                // 25% gives 90 degrees. Starting at -90 puts the start at the top, and positive
                // angles run clockwise.
                float sweepAngle = 360f * progress / 100f;
                e.Graphics.DrawArc(pen, rect, -90, sweepAngle); // Progress arc
            }

            // Dibujar el texto
            string texto_para_printear = $"{progress}%";


            // Font size scales with the larger side, for example 20 for a control 200 pixels wide.
            using (Font fuente_porcentaje = new Font(Font.FontFamily, Math.Max(Width, Height) / 10f, FontStyle.Bold))
            {
                using (Brush textBrush = new SolidBrush(ForeColor))
                {
                    // Measuring first lets the text be centered on both axes.
                    SizeF textSize = e.Graphics.MeasureString(texto_para_printear, fuente_porcentaje);
                    e.Graphics.DrawString(texto_para_printear, fuente_porcentaje, textBrush,
                        (Width - textSize.Width) / 2, (Height - textSize.Height) / 2);
                }
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Invalidate(); // Redraw when resized
        }
    }
}
