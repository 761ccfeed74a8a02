/*
 * Modal date dialog. OK copies the picker's value into DATETIME and closes with DialogResult.OK,
 * and Cancel closes with DialogResult.Cancel. The tests show that GetDateFromPicker returns the
 * date after OK and throws after Cancel.
 */
using System;
using System.Windows.Forms;

namespace April.Common
{
	/// <summary>
	/// Date picker that AprilFormBase.GetDateFromPicker opens modal through FormMgr.ShowForm.
	/// </summary>
	public class frm_CM_DateTimePicker : AprilFormBase
	{
		private System.Windows.Forms.DateTimePicker dtpDate;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

		/// <summary>
		/// The date chosen, set when OK is pressed.
		/// </summary>
		public DateTime DATETIME;

		/// <summary>
		/// Initialize
		/// </summary>
		public frm_CM_DateTimePicker()
		{
			InitializeComponent();
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// DATETIME is set before Close, so the caller can read it once the dialog returns.
			// After Cancel it keeps its previous value.
			DATETIME = dtpDate.Value;
			DialogResult = DialogResult.OK;
			Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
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
		/// AcceptButton and CancelButton route Enter and Esc to the two click handlers.
		/// </summary>
		private void InitializeComponent()
		{
			this.dtpDate = new System.Windows.Forms.DateTimePicker();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// dtpDate
			// 
			this.dtpDate.Location = new System.Drawing.Point(12, 12);
			this.dtpDate.Name = "dtpDate";
			this.dtpDate.Size = new System.Drawing.Size(226, 25);
			this.dtpDate.TabIndex = 0;
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(82, 50);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 30);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(163, 50);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 30);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// frm_CM_DateTimePicker
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(250, 92);
			this.Controls.Add(this.dtpDate);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Font = new System.Drawing.Font("맑은 고딕", 10F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frm_CM_DateTimePicker";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Date";
			this.ResumeLayout(false);

		}

		#endregion
	}
}
