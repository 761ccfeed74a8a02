/*
 * Borderless, topmost box with a marquee bar, no control box and no taskbar entry, so the user
 * cannot close it; only code does.
 */
using System.Windows.Forms;

namespace April.Common
{
	/// <summary>
	/// Wait screen that AprilFormBase.ShowWaitScreen shows modal on its wait worker and
	/// CloseWaitScreen closes.
	/// </summary>
	public class frm_CM_WaitScreen : Form
	{
		private System.Windows.Forms.ProgressBar pgWait;

		/// <summary>
		/// Initialize
		/// </summary>
		public frm_CM_WaitScreen()
		{
			InitializeComponent();
		}

		#region Designer

		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Marquee style animates on its own, so the screen never needs a value or a progress
		/// update.
		/// </summary>
		private void InitializeComponent()
		{
			this.pgWait = new System.Windows.Forms.ProgressBar();
			this.SuspendLayout();
			// 
			// pgWait
			// 
			this.pgWait.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pgWait.Name = "pgWait";
			this.pgWait.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
			this.pgWait.TabIndex = 0;
			// 
			// frm_CM_WaitScreen
			// 
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(300, 30);
			this.ControlBox = false;
			this.Controls.Add(this.pgWait);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frm_CM_WaitScreen";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.TopMost = true;
			this.ResumeLayout(false);

		}

		#endregion
	}
}
