/*
 * Lets the user pick the interface language. OK stores "ko_KR" when Korean is checked and "en_US"
 * otherwise through RegistryMgr.SetLocalLang, then closes with DialogResult.OK. English starts
 * checked, so pressing OK at once stores en_US. Closing the window any other way writes nothing.
 */
using System;
using System.Windows.Forms;

namespace April.Common
{
	/// <summary>
	/// Language dialog shown by LocalMgr.SettingUp on a first start. Its captions are fixed text,
	/// because it shows before any text is loaded.
	/// </summary>
	public class frm_CM_Localization : Form
	{
		private System.Windows.Forms.RadioButton rbEnglish;
		private System.Windows.Forms.RadioButton rbKorean;
		private System.Windows.Forms.Button btnOK;

		/// <summary>
		/// Initialize
		/// </summary>
		public frm_CM_Localization()
		{
			InitializeComponent();
		}

		/// <summary>
		/// OK : 선택한 언어를 레지스트리에 저장하고 닫습니다.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			// Both radio buttons sit in the form itself, so exactly one is checked when OK is
			// pressed.
			RegistryMgr.SetLocalLang(rbKorean.Checked ? "ko_KR" : "en_US");
			DialogResult = DialogResult.OK;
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

		private void InitializeComponent()
		{
			this.rbEnglish = new System.Windows.Forms.RadioButton();
			this.rbKorean = new System.Windows.Forms.RadioButton();
			this.btnOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// rbEnglish
			// 
			this.rbEnglish.Checked = true;
			this.rbEnglish.Location = new System.Drawing.Point(20, 15);
			this.rbEnglish.Name = "rbEnglish";
			this.rbEnglish.Size = new System.Drawing.Size(200, 25);
			this.rbEnglish.TabIndex = 0;
			this.rbEnglish.TabStop = true;
			this.rbEnglish.Text = "English (en_US)";
			// 
			// rbKorean
			// 
			this.rbKorean.Location = new System.Drawing.Point(20, 45);
			this.rbKorean.Name = "rbKorean";
			this.rbKorean.Size = new System.Drawing.Size(200, 25);
			this.rbKorean.TabIndex = 1;
			this.rbKorean.Text = "한국어 (ko_KR)";
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(145, 80);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 30);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// frm_CM_Localization
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(240, 125);
			this.Controls.Add(this.rbEnglish);
			this.Controls.Add(this.rbKorean);
			this.Controls.Add(this.btnOK);
			this.Font = new System.Drawing.Font("맑은 고딕", 10F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frm_CM_Localization";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Language / 언어";
			this.ResumeLayout(false);

		}

		#endregion
	}
}
