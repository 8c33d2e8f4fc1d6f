using System;
using System.Drawing;
using System.Windows.Forms;
using Zennotia.ManagedCv;
using Zennotia.ManagedCv.WinForm;

namespace ImageViewerExample
{
	static class Program
	{
		/// <summary>
		/// Opens the image file named on the command line and shows it in an ImageViewer.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			if (args.Length == 0)
			{
				Console.WriteLine("Usage: ImageViewerExample IMAGE");
				return;
			}
			CvException.TurnRaiseException(true);
			using (ManagedImage image = ManagedCvInvoke.LoadImageW(args[0]))
			{
				ImageViewer viewer = new ImageViewer();
				viewer.Dock = DockStyle.Fill;
				viewer.SizeMode = PictureBoxSizeMode.Zoom;
				viewer.Image = image;

				Form form = new Form();
				form.Text = args[0];
				form.ClientSize = new Size(image.Width, image.Height);
				form.Controls.Add(viewer);
				Application.Run(form);
			}
		}
	}
}
