/*
 * Shows a fixed dialog that asks for a new ID, with an optional turret choice, and only accepts an
 * ID that is not already used in one library collection. The caller passes a turret count and a
 * LibraryType to the constructor, shows the form, then reads IsOK and GetIDText after it closes.
 * OK checks that the ID is not empty, passes Module1.ValidateNoQuote, and is not already in the
 * ModelSettingDoc.Libraries collection chosen by the LibraryType. Enter and Esc are routed through
 * SetKeyAction to the OK and Cancel buttons.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ModelSetting {
	public partial class CopyLibrary : Form {
		/// <summary>
		/// Chooses which ModelSettingDoc.Libraries collection IsUsedID searches; None has no
		/// collection, so with it any ID passes the duplicate check.
		/// </summary>
		public enum LibraryType {
			None = 0,
			Milling,
			Turning,
			Holder,
			Work,
			Chuck,
			Joe,
			Other,
			Quill
		};

		/// <summary>
		/// Only btnOK_Click sets this true, after every check passes; Cancel, Esc or closing the
		/// window another way leaves it false.
		/// </summary>
		private bool isOK;
		private LibraryType mLibType;
		private RadioButton rdbTurret1;
		private RadioButton rdbTurret2;
		private RadioButton rdbTurret3;
		private RadioButton rdbTurret4;
		private Label lblExplain;
		private Label lblID;
		private TextBox txtID;
		private Button btnOK;
		private Button btnCancel;
		private GroupBox grpTurret;
		private System.ComponentModel.Container components;

		/// <summary>
		/// InitializeComponent must run first, because the string table and SetRadioButtonVisible
		/// both work on the controls it creates.
		/// </summary>
		public CopyLibrary(ushort nTurret, LibraryType libType)
		{
			InitializeComponent();
			//GUIの外部化（テキスト、ファイル存在チェック）
			InitializeGuiText();

			this.isOK = false;
			this.mLibType = libType;
			//ラジオボタンの表示非表示
			this.SetRadioButtonVisible(nTurret);
		}
					
		/// <summary>
		/// OK されたかどうか
		/// </summary>
		/// <returns>OK されたときはtrue</returns>
		public bool IsOK()
		{
			return isOK;
		}
		/// <summary>
		/// ID 番号を得る
		/// </summary>
		/// <returns>ID 番号（文字列）</returns>
		public string GetIDText()
		{
			return txtID.Text;
		}
		/// <summary>
		/// ID 番号を設定する
		/// </summary>
		/// <param name="strID">ID 番号（文字列）</param>
		public void SetIDText(string strID)
		{
			txtID.Text = strID;
		}
		/// <summary>
		///  刃物台の番号を返す
		/// </summary>
		private ushort GetTurretNumber()
		{
			// If no button is checked this stays 0, so "nothing selected" and turret 1 give the
			// same result.
			ushort nTurret = 0;
			if (rdbTurret1.Checked)
				nTurret = 0;
			else if (rdbTurret2.Checked)
				nTurret = 1;
			else if (rdbTurret3.Checked)
				nTurret = 2;
			else if (rdbTurret4.Checked)
				nTurret = 3;

			return nTurret;
		}
		/// <summary>
		/// ラジオボタンの表示非表示　グループボックスの表示非表示
		/// </summary>
		/// <param name="nTurret">刃物台番号</param>
		private void SetRadioButtonVisible(ushort nTurret)
		{
			// nTurret is treated as the number of turrets to offer: 0 hides the whole group, 2
			// hides buttons 3 and 4, and 4 or more hides nothing.
			if (nTurret == 0) {
				this.rdbTurret1.Visible = false;
				this.rdbTurret2.Visible = false;
				this.rdbTurret3.Visible = false;
				this.rdbTurret4.Visible = false;
				this.grpTurret.Visible = false;

			} else if (nTurret == 1) {
				this.rdbTurret2.Visible = false;
				this.rdbTurret3.Visible = false;
				this.rdbTurret4.Visible = false;

			} else if (nTurret == 2) {
				this.rdbTurret3.Visible = false;
				this.rdbTurret4.Visible = false;
				
			} else if (nTurret == 3) {
				this.rdbTurret4.Visible = false;

			}

		}
		/// <summary>
		/// グループボックス、ラジオボタン、他
		/// </summary>
		private void InitializeComponent()
		{
			this.rdbTurret1 = new RadioButton();
			this.rdbTurret2 = new RadioButton();
			this.rdbTurret3 = new RadioButton();
			this.rdbTurret4 = new RadioButton();
			this.lblExplain = new Label();
			this.lblID = new Label();
			this.txtID = new TextBox();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.grpTurret = new GroupBox();
			this.grpTurret.SuspendLayout();
			this.SuspendLayout();
			// 
			// rdbTurret1
			// 
			this.rdbTurret1.AutoSize = true;
			this.rdbTurret1.Location = new Point(6, 18);
			this.rdbTurret1.Name = "rdbTurret1";
			this.rdbTurret1.Size = new Size(65, 16);
			this.rdbTurret1.TabIndex = 1;
			this.rdbTurret1.TabStop = true;
			this.rdbTurret1.Text = "刃物台1";
			this.rdbTurret1.UseVisualStyleBackColor = true;
			// 
			// rdbTurret2
			// 
			this.rdbTurret2.AutoSize = true;
			this.rdbTurret2.Location = new Point(77, 18);
			this.rdbTurret2.Name = "rdbTurret2";
			this.rdbTurret2.Size = new Size(65, 16);
			this.rdbTurret2.TabIndex = 2;
			this.rdbTurret2.TabStop = true;
			this.rdbTurret2.Text = "刃物台2";
			this.rdbTurret2.UseVisualStyleBackColor = true;
			// 
			// rdbTurret3
			// 
			this.rdbTurret3.AutoSize = true;
			this.rdbTurret3.Location = new Point(148, 18);
			this.rdbTurret3.Name = "rdbTurret3";
			this.rdbTurret3.Size = new Size(65, 16);
			this.rdbTurret3.TabIndex = 3;
			this.rdbTurret3.TabStop = true;
			this.rdbTurret3.Text = "刃物台3";
			this.rdbTurret3.UseVisualStyleBackColor = true;
			// 
			// rdbTurret4
			// 
			this.rdbTurret4.AutoSize = true;
			this.rdbTurret4.Location = new Point(219, 18);
			this.rdbTurret4.Name = "rdbTurret4";
			this.rdbTurret4.Size = new Size(65, 16);
			this.rdbTurret4.TabIndex = 4;
			this.rdbTurret4.TabStop = true;
			this.rdbTurret4.Text = "刃物台4";
			this.rdbTurret4.UseVisualStyleBackColor = true;
			// 
			// lblExplain
			// 
			this.lblExplain.AutoSize = true;
			this.lblExplain.Location = new Point(12, 65);
			this.lblExplain.Name = "lblExplain";
			this.lblExplain.Size = new Size(124, 12);
			this.lblExplain.TabIndex = 5;
			this.lblExplain.Text = "ID番号を入力してください";
			// 
			// lblID
			// 
			this.lblID.AutoSize = true;
			this.lblID.Location = new Point(12, 88);
			this.lblID.Name = "lblID";
			this.lblID.Size = new Size(16, 12);
			this.lblID.TabIndex = 6;
			this.lblID.Text = "ID";
			// 
			// txtID
			// 
			this.txtID.Location = new Point(34, 85);
			this.txtID.Name = "txtID";
			this.txtID.Size = new Size(100, 19);
			this.txtID.TabIndex = 7;
			// 
			// btnOK
			// 
			this.btnOK.Location = new Point(147, 107);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new Size(75, 23);
			this.btnOK.TabIndex = 8;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new Point(228, 107);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(75, 23);
			this.btnCancel.TabIndex = 9;
			this.btnCancel.Text = "キャンセル";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			// 
			// grpTurret
			// 
			this.grpTurret.Controls.Add(this.rdbTurret1);
			this.grpTurret.Controls.Add(this.rdbTurret2);
			this.grpTurret.Controls.Add(this.rdbTurret3);
			this.grpTurret.Controls.Add(this.rdbTurret4);
			this.grpTurret.Location = new Point(12, 12);
			this.grpTurret.Name = "grpTurret";
			this.grpTurret.Size = new Size(289, 43);
			this.grpTurret.TabIndex = 0;
			this.grpTurret.TabStop = false;
			this.grpTurret.Text = "刃物台の選択";
			// 
			// CopyLibrary
			// 
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(315, 142);
			this.Controls.Add(this.grpTurret);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.txtID);
			this.Controls.Add(this.lblID);
			this.Controls.Add(this.lblExplain);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.MinimizeBox = false;
			this.MaximizeBox = false;
			this.Name = "CopyLibrary";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "ID番号の指定";
			this.KeyDown += new KeyEventHandler(this.CopyLibrary_KeyDown);
			this.grpTurret.ResumeLayout(false);
			this.grpTurret.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}


		/// <summary>
		/// Texts from the string table.
		/// </summary>
		private void InitializeGuiText()
		{
			Util.StringTable.Apply(this);
		}

		/// <summary>
		/// OK: the new ID must be given, without double quotes, and must not be an ID of the library already.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			string id = txtID.Text;
			// An empty ID or a failed quote check keeps the dialog open with the focus on the ID
			// box; this method shows no message for these cases.
			if (id.Length == 0 || !Module1.ValidateNoQuote(txtID)) {
				txtID.Focus();
				return;
			}
			if (IsUsedID(id)) {
				MessageBox.Show(this, "ID " + id + " は既に登録されています。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				txtID.Focus();
				// Selecting the rejected text lets the user type over it straight away.
				txtID.SelectAll();
				return;
			}
			isOK = true;
			this.Close();
		}

		private bool IsUsedID(string id)
		{
			switch (mLibType) {
			case LibraryType.Milling:
				return ModelSettingDoc.Libraries.MillingTools.Exists(x => x.ID == id);
			case LibraryType.Turning:
				return ModelSettingDoc.Libraries.TurningTools.Exists(x => x.ID == id);
			case LibraryType.Other:
				return ModelSettingDoc.Libraries.OtherTools.Exists(x => x.ID == id);
			case LibraryType.Holder:
				return ModelSettingDoc.Libraries.Holders.Exists(x => x.ID == id);
			case LibraryType.Work:
				return ModelSettingDoc.Libraries.Workpieces.Exists(x => x.ID == id);
			case LibraryType.Chuck:
				return ModelSettingDoc.Libraries.Chucks.Exists(x => x.ID == id);
			case LibraryType.Joe:
				return ModelSettingDoc.Libraries.Joes.Exists(x => x.ID == id);
			case LibraryType.Quill:
				return ModelSettingDoc.Libraries.Quills.Exists(x => x.ID == id);
			}
			// Reached for None and for any value without a case, so the ID is treated as unused.
			return false;
		}

		/// <summary>
		/// Enter clicks OK, Esc goes to Cancel.
		/// </summary>
		private void CopyLibrary_KeyDown(object sender, KeyEventArgs e)
		{
			// KeyPreview is set in InitializeComponent, so the form gets these keys before the
			// focused control does.
			if (e.KeyCode == Keys.Enter) {
				SetKeyAction("btnOK");
			} else if (e.KeyCode == Keys.Escape) {
				SetKeyAction("btnCancel");
			}
		}

		/// <summary>
		/// Cancel ボタンを押したとき（実際には、Cancel）
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnCancel_Click(
			object sender,
			EventArgs e)
		{
			isOK = false;
			this.Close();
		}

		private void SetKeyAction(string strKeyCode)
		{
			if (strKeyCode == "btnOK") {
				this.btnOK.PerformClick();
			} else if (strKeyCode == "btnCancel") {
				// The first Esc only moves focus to Cancel; a second Esc, with Cancel already
				// focused, clicks it and closes the dialog.
				Button btn = this.btnCancel;
				if (this.ActiveControl != btn)
					this.ActiveControl = btn;
				else
					btn.PerformClick();
			}
		}

		/// <summary>
		/// 使用中のリソースを解放する
		/// </summary>
		/// <param name="disposing">マネージリソースを解放する場合はtrue</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

	}

}
