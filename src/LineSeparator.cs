using System;
using System.Drawing;
using System.Windows.Forms;

namespace Coordinator
{
	/// <summary>
	/// A section header: the label text at the left, followed by an etched line that runs to the
	/// right edge, vertically centred.
	/// </summary>
	public class LineSeparator : System.Windows.Forms.Control
	{
		private string label = "";

		public LineSeparator()
		{
			// ResizeRedraw repaints the whole control when its size changes.
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer |
				ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
			this.BackColor = Color.Transparent;
		}

		public string Label
		{
			get { return label; }
			set
			{
				label = value;
				this.Invalidate();
			}
		}

		//This draws the label and the line after it.
		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			TextRenderer.DrawText(g, label, this.Font, new Point(0, 0), this.ForeColor);

			int left = TextRenderer.MeasureText(g, label, this.Font).Width;
			ControlPaint.DrawBorder3D(g, left, this.Height / 2 - 1, this.Width - left, 2, Border3DStyle.Etched, Border3DSide.Top);
		}
	}
}
