/*
 * Dialog that, on Load, takes the simulation loop from its owner MainForm. It binds a combo box to
 * the lathe view types and writes each change back to the loop. It lists main- and sub-spindle
 * stocks and keeps one selection across both lists. It saves the selected stock as an STL file in
 * the save-work directory.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using GNavi.Core;

namespace GNavi.Gui
{
    /// <summary>
    /// 作業確認ダイアログ（旋削の表示種別、主軸・副軸のストック一覧、ストックの STL 保存）
    /// </summary>
    public class WorkViewForm : Form
    {
        // The loop of the MainForm that owns this dialog
        private SimulationLoop simulationLoop;

        public WorkViewForm()
        {
            this.InitializeComponent();
        }

        // シミュレーションループから現在の状態を読み込む
        private void WorkViewForm_Load(object sender, EventArgs e)
        {
            // The Owner must be a MainForm, or this cast throws.
            this.simulationLoop = ((MainForm)this.Owner).SimulationLoop;

            this.latheViewTypeComboBox.DataSource = Enum.GetValues(typeof(LatheViewType));
            this.latheViewTypeComboBox.SelectedItem = this.simulationLoop.LatheViewType;
            // The handler is subscribed only after the initial SelectedItem is set, so loading
            // does not write the value back.
            this.latheViewTypeComboBox.SelectedIndexChanged += new EventHandler(this.latheViewTypeComboBox_SelectedIndexChanged);

            List<string>[] stocks = this.simulationLoop.GetSpindleStocks();
            this.mainSpindleListBox.Items.AddRange(stocks[0].ToArray());
            this.subSpindleListBox.Items.AddRange(stocks[1].ToArray());
        }

        // 旋削の表示種別の変更
        private void latheViewTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.simulationLoop.LatheViewType = (LatheViewType)this.latheViewTypeComboBox.SelectedItem;
        }

        // One stock is selected across both lists.
        private void spindleListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListBox listBox = (ListBox)sender;
            if (listBox.SelectedIndex < 0)
            {
                return;
            }
            ListBox other = (listBox == this.mainSpindleListBox) ? this.subSpindleListBox : this.mainSpindleListBox;
            // ClearSelected raises the other list's handler with index -1, which returns early at
            // the check above.
            other.ClearSelected();
            // In this code the button is never disabled again once any stock has been picked.
            this.saveButton.Enabled = true;
        }

        // 選択したストックを STL ファイルに保存する
        private void saveButton_Click(object sender, EventArgs e)
        {
            // At most one list has a selection, so ?? takes the item from whichever list holds it.
            // The name is also used as the file name.
            string stockName = (string)(this.mainSpindleListBox.SelectedItem ?? this.subSpindleListBox.SelectedItem);
            this.simulationLoop.SaveStockToSTLFile(
                stockName, Path.Combine(this.simulationLoop.Ini.Directory.SaveWork, stockName + ".stl"));
        }

        private IContainer components;
        private Label latheViewTypeLabel;
        private ComboBox latheViewTypeComboBox;
        private Label mainSpindleLabel;
        private ListBox mainSpindleListBox;
        private Label subSpindleLabel;
        private ListBox subSpindleListBox;
        private Button saveButton;
        private Button closeButton;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.latheViewTypeLabel = new Label();
            this.latheViewTypeComboBox = new ComboBox();
            this.mainSpindleLabel = new Label();
            this.mainSpindleListBox = new ListBox();
            this.subSpindleLabel = new Label();
            this.subSpindleListBox = new ListBox();
            this.saveButton = new Button();
            this.closeButton = new Button();
            this.SuspendLayout();
            // 
            // latheViewTypeLabel
            // 
            this.latheViewTypeLabel.AutoSize = true;
            this.latheViewTypeLabel.Location = new Point(12, 15);
            this.latheViewTypeLabel.Name = "latheViewTypeLabel";
            this.latheViewTypeLabel.Text = "旋削表示";
            // 
            // latheViewTypeComboBox
            // 
            this.latheViewTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.latheViewTypeComboBox.Location = new Point(110, 12);
            this.latheViewTypeComboBox.Name = "latheViewTypeComboBox";
            this.latheViewTypeComboBox.Size = new Size(150, 21);
            this.latheViewTypeComboBox.TabIndex = 0;
            // 
            // mainSpindleLabel
            // 
            this.mainSpindleLabel.AutoSize = true;
            this.mainSpindleLabel.Location = new Point(12, 45);
            this.mainSpindleLabel.Name = "mainSpindleLabel";
            this.mainSpindleLabel.Text = "主軸ストック";
            // 
            // mainSpindleListBox
            // 
            this.mainSpindleListBox.Location = new Point(12, 63);
            this.mainSpindleListBox.Name = "mainSpindleListBox";
            this.mainSpindleListBox.Size = new Size(160, 147);
            this.mainSpindleListBox.TabIndex = 1;
            this.mainSpindleListBox.SelectedIndexChanged += new EventHandler(this.spindleListBox_SelectedIndexChanged);
            // 
            // subSpindleLabel
            // 
            this.subSpindleLabel.AutoSize = true;
            this.subSpindleLabel.Location = new Point(184, 45);
            this.subSpindleLabel.Name = "subSpindleLabel";
            this.subSpindleLabel.Text = "副軸ストック";
            // 
            // subSpindleListBox
            // 
            this.subSpindleListBox.Location = new Point(184, 63);
            this.subSpindleListBox.Name = "subSpindleListBox";
            this.subSpindleListBox.Size = new Size(160, 147);
            this.subSpindleListBox.TabIndex = 2;
            this.subSpindleListBox.SelectedIndexChanged += new EventHandler(this.spindleListBox_SelectedIndexChanged);
            // 
            // saveButton
            // 
            this.saveButton.Enabled = false;
            this.saveButton.Location = new Point(158, 222);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new Size(90, 25);
            this.saveButton.TabIndex = 3;
            this.saveButton.Text = "STL 保存";
            this.saveButton.Click += new EventHandler(this.saveButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.DialogResult = DialogResult.Cancel;
            this.closeButton.Location = new Point(254, 222);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new Size(90, 25);
            this.closeButton.TabIndex = 4;
            this.closeButton.Text = "閉じる";
            // 
            // WorkViewForm
            // 
            this.CancelButton = this.closeButton;
            this.ClientSize = new Size(356, 259);
            this.Controls.Add(this.latheViewTypeLabel);
            this.Controls.Add(this.latheViewTypeComboBox);
            this.Controls.Add(this.mainSpindleLabel);
            this.Controls.Add(this.mainSpindleListBox);
            this.Controls.Add(this.subSpindleLabel);
            this.Controls.Add(this.subSpindleListBox);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.closeButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WorkViewForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "作業確認";
            this.Load += new EventHandler(this.WorkViewForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
