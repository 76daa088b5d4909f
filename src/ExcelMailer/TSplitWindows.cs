using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace ExcelMailer
{
	[DesignerGenerated()]
	public class TSplitWindows : Form
	{
		private System.ComponentModel.IContainer components;

		public TSplitWindows()
		{
			this.Load += this.TSplitWindows_Load;
			this.InitializeComponent();
		}

		#region Windows 窗体设计器生成的代码
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && components != null)
				{
					components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(TSplitWindows));
			this.GroupBox1 = new System.Windows.Forms.GroupBox();
			this.CheckedListBox1 = new System.Windows.Forms.CheckedListBox();
			this.GroupBox8 = new System.Windows.Forms.GroupBox();
			this.RadioButton3 = new System.Windows.Forms.RadioButton();
			this.RadioButton2 = new System.Windows.Forms.RadioButton();
			this.RadioButton1 = new System.Windows.Forms.RadioButton();
			this.Button2 = new System.Windows.Forms.Button();
			this.Button3 = new System.Windows.Forms.Button();
			this.Button1 = new System.Windows.Forms.Button();
			this.GroupBox3 = new System.Windows.Forms.GroupBox();
			this.Label2 = new System.Windows.Forms.Label();
			this.Label1 = new System.Windows.Forms.Label();
			this.ComboBox2 = new System.Windows.Forms.ComboBox();
			this.ComboBox1 = new System.Windows.Forms.ComboBox();
			this.GroupBox1.SuspendLayout();
			this.GroupBox8.SuspendLayout();
			this.GroupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// GroupBox1
			// 
			this.GroupBox1.Controls.Add(this.CheckedListBox1);
			this.GroupBox1.Location = new System.Drawing.Point(13, 13);
			this.GroupBox1.Name = "GroupBox1";
			this.GroupBox1.Size = new System.Drawing.Size(251, 299);
			this.GroupBox1.TabIndex = 0;
			this.GroupBox1.TabStop = false;
			this.GroupBox1.Text = "请选择工作表";
			// 
			// CheckedListBox1
			// 
			this.CheckedListBox1.FormattingEnabled = true;
			this.CheckedListBox1.Location = new System.Drawing.Point(15, 20);
			this.CheckedListBox1.Name = "CheckedListBox1";
			this.CheckedListBox1.Size = new System.Drawing.Size(221, 260);
			this.CheckedListBox1.TabIndex = 0;
			// 
			// GroupBox8
			// 
			this.GroupBox8.Controls.Add(this.RadioButton3);
			this.GroupBox8.Controls.Add(this.RadioButton2);
			this.GroupBox8.Controls.Add(this.RadioButton1);
			this.GroupBox8.Location = new System.Drawing.Point(270, 173);
			this.GroupBox8.Name = "GroupBox8";
			this.GroupBox8.Size = new System.Drawing.Size(102, 139);
			this.GroupBox8.TabIndex = 3;
			this.GroupBox8.TabStop = false;
			// 
			// RadioButton3
			// 
			this.RadioButton3.AutoSize = true;
			this.RadioButton3.Location = new System.Drawing.Point(17, 98);
			this.RadioButton3.Name = "RadioButton3";
			this.RadioButton3.Size = new System.Drawing.Size(59, 16);
			this.RadioButton3.TabIndex = 0;
			this.RadioButton3.Text = "全不选";
			this.RadioButton3.UseVisualStyleBackColor = true;
			// 
			// RadioButton2
			// 
			this.RadioButton2.AutoSize = true;
			this.RadioButton2.Location = new System.Drawing.Point(17, 62);
			this.RadioButton2.Name = "RadioButton2";
			this.RadioButton2.Size = new System.Drawing.Size(47, 16);
			this.RadioButton2.TabIndex = 0;
			this.RadioButton2.Text = "反选";
			this.RadioButton2.UseVisualStyleBackColor = true;
			// 
			// RadioButton1
			// 
			this.RadioButton1.AutoSize = true;
			this.RadioButton1.Location = new System.Drawing.Point(17, 26);
			this.RadioButton1.Name = "RadioButton1";
			this.RadioButton1.Size = new System.Drawing.Size(47, 16);
			this.RadioButton1.TabIndex = 0;
			this.RadioButton1.Text = "全选";
			this.RadioButton1.UseVisualStyleBackColor = true;
			// 
			// Button2
			// 
			this.Button2.Location = new System.Drawing.Point(297, 318);
			this.Button2.Name = "Button2";
			this.Button2.Size = new System.Drawing.Size(75, 23);
			this.Button2.TabIndex = 0;
			this.Button2.Text = "退出";
			this.Button2.UseVisualStyleBackColor = true;
			// 
			// Button3
			// 
			this.Button3.Location = new System.Drawing.Point(155, 318);
			this.Button3.Name = "Button3";
			this.Button3.Size = new System.Drawing.Size(75, 23);
			this.Button3.TabIndex = 0;
			this.Button3.Text = "取消冻结";
			this.Button3.UseVisualStyleBackColor = true;
			// 
			// Button1
			// 
			this.Button1.Location = new System.Drawing.Point(13, 318);
			this.Button1.Name = "Button1";
			this.Button1.Size = new System.Drawing.Size(75, 23);
			this.Button1.TabIndex = 0;
			this.Button1.Text = "确定冻结";
			this.Button1.UseVisualStyleBackColor = true;
			// 
			// GroupBox3
			// 
			this.GroupBox3.Controls.Add(this.Label2);
			this.GroupBox3.Controls.Add(this.Label1);
			this.GroupBox3.Controls.Add(this.ComboBox2);
			this.GroupBox3.Controls.Add(this.ComboBox1);
			this.GroupBox3.Location = new System.Drawing.Point(270, 13);
			this.GroupBox3.Name = "GroupBox3";
			this.GroupBox3.Size = new System.Drawing.Size(102, 154);
			this.GroupBox3.TabIndex = 4;
			this.GroupBox3.TabStop = false;
			this.GroupBox3.Text = "冻结范围";
			// 
			// Label2
			// 
			this.Label2.AutoSize = true;
			this.Label2.Location = new System.Drawing.Point(15, 89);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(65, 12);
			this.Label2.TabIndex = 1;
			this.Label2.Text = "冻结的列数";
			// 
			// Label1
			// 
			this.Label1.AutoSize = true;
			this.Label1.Location = new System.Drawing.Point(15, 29);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(65, 12);
			this.Label1.TabIndex = 1;
			this.Label1.Text = "冻结的行数";
			// 
			// ComboBox2
			// 
			this.ComboBox2.DropDownHeight = 200;
			this.ComboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboBox2.FormattingEnabled = true;
			this.ComboBox2.IntegralHeight = false;
			this.ComboBox2.Location = new System.Drawing.Point(17, 115);
			this.ComboBox2.Name = "ComboBox2";
			this.ComboBox2.Size = new System.Drawing.Size(63, 20);
			this.ComboBox2.TabIndex = 0;
			// 
			// ComboBox1
			// 
			this.ComboBox1.DropDownHeight = 200;
			this.ComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboBox1.FormattingEnabled = true;
			this.ComboBox1.IntegralHeight = false;
			this.ComboBox1.Location = new System.Drawing.Point(17, 56);
			this.ComboBox1.Name = "ComboBox1";
			this.ComboBox1.Size = new System.Drawing.Size(63, 20);
			this.ComboBox1.TabIndex = 0;
			// 
			// TSplitWindows
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(386, 357);
			this.Controls.Add(this.Button2);
			this.Controls.Add(this.GroupBox3);
			this.Controls.Add(this.Button3);
			this.Controls.Add(this.GroupBox8);
			this.Controls.Add(this.Button1);
			this.Controls.Add(this.GroupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TSplitWindows";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "批量冻结窗格";
			this.GroupBox1.ResumeLayout(false);
			this.GroupBox8.ResumeLayout(false);
			this.GroupBox8.PerformLayout();
			this.GroupBox3.ResumeLayout(false);
			this.GroupBox3.PerformLayout();
			this.ResumeLayout(false);
		}
		
		private System.Windows.Forms.GroupBox _GroupBox1;
		internal virtual System.Windows.Forms.GroupBox GroupBox1
		{
			get
			{
				return _GroupBox1;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_GroupBox1 = value;
			}
		}
		private System.Windows.Forms.GroupBox _GroupBox8;
		internal virtual System.Windows.Forms.GroupBox GroupBox8
		{
			get
			{
				return _GroupBox8;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_GroupBox8 = value;
			}
		}
		private System.Windows.Forms.Button _Button2;
		internal virtual System.Windows.Forms.Button Button2
		{
			get
			{
				return _Button2;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = this.Button2_Click;
				if (_Button2 != null)
				{
					_Button2.Click -= handler;
				}
				_Button2 = value;
				if (_Button2 != null)
				{
					_Button2.Click += handler;
				}
			}
		}
		private System.Windows.Forms.Button _Button1;
		internal virtual System.Windows.Forms.Button Button1
		{
			get
			{
				return _Button1;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = this.Button1_Click;
				if (_Button1 != null)
				{
					_Button1.Click -= handler;
				}
				_Button1 = value;
				if (_Button1 != null)
				{
					_Button1.Click += handler;
				}
			}
		}
		private System.Windows.Forms.CheckedListBox _CheckedListBox1;
		internal virtual System.Windows.Forms.CheckedListBox CheckedListBox1
		{
			get
			{
				return _CheckedListBox1;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = this.CheckedListBox1_SelectedIndexChanged;
				if (_CheckedListBox1 != null)
				{
					_CheckedListBox1.SelectedIndexChanged -= handler;
				}
				_CheckedListBox1 = value;
				if (_CheckedListBox1 != null)
				{
					_CheckedListBox1.SelectedIndexChanged += handler;
				}
			}
		}
		private System.Windows.Forms.GroupBox _GroupBox3;
		internal virtual System.Windows.Forms.GroupBox GroupBox3
		{
			get
			{
				return _GroupBox3;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_GroupBox3 = value;
			}
		}
		private System.Windows.Forms.ComboBox _ComboBox2;
		internal virtual System.Windows.Forms.ComboBox ComboBox2
		{
			get
			{
				return _ComboBox2;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_ComboBox2 = value;
			}
		}
		private System.Windows.Forms.ComboBox _ComboBox1;
		internal virtual System.Windows.Forms.ComboBox ComboBox1
		{
			get
			{
				return _ComboBox1;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_ComboBox1 = value;
			}
		}
		private System.Windows.Forms.Label _Label2;
		internal virtual System.Windows.Forms.Label Label2
		{
			get
			{
				return _Label2;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_Label2 = value;
			}
		}
		private System.Windows.Forms.Label _Label1;
		internal virtual System.Windows.Forms.Label Label1
		{
			get
			{
				return _Label1;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				_Label1 = value;
			}
		}
		private System.Windows.Forms.Button _Button3;
		internal virtual System.Windows.Forms.Button Button3
		{
			get
			{
				return _Button3;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = this.Button3_Click;
				if (_Button3 != null)
				{
					_Button3.Click -= handler;
				}
				_Button3 = value;
				if (_Button3 != null)
				{
					_Button3.Click += handler;
				}
			}
		}
		private System.Windows.Forms.RadioButton _RadioButton3;
		internal virtual System.Windows.Forms.RadioButton RadioButton3
		{
			get
			{
				return _RadioButton3;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = this.RadioButton3_CheckedChanged;
				if (_RadioButton3 != null)
				{
					_RadioButton3.CheckedChanged -= handler;
				}
				_RadioButton3 = value;
				if (_RadioButton3 != null)
				{
					_RadioButton3.CheckedChanged += handler;
				}
			}
		}
		private System.Windows.Forms.RadioButton _RadioButton2;
		internal virtual System.Windows.Forms.RadioButton RadioButton2
		{
			get
			{
				return _RadioButton2;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = this.RadioButton2_CheckedChanged;
				if (_RadioButton2 != null)
				{
					_RadioButton2.CheckedChanged -= handler;
				}
				_RadioButton2 = value;
				if (_RadioButton2 != null)
				{
					_RadioButton2.CheckedChanged += handler;
				}
			}
		}
		private System.Windows.Forms.RadioButton _RadioButton1;
		internal virtual System.Windows.Forms.RadioButton RadioButton1
		{
			get
			{
				return _RadioButton1;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				EventHandler handler = this.RadioButton1_CheckedChanged;
				if (_RadioButton1 != null)
				{
					_RadioButton1.CheckedChanged -= handler;
				}
				_RadioButton1 = value;
				if (_RadioButton1 != null)
				{
					_RadioButton1.CheckedChanged += handler;
				}
			}
		}
		#endregion 
		
		private void Button1_Click(object sender, EventArgs e)
		{
			foreach (var item in this.CheckedListBox1.CheckedItems)
			{
				// Each checked sheet is selected first because FreezePanes applies to the active
				// window, so it splits whichever sheet is showing at the time of the call.
				NewLateBinding.LateCall(BaseCode.ExcelMailerApp.ActiveWorkbook.Sheets[item.ToString()], null, "Select", new object[0], null, null, null, true);
				// Clearing any existing freeze first makes the new split start from the selected
				// cell rather than stacking on an old split.
				BaseCode.ExcelMailerApp.ActiveWindow.FreezePanes = false;
				// Combo item text equals its index (0 to 20), so SelectedIndex is the count itself
				// and the count plus one is the first unfrozen row or column.
				if (this.ComboBox1.SelectedIndex == 0)
				{
					if (this.ComboBox2.SelectedIndex == 0)
					{
						// With both counts at 0 the sheet is only unfrozen, and the next checked
						// sheet is handled.
						continue;
					}
					// Rows at 0 but columns above 0: selecting column n+1 freezes only the first n
					// columns. For example 3 columns selects column 4.
					NewLateBinding.LateCall(NewLateBinding.LateGet(BaseCode.ExcelMailerApp.ActiveWorkbook.Sheets[item.ToString()], null, "Columns", new object[1]
					{
						this.ComboBox2.SelectedIndex + 1
					}, null, null, null), null, "Select", new object[0], null, null, null, true);
				}
				else if (this.ComboBox2.SelectedIndex == 0)
				{
					// Columns at 0: selecting row n+1 freezes only the first n rows, e.g. 1 row
					// selects row 2.
					NewLateBinding.LateCall(NewLateBinding.LateGet(BaseCode.ExcelMailerApp.ActiveWorkbook.Sheets[item.ToString()], null, "Rows", new object[1]
					{
						this.ComboBox1.SelectedIndex + 1
					}, null, null, null), null, "Select", new object[0], null, null, null, true);
				}
				else
				{
					// Both counts above 0: the split goes above and left of cell (rows+1, cols+1),
					// e.g. 2 rows and 3 columns selects cell (3, 4).
					NewLateBinding.LateCall(NewLateBinding.LateGet(BaseCode.ExcelMailerApp.ActiveWorkbook.Sheets[item.ToString()], null, "Cells", new object[2]
					{
						this.ComboBox1.SelectedIndex + 1,
						this.ComboBox2.SelectedIndex + 1
					}, null, null, null), null, "Select", new object[0], null, null, null, true);
				}
				BaseCode.ExcelMailerApp.ActiveWindow.FreezePanes = true;
				// Moving the selection back to A1 after freezing leaves each sheet with the cursor
				// at its top-left instead of on the split cell.
				NewLateBinding.LateCall(NewLateBinding.LateGet(BaseCode.ExcelMailerApp.ActiveWorkbook.Sheets[item.ToString()], null, "Cells", new object[2]
				{
					1,
					1
				}, null, null, null), null, "Select", new object[0], null, null, null, true);
			}
		}

		private void TSplitWindows_Load(object sender, EventArgs e)
		{
			// Only sheets whose Visible is exactly true are listed; hidden and very hidden sheets
			// are skipped because they cannot be selected and activated.
			foreach (var sheet in BaseCode.ExcelMailerApp.ActiveWorkbook.Worksheets)
			{
				if (Operators.ConditionalCompareObjectEqual(NewLateBinding.LateGet(sheet, null, "Visible", new object[0], null, null, null), true, false))
				{
					this.CheckedListBox1.Items.Add(NewLateBinding.LateGet(sheet, null, "Name", new object[0], null, null, null));
				}
			}
			// Fills both drop-downs with 0 through 20, 21 items, so the item at index n is the
			// number n.
			int number = 0;
			do
			{
				this.ComboBox1.Items.Add(number);
				this.ComboBox2.Items.Add(number);
				number++;
			}
			while (number <= 20);
			// The default is one frozen row and no frozen columns.
			this.ComboBox1.SelectedIndex = 1;
			this.ComboBox2.SelectedIndex = 0;
			// Checking this radio button raises its CheckedChanged handler, so every listed sheet
			// starts ticked.
			this.RadioButton1.Checked = true;
		}

		private void Button2_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void Button3_Click(object sender, EventArgs e)
		{
			foreach (var item in this.CheckedListBox1.CheckedItems)
			{
				// The sheet is activated first for the same reason as when freezing: FreezePanes
				// only affects the active window.
				NewLateBinding.LateCall(BaseCode.ExcelMailerApp.ActiveWorkbook.Sheets[item.ToString()], null, "Select", new object[0], null, null, null, true);
				BaseCode.ExcelMailerApp.ActiveWindow.FreezePanes = false;
			}
		}

		private void CheckedListBox1_SelectedIndexChanged(object sender, EventArgs e)
		{
			// A click selects an item, and this toggles its tick, so one click changes the check
			// state. The radio handlers set SelectedIndex to -1, which raises this event too; the
			// guard skips that case.
			if (this.CheckedListBox1.SelectedIndex != -1)
			{
				// Flipping the current state instead of setting it lets a second click on the same
				// row untick it.
				this.CheckedListBox1.SetItemChecked(this.CheckedListBox1.SelectedIndex, !this.CheckedListBox1.GetItemChecked(this.CheckedListBox1.SelectedIndex));
			}
		}

		private void RadioButton1_CheckedChanged(object sender, EventArgs e)
		{
			// The selection is cleared so that the highlight does not point at a row whose tick is
			// about to be changed in bulk.
			this.CheckedListBox1.SelectedIndex = -1;
			if (this.RadioButton1.Checked)
			{
				// With an empty list this is -1 and the loop body never runs.
				int lastIndex = this.CheckedListBox1.Items.Count - 1;
				for (int index = 0; index <= lastIndex; index++)
				{
					this.CheckedListBox1.SetItemChecked(index, true);
				}
			}
		}

		private void RadioButton2_CheckedChanged(object sender, EventArgs e)
		{
			// CheckedChanged also fires on the button being unchecked; only the button that became
			// checked does the work.
			this.CheckedListBox1.SelectedIndex = -1;
			if (this.RadioButton2.Checked)
			{
				int lastIndex = this.CheckedListBox1.Items.Count - 1;
				for (int index = 0; index <= lastIndex; index++)
				{
					// Each item's tick is inverted one by one, so items ticked by hand since the
					// last shortcut are inverted as well.
					if (this.CheckedListBox1.GetItemChecked(index))
					{
						this.CheckedListBox1.SetItemChecked(index, false);
					}
					else
					{
						this.CheckedListBox1.SetItemChecked(index, true);
					}
				}
			}
		}

		private void RadioButton3_CheckedChanged(object sender, EventArgs e)
		{
			// The same pattern as select all, but it clears every tick.
			this.CheckedListBox1.SelectedIndex = -1;
			if (this.RadioButton3.Checked)
			{
				int lastIndex = this.CheckedListBox1.Items.Count - 1;
				for (int index = 0; index <= lastIndex; index++)
				{
					this.CheckedListBox1.SetItemChecked(index, false);
				}
			}
		}
	}

}
