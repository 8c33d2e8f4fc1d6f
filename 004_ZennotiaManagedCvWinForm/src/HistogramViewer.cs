/*
 * A WinForms control that keeps a ManagedHistogram reference and asks for a repaint whenever a new
 * one is assigned, while its painting is left to the base Control. Construction and disposal
 * follow one pattern: a components container is created during construction and released before
 * the base control on dispose.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Zennotia.ManagedCv.WinForm
{
	public class HistogramViewer : System.Windows.Forms.Control
	{
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Starts null and is only replaced through the write-only Histogram property.
		/// </summary>
		private ManagedHistogram m_refHistogram;

		public ManagedHistogram Histogram
		{
			set
			{
				m_refHistogram = value;
				// Invalidate only queues a repaint, so the new value shows on the next paint
				// message.
				this.Invalidate();
			}
		}

		public HistogramViewer()
		{
			bool initialized = false;
			try
			{
				this.m_refHistogram = null;
				this.InitializeComponent();
				initialized = true;
			}
			finally
			{
				// The flag stays false only if InitializeComponent threw, so the half-built
				// control is disposed before the exception leaves the constructor.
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
					// The finally makes the base dispose run even if releasing the components
					// throws.
					this.DisposeComponents();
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

		protected override void OnPaint(System.Windows.Forms.PaintEventArgs pe)
		{
			base.OnPaint(pe);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
	}
}
