/*
 * A double-buffered control that shows a ManagedArr as a bitmap. Setting Image or Palette runs the
 * stored source, the cached bitmap and the palette through ManagedImageConverter.Convert and keeps
 * the returned bitmap. OnPaint then maps that bitmap into the client area according to SizeMode,
 * which takes the PictureBoxSizeMode values. In AutoSize mode AdjustSize also resizes the control
 * to the bitmap. The source, palette and bitmap fields are the state these members share.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace Zennotia.ManagedCv.WinForm
{
	public class ImageViewer : System.Windows.Forms.Control
	{
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.PictureBoxSizeMode m_emPictureBoxSizeMode;

		private Color[] m_refPalette;

		/// <summary>
		/// This control owns the converted bitmap and disposes it; each conversion receives it as
		/// the cache argument.
		/// </summary>
		private Bitmap m_refImage;

		/// <summary>
		/// Kept so that a later palette change can convert the same source again.
		/// </summary>
		private ManagedArr m_refSource;

		public System.Windows.Forms.PictureBoxSizeMode SizeMode
		{
			get
			{
				return m_emPictureBoxSizeMode;
			}
			set
			{
				// Assigning the current mode again does nothing, which avoids a needless resize
				// and repaint.
				if (m_emPictureBoxSizeMode != value)
				{
					m_emPictureBoxSizeMode = value;
					AdjustSize();
					Invalidate();
				}
			}
		}

		public ManagedArr Image
		{
			set
			{
				m_refSource = value;
				m_refImage = ManagedImageConverter.Convert(m_refSource, m_refImage, m_refPalette);
				AdjustSize();
				Invalidate();
			}
		}

		public Color[] Palette
		{
			get
			{
				return m_refPalette;
			}
			set
			{
				m_refPalette = value;
				// Only the colours change, so unlike the Image setter this does not call
				// AdjustSize.
				m_refImage = ManagedImageConverter.Convert(m_refSource, m_refImage, m_refPalette);
				Invalidate();
			}
		}

		private static RectangleF RectangleToRectangleF(Rectangle rect)
		{
			return new RectangleF(rect.X, rect.Y, rect.Width, rect.Height);
		}

		private static Rectangle RectangleFToRectangle(RectangleF rect)
		{
			// The casts truncate toward zero, so a width of 10.7 becomes 10.
			return new Rectangle((int)rect.X, (int)rect.Y, (int)rect.Width, (int)rect.Height);
		}

		public ImageViewer()
		{
			bool initialized = false;
			try
			{
				m_refPalette = null;
				m_refImage = null;
				m_emPictureBoxSizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
				// OnPaint draws the whole control itself, buffered to avoid flicker between the
				// fill and the image. ResizeRedraw repaints after every resize because the
				// stretch, centre and zoom layouts depend on the client size.
				this.SetStyle(ControlStyles.UserPaint, true);
				this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
				this.SetStyle(ControlStyles.DoubleBuffer, true);
				this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
				this.SetStyle(ControlStyles.ResizeRedraw, true);
				this.InitializeComponent();
				initialized = true;
			}
			finally
			{
				if (!initialized)
				{
					base.Dispose(true);
				}
			}
		}

		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					this.DisposeComponents();
					if (m_refImage != null)
					{
						m_refImage.Dispose();
					}
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}

		private void DisposeComponents()
		{
			if (this.components != null)
			{
				this.components.Dispose();
			}
		}

		protected override void OnPaint(PaintEventArgs pe)
		{
			Rectangle clientRectangle = ClientRectangle;
			// The background is filled first so any part not covered by the image shows BackColor.
			using (SolidBrush brush = new SolidBrush(BackColor))
				pe.Graphics.FillRectangle(brush, clientRectangle);
			// A zero-width or zero-height bitmap is skipped, which also keeps the zoom scale from
			// dividing by zero.
			if (m_refImage != null && m_refImage.Width != 0 && m_refImage.Height != 0)
			{
				RectangleF source = RectangleF.Empty;
				RectangleF destination = RectangleF.Empty;
				RectangleF client = RectangleToRectangleF(ClientRectangle);
				PointF center = new PointF((float)(ClientRectangle.Width / 2.0 + ClientRectangle.X), (float)(ClientRectangle.Height / 2.0 + ClientRectangle.Y));
				switch (SizeMode)
				{
				case System.Windows.Forms.PictureBoxSizeMode.Normal:
					source = new RectangleF(0f, 0f, m_refImage.Width, m_refImage.Height);
					// Drawn unscaled from the top-left and cropped to the client, so an 800x600
					// image in a 400x300 client shows only its top-left 400x300.
					source = RectangleF.Intersect(source, client);
					destination = source;
					break;
				case System.Windows.Forms.PictureBoxSizeMode.StretchImage:
				case System.Windows.Forms.PictureBoxSizeMode.AutoSize:
					source = new RectangleF(0f, 0f, m_refImage.Width, m_refImage.Height);
					destination = client;
					break;
				case System.Windows.Forms.PictureBoxSizeMode.CenterImage:
					// The image rectangle centred in the client area is clipped to it for the
					// destination; the source is the same part measured from the image's own origin.
					source = new RectangleF((float)(center.X - m_refImage.Width / 2.0), (float)(center.Y - m_refImage.Height / 2.0), m_refImage.Width, m_refImage.Height);
					destination = RectangleF.Intersect(source, client);
					// For a 200x50 image in a 100x100 client at the origin, the centred rectangle
					// is (-50,25,200,50). The destination becomes (0,25,100,50) and the source
					// becomes (50,0,100,50).
					source = new RectangleF(destination.X - source.X, destination.Y - source.Y, destination.Width, destination.Height);
					break;
				case System.Windows.Forms.PictureBoxSizeMode.Zoom:
					source = new RectangleF(0f, 0f, m_refImage.Width, m_refImage.Height);
					float scaleX = ClientRectangle.Width / source.Width;
					float scaleY = ClientRectangle.Height / source.Height;
					// Taking the smaller scale keeps the whole image visible with its aspect
					// ratio. A 200x100 image in a 100x100 client gets scale 0.5, giving 100x50
					// centred at Y 25.
					float scale = Math.Min(scaleX, scaleY);
					destination.Width = source.Width * scale;
					destination.Height = source.Height * scale;
					destination.X = (float)((ClientSize.Width - destination.Width) / 2.0 + ClientRectangle.X);
					destination.Y = (float)((ClientSize.Height - destination.Height) / 2.0 + ClientRectangle.Y);
					break;
				}
				// GraphicsUnit.Pixel makes the source rectangle count bitmap pixels.
				pe.Graphics.DrawImage(m_refImage, destination, source, GraphicsUnit.Pixel);
			}
		}

		protected void AdjustSize()
		{
			// Only AutoSize resizes the control; every other mode leaves its size alone.
			if (m_emPictureBoxSizeMode == System.Windows.Forms.PictureBoxSizeMode.AutoSize)
			{
				Size size;
				if (m_refImage == null)
				{
					// With no bitmap the client area shrinks to zero size.
					size = Size.Empty;
				}
				else
				{
					size = new Size(m_refImage.Width, m_refImage.Height);
				}
				base.ClientSize = size;
			}
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
	}
}
