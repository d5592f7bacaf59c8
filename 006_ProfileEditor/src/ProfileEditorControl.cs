/*
 * A WinForms control for editing a list of profile segments, each a line or an arc, shown as rows
 * of a four-column ListView. GetInputData parses the text boxes of whichever radio option is
 * checked into a ProfileData. SetListViewItem writes it into a row and keeps it in the row's Tag,
 * where get_Data and the selection handler read it back. Add, Update and Delete (by button or
 * SetKeyAction) change rows and then raise ListUpdated with the row index, and selecting a row
 * copies its data back into the inputs and raises ListSelected. SetWorkPlane rebuilds the columns
 * and relabels the U/V inputs, which also empties the list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace ProfileEditor
{
	public partial class ProfileEditorControl : System.Windows.Forms.UserControl
	{
        #region コントロール

        private System.Windows.Forms.ListView listView;
        private System.Windows.Forms.ColumnHeader colHeaderType;
        private System.Windows.Forms.ColumnHeader colHeaderX;
        private System.Windows.Forms.ColumnHeader colHeaderZ;
        private System.Windows.Forms.ColumnHeader colHeaderAngle;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.TextBox txtArcAngle;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtArcV;
        private System.Windows.Forms.Label lblArcV;
        private System.Windows.Forms.TextBox txtArcU;
        private System.Windows.Forms.TextBox txtLineV;
        private System.Windows.Forms.Label lblArcU;
        private System.Windows.Forms.TextBox txtLineU;
        private System.Windows.Forms.Label lblLineV;
        private System.Windows.Forms.Label lblLineU;
        private System.Windows.Forms.RadioButton radioArc;
        private System.Windows.Forms.RadioButton radioLine;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblXC;
        private System.Windows.Forms.Label lblYC;
        private System.Windows.Forms.Label lblZC;
        private System.Windows.Forms.Label lblX;
        private System.Windows.Forms.Label lblY;
        private System.Windows.Forms.Label lblZ;
        private System.Windows.Forms.Label lblLine;
        private System.Windows.Forms.Label lblArc;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.Label lblAngle;
        private System.ComponentModel.Container components;

        /// <summary>
        /// Set only by SetWorkPlane and returned by GetWorkPlane; the plane affects captions only
        /// at the moment SetWorkPlane runs.
        /// </summary>
        private WorkPlane m_workplane;
        /// <summary>
        /// Stored and returned as given; nothing else in this control reads it.
        /// </summary>
        private RotateAxis m_rotateaxis;

        #endregion

        #region 初期化・破棄

        /// <summary>
        /// InitializeComponent must run first because the following calls touch its controls;
        /// checking the line option runs radioLine_CheckedChanged to enable the line inputs.
        /// </summary>
        public ProfileEditorControl()
        {
            InitializeComponent();
            radioLine.Checked = true;
            // Replaces the designer columns, since SetWorkPlane clears the ListView and adds its
            // own four headers.
            SetWorkPlane( WorkPlane.X_Z_PLANE );
            SetRotateAxis( RotateAxis.NONE );
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                try
                {
                    if( components != null )
                    {
                        components.Dispose();
                    }
                }
                finally
                {
                    // Inside finally so the base cleanup still runs if disposing the components
                    // throws.
                    base.Dispose( true );
                }
            }
            else
            {
                base.Dispose( false );
            }
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProfileEditorControl));
            this.listView = new System.Windows.Forms.ListView();
            this.colHeaderType = new System.Windows.Forms.ColumnHeader();
            this.colHeaderX = new System.Windows.Forms.ColumnHeader();
            this.colHeaderZ = new System.Windows.Forms.ColumnHeader();
            this.colHeaderAngle = new System.Windows.Forms.ColumnHeader();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.txtArcAngle = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtArcV = new System.Windows.Forms.TextBox();
            this.lblArcV = new System.Windows.Forms.Label();
            this.txtArcU = new System.Windows.Forms.TextBox();
            this.lblArcU = new System.Windows.Forms.Label();
            this.txtLineV = new System.Windows.Forms.TextBox();
            this.lblLineV = new System.Windows.Forms.Label();
            this.txtLineU = new System.Windows.Forms.TextBox();
            this.lblLineU = new System.Windows.Forms.Label();
            this.radioArc = new System.Windows.Forms.RadioButton();
            this.radioLine = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.lblXC = new System.Windows.Forms.Label();
            this.lblYC = new System.Windows.Forms.Label();
            this.lblZC = new System.Windows.Forms.Label();
            this.lblX = new System.Windows.Forms.Label();
            this.lblY = new System.Windows.Forms.Label();
            this.lblZ = new System.Windows.Forms.Label();
            this.lblLine = new System.Windows.Forms.Label();
            this.lblArc = new System.Windows.Forms.Label();
            this.lblType = new System.Windows.Forms.Label();
            this.lblAngle = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // listView
            // 
            this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colHeaderType,
            this.colHeaderX,
            this.colHeaderZ,
            this.colHeaderAngle});
            this.listView.FullRowSelect = true;
            this.listView.GridLines = true;
            this.listView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listView.HideSelection = false;
            resources.ApplyResources(this.listView, "listView");
            this.listView.MultiSelect = false;
            this.listView.Name = "listView";
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = System.Windows.Forms.View.Details;
            this.listView.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listView_ItemSelectionChanged);
            // 
            // colHeaderType
            // 
            resources.ApplyResources(this.colHeaderType, "colHeaderType");
            // 
            // colHeaderX
            // 
            resources.ApplyResources(this.colHeaderX, "colHeaderX");
            // 
            // colHeaderZ
            // 
            resources.ApplyResources(this.colHeaderZ, "colHeaderZ");
            // 
            // colHeaderAngle
            // 
            resources.ApplyResources(this.colHeaderAngle, "colHeaderAngle");
            // 
            // btnDel
            // 
            resources.ApplyResources(this.btnDel, "btnDel");
            this.btnDel.Name = "btnDel";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnUpdate
            // 
            resources.ApplyResources(this.btnUpdate, "btnUpdate");
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // txtArcAngle
            // 
            resources.ApplyResources(this.txtArcAngle, "txtArcAngle");
            this.txtArcAngle.Name = "txtArcAngle";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // txtArcV
            // 
            resources.ApplyResources(this.txtArcV, "txtArcV");
            this.txtArcV.Name = "txtArcV";
            // 
            // lblArcV
            // 
            resources.ApplyResources(this.lblArcV, "lblArcV");
            this.lblArcV.Name = "lblArcV";
            // 
            // txtArcU
            // 
            resources.ApplyResources(this.txtArcU, "txtArcU");
            this.txtArcU.Name = "txtArcU";
            // 
            // lblArcU
            // 
            resources.ApplyResources(this.lblArcU, "lblArcU");
            this.lblArcU.Name = "lblArcU";
            // 
            // txtLineV
            // 
            resources.ApplyResources(this.txtLineV, "txtLineV");
            this.txtLineV.Name = "txtLineV";
            // 
            // lblLineV
            // 
            resources.ApplyResources(this.lblLineV, "lblLineV");
            this.lblLineV.Name = "lblLineV";
            // 
            // txtLineU
            // 
            resources.ApplyResources(this.txtLineU, "txtLineU");
            this.txtLineU.Name = "txtLineU";
            // 
            // lblLineU
            // 
            resources.ApplyResources(this.lblLineU, "lblLineU");
            this.lblLineU.Name = "lblLineU";
            // 
            // radioArc
            // 
            resources.ApplyResources(this.radioArc, "radioArc");
            this.radioArc.Name = "radioArc";
            this.radioArc.UseVisualStyleBackColor = true;
            this.radioArc.CheckedChanged += new System.EventHandler(this.radioArc_CheckedChanged);
            // 
            // radioLine
            // 
            resources.ApplyResources(this.radioLine, "radioLine");
            this.radioLine.Name = "radioLine";
            this.radioLine.UseVisualStyleBackColor = true;
            this.radioLine.CheckedChanged += new System.EventHandler(this.radioLine_CheckedChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // lblXC
            // 
            resources.ApplyResources(this.lblXC, "lblXC");
            this.lblXC.Name = "lblXC";
            // 
            // lblYC
            // 
            resources.ApplyResources(this.lblYC, "lblYC");
            this.lblYC.Name = "lblYC";
            // 
            // lblZC
            // 
            resources.ApplyResources(this.lblZC, "lblZC");
            this.lblZC.Name = "lblZC";
            // 
            // lblX
            // 
            resources.ApplyResources(this.lblX, "lblX");
            this.lblX.Name = "lblX";
            // 
            // lblY
            // 
            resources.ApplyResources(this.lblY, "lblY");
            this.lblY.Name = "lblY";
            // 
            // lblZ
            // 
            resources.ApplyResources(this.lblZ, "lblZ");
            this.lblZ.Name = "lblZ";
            // 
            // lblLine
            // 
            resources.ApplyResources(this.lblLine, "lblLine");
            this.lblLine.Name = "lblLine";
            // 
            // lblArc
            // 
            resources.ApplyResources(this.lblArc, "lblArc");
            this.lblArc.Name = "lblArc";
            // 
            // lblType
            // 
            resources.ApplyResources(this.lblType, "lblType");
            this.lblType.Name = "lblType";
            // 
            // lblAngle
            // 
            resources.ApplyResources(this.lblAngle, "lblAngle");
            this.lblAngle.Name = "lblAngle";
            // 
            // ProfileEditorControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblAngle);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.lblArc);
            this.Controls.Add(this.lblLine);
            this.Controls.Add(this.lblZ);
            this.Controls.Add(this.lblY);
            this.Controls.Add(this.lblX);
            this.Controls.Add(this.lblZC);
            this.Controls.Add(this.lblYC);
            this.Controls.Add(this.lblXC);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.txtArcAngle);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtArcV);
            this.Controls.Add(this.lblArcV);
            this.Controls.Add(this.txtArcU);
            this.Controls.Add(this.lblArcU);
            this.Controls.Add(this.txtLineV);
            this.Controls.Add(this.lblLineV);
            this.Controls.Add(this.txtLineU);
            this.Controls.Add(this.lblLineU);
            this.Controls.Add(this.radioArc);
            this.Controls.Add(this.radioLine);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.listView);
            this.Name = "ProfileEditorControl";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region 本体コード

        # region コントロールイベント処理メソッド

        private void btnAdd_Click(object sender, EventArgs e)
        {
            ProfileData sData;
            // Invalid or empty input adds nothing and raises no event.
            if (GetInputData(out sData))
            {
                AddData(sData);
                // AddData appends, so the new row is the last one: with three rows before, the
                // event reports index 3.
                RaiseListUpdatedEvent(UpdatedMode.ADDED, listView.Items.Count - 1);
            }
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // Replaces the selected row; with nothing selected the click does nothing.
            ProfileData sData;
            if (listView.SelectedItems.Count > 0 && GetInputData(out sData))
            {
                ListViewItem item = listView.SelectedItems[0];
                SetListViewItem(item, sData);
                RaiseListUpdatedEvent(UpdatedMode.UPDATED, item.Index);
            }
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            if (listView.SelectedItems.Count > 0)
            {
                // The index is read before removal because the removed item no longer has a
                // position; deleting the third of five rows reports 2, and the later rows shift
                // down by one.
                int index = listView.SelectedItems[0].Index;
                listView.Items.RemoveAt(index);
                RaiseListUpdatedEvent(UpdatedMode.DELETED, index);
            }
        }

        private void radioLine_CheckedChanged(object sender, EventArgs e)
        {
            //［線分］の切り替え(※begin CheckChanged が発火してたら生じる事象）
            RadioButton RB = (RadioButton)sender;
            if (RB == null)
            {
                System.Diagnostics.Trace.Assert(false);
            }

            // Unchecking clears the boxes, so switching back to lines later starts from empty
            // fields.
            if (RB.Checked)
            {
                txtLineU.Enabled = true;
                txtLineV.Enabled = true;
            }
            else
            {
                txtLineU.Text = "";
                txtLineV.Text = "";
                txtLineU.Enabled = false;
                txtLineV.Enabled = false;
            }
        }

        private void radioArc_CheckedChanged(object sender, EventArgs e)
        {
            //［円弧］の切り替え(※begin CheckChanged が発火してたら生じる事象）
            RadioButton RB = (RadioButton)sender;
            if (RB == null)
            {
                System.Diagnostics.Trace.Assert(false);
            }
            if (RB.Checked)
            {
                txtArcU.Enabled = true;
                txtArcV.Enabled = true;
                txtArcAngle.Enabled = true;
            }
            else
            {
                txtArcU.Text = "";
                txtArcV.Text = "";
                txtArcAngle.Text = "";
                txtArcU.Enabled = false;
                txtArcV.Enabled = false;
                txtArcAngle.Enabled = false;
            }
        }

        private void listView_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // ItemSelectionChanged also fires for the row being deselected; only the newly
            // selected row is loaded, so deselecting leaves the inputs unchanged.
            if (e.IsSelected)
            {
                ListViewItem plvi = e.Item;
                SetInputDataFromListViewItem(ref plvi);
                this.raise_ListSelected( this );
            }
        }

        public void SetKeyAction(String strKeyCode)
        {
            if (strKeyCode == "btnAdd")
            {
                // Routes the named action through the same Click handler the mouse uses;
                // unrecognised names are ignored.
                btnAdd.PerformClick();
            }
            else if (strKeyCode == "btnDel")
            {
                btnDel.PerformClick();
            }
            else if (strKeyCode == "btnUpdate")
            {
                btnUpdate.PerformClick();
            }
            else if (strKeyCode == "radioLine")
            {
                // Both options are set explicitly so the line/arc handlers run and swap which text
                // boxes are enabled.
                radioLine.Checked = true;
                radioArc.Checked = false;
            }
            else if (strKeyCode == "radioArc")
            {
                radioLine.Checked = false;
                radioArc.Checked = true;
            }
        }

        private bool IsValidLineData()
		{
			bool bResult = true;
			double d;
			// Uses current-culture parsing; an empty box fails. The parsed value is discarded and
			// GetInputData parses the same text again.
			if( !double.TryParse( txtLineU.Text, out d ) || !double.TryParse( txtLineV.Text, out d ) )
				bResult = false;
			return bResult;
		}
		private bool IsValidArcData()
		{
			bool bResult= true;
			double d;
			if( !double.TryParse( txtArcU.Text, out d ) || !double.TryParse( txtArcV.Text, out d ) || !double.TryParse( txtArcAngle.Text, out d ) )
				bResult = false;
			return bResult;
		}

		// Reads the entry of the checked type; false when a field does not hold a number.
		private bool GetInputData( out ProfileData sData )
		{
			// A fresh struct has m_type 0 (TYPE_LINE) and m_angle 0, so a line entry always
			// carries angle 0.
			sData = new ProfileData();
			if( radioLine.Checked && IsValidLineData() )
			{
				sData.m_type = DataType.TYPE_LINE;
				sData.m_u = double.Parse( txtLineU.Text );
				sData.m_v = double.Parse( txtLineV.Text );
				return true;
			}
			// Reached when lines are not checked or a line field is not numeric; in the latter
			// case the arc option is unchecked too, so the method returns false.
			if( radioArc.Checked && IsValidArcData() )
			{
				sData.m_type = DataType.TYPE_ARC;
				sData.m_u = double.Parse( txtArcU.Text );
				sData.m_v = double.Parse( txtArcV.Text );
				sData.m_angle = double.Parse( txtArcAngle.Text );
				return true;
			}
			return false;
		}

		// Writes the type caption, U, V and angle into the row's four columns and keeps the data in Tag.
		private void SetListViewItem( ListViewItem item, ProfileData sData )
		{
			bool bArc = ( sData.m_type == DataType.TYPE_ARC );
			// A new ListViewItem has only one sub-item, its own text, so three empty ones are
			// added; rows being updated already have four and skip the loop.
			while( item.SubItems.Count < 4 )
			{
				item.SubItems.Add( "" );
			}
			// Type captions come from the text of lblArc/lblLine, so they follow the control's
			// resources.
			item.SubItems[0].Text = bArc ? lblArc.Text : lblLine.Text;
			item.SubItems[1].Text = sData.m_u.ToString();
			item.SubItems[2].Text = sData.m_v.ToString();
			item.SubItems[3].Text = bArc ? sData.m_angle.ToString() : "";
			// The struct is boxed into Tag as a copy; this is the data get_Data and
			// SetInputDataFromListViewItem return.
			item.Tag = sData;
		}

		private void RaiseListUpdatedEvent( UpdatedMode mode, int iUpdatedRow )
		{
			this.raise_ListUpdated( this, mode, iUpdatedRow );
		}

		private void SetInputDataFromListViewItem( ref ListViewItem item )
		{
			double angle, v, u;
			DataType dType;

			// Every row built through SetListViewItem has a ProfileData in Tag, which this cast
			// relies on.
			ProfileData sData = (ProfileData)item.Tag;
			dType = sData.m_type;
			if( dType == DataType.TYPE_LINE )
			{
				//［線分］の切り替え
				radioLine.Checked = true;
				
				u = sData.m_u;
				txtLineU.Text = u.ToString();

				v = sData.m_v;
				txtLineV.Text = v.ToString();
			}
			else if( dType == DataType.TYPE_ARC )
			{
				//［円弧］の切り替え
				radioArc.Checked = true;
				
				u = sData.m_u;
				txtArcU.Text = u.ToString();

				v = sData.m_v;
				txtArcV.Text = v.ToString();

				angle = sData.m_angle;
				txtArcAngle.Text = angle.ToString();

			}
			else
			{
				System.Diagnostics.Trace.Assert( false );
			}
		}

		#endregion
	
		#region 公開メソッド

		public void SetTextBtnAdd( string sStr )
		{
			//ボタン文言の置き換え
			if( sStr.Length != 0 )
			{
				btnAdd.Text = sStr;
			}
		}

		public void SetTextBtnUpdate( string sStr )
		{
			//ボタン文言の置き換え
			if( sStr.Length != 0 )
			{
				btnUpdate.Text = sStr;
			}
		}

		public void SetTextBtnDelete( string sStr )
		{
			//ボタン文言の置き換え
			if( sStr.Length != 0 )
			{
				btnDel.Text = sStr;
			}
		}

		public void SetWorkPlane( WorkPlane plane )
		{
			//ワークプレーン
			m_workplane = plane;

			// Clear removes every row as well as the columns, and raises no ListUpdated, so
			// callers must re-add data after changing the plane.
			listView.Clear();
			ColumnHeader ch1 = new ColumnHeader();
			ColumnHeader ch2;
			ColumnHeader ch3;
			ColumnHeader ch4 = new ColumnHeader();
			ch1.Text = lblType.Text;		// "項目"
			ch1.Width = 60;
			ch4.Text = lblAngle.Text;		// "角度"
			ch4.Width = 60;
			ch2 = new ColumnHeader();
			ch3 = new ColumnHeader();
			ch2.Width = 60;
			ch3.Width = 60;
			// For example, X_Y_PLANE gives columns type, X, Y, angle and labels the inputs with
			// the lblXC and lblYC texts; a value outside the three planes leaves the coordinate
			// headers blank and the input labels unchanged.
			if( plane == WorkPlane.Y_Z_PLANE )
			{
				ch2.Text = lblY.Text;			// "Y座標"
				ch3.Text = lblZ.Text;			// "Z座標"

				lblLineU.Text = lblYC.Text;	// "Yc"
				lblLineV.Text = lblZC.Text;	// "Zc"

				lblArcU.Text = lblYC.Text;	// "Yc"
				lblArcV.Text = lblZC.Text;	// "Zc"
			}
			else if( plane == WorkPlane.X_Z_PLANE )
			{
				ch2.Text = lblX.Text;			// "X座標"
				ch3.Text = lblZ.Text;			// "Z座標"
				
				lblLineU.Text = lblXC.Text;	// "Xc"
				lblLineV.Text = lblZC.Text;	// "Zc"

				lblArcU.Text = lblXC.Text;	// "Xc"
				lblArcV.Text = lblZC.Text;	// "Zc"
			}
			else if( plane == WorkPlane.X_Y_PLANE )
			{
				ch2.Text = lblX.Text;			// "X座標"
				ch3.Text = lblY.Text;			// "Y座標"

				lblLineU.Text = lblXC.Text;	// "Xc"
				lblLineV.Text = lblYC.Text;	// "Yc"

				lblArcU.Text = lblXC.Text;	// "Xc"
				lblArcV.Text = lblYC.Text;	// "Yc"
			}
			ColumnHeader[] headers = {ch1, ch2, ch3, ch4 };
			listView.Columns.AddRange( headers );
		}

		public WorkPlane GetWorkPlane()
		{
			return m_workplane;
		}

		public void SetRotateAxis( RotateAxis axis )
		{
			m_rotateaxis = axis;
		}

		public RotateAxis GetRotateAxis()
		{
			return m_rotateaxis;
		}

		/// <summary>
		/// Appends a row for the given segment without raising ListUpdated.
		/// </summary>
		public void AddData( ProfileData sData )
		{
			ListViewItem item = new ListViewItem();
			SetListViewItem( item, sData );
			listView.Items.Add( item );
		}

		/// <summary>
		/// Removes rows only; columns stay and no ListUpdated is raised.
		/// </summary>
		public void ClearAllItem()
		{
			listView.Items.Clear();
		}

		public virtual int Count
		{
			get
			{
				return listView.Items.Count;
			}
		}

		public virtual ProfileData get_Data( int index )
		{
			// Returns a copy, so changing the result does not alter the row; an index outside the
			// rows throws.
			return (ProfileData)listView.Items[index].Tag;
		}

		/// <summary>
		/// Exposed under the name IsSelectedData; true only for the index of the selected row, of
		/// which MultiSelect=false allows at most one.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("IsSelectedData")]
		public virtual bool this[int index]
		{
			get
			{
				if( listView.SelectedItems.Count <= 0 )
				{
					return false;
				}
				return index == listView.SelectedItems[0].Index;
			}
		}

		#endregion
	
        #endregion


        #region 編集イベント

        /// <summary>
        /// For DELETED, iUpdatedRow is the position the removed row had before removal.
        /// </summary>
        public delegate void ListEditHandler( object sender, UpdatedMode mode, int iUpdatedRow );

		[Category("Appearance")]
		[Browsable(true)]
		public event ListEditHandler ListUpdated;
		
		protected void raise_ListUpdated(object value0, UpdatedMode value1, int value2)
		{
			// Copying the delegate first means a handler removed after the null check cannot make
			// the call hit null.
			ListEditHandler handler = ListUpdated;
			if (handler != null)
			{
				handler(value0, value1, value2);
			}
		}

        #endregion

        #region 選択イベント
        
        public delegate void ListSelectedHandler( object sender );

		[Category("Appearance")]
		[Browsable(true)]
		public event ListSelectedHandler ListSelected;
		
		protected void raise_ListSelected(object value0)
		{
			// Same local-copy pattern as raise_ListUpdated; sent after the inputs already show the
			// selected row.
			ListSelectedHandler handler = ListSelected;
			if (handler != null)
			{
				handler(value0);
			}
		}

    #endregion

        #region 型定義

		public enum DataType : int
		{
			/// <summary>
			/// GetInputData only produces TYPE_LINE or TYPE_ARC; a default ProfileData is TYPE_LINE
			/// because that member is 0.
			/// </summary>
			TYPE_UNKNOWN = -1,
			TYPE_LINE = 0,
			TYPE_ARC = 1,
		}

		/// <summary>
		/// m_u and m_v are the two coordinates of the current work plane, shown in columns 1 and 2;
		/// m_angle is shown only for arcs.
		/// </summary>
		public struct ProfileData
		{
			public DataType m_type;
			public double m_u;
			public double m_v;
			public double m_angle;
		}

		public enum RotateAxis : int
		{
			NONE = 0,
			X_AXIS = 1,
			Y_AXIS = 2,
			Z_AXIS = 3,
		}

		/// <summary>
		/// Passed with ListUpdated to tell handlers which button changed the row.
		/// </summary>
		public enum UpdatedMode : int
		{
			ADDED = 0,
			UPDATED = 1,
			DELETED = 2,
		}

		/// <summary>
		/// Selects which pair of axis captions SetWorkPlane puts on the coordinate columns and
		/// inputs.
		/// </summary>
		public enum WorkPlane : int
		{
			Y_Z_PLANE = 0,
			X_Z_PLANE = 1,
			X_Y_PLANE = 2,
		}

        #endregion
	
	}
}
