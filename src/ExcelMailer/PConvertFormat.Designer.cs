namespace ExcelMailer
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public partial class PConvertFormat : global::System.Windows.Forms.Form
	{
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public PConvertFormat() : base()
		{
			this.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.PConvertFormat_KeyPress);
			InitializeComponent();
		}
		[global::System.Diagnostics.DebuggerNonUserCode()]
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
		private global::System.ComponentModel.IContainer components;
		[global::System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(PConvertFormat));
			this.GroupBox2 = new global::System.Windows.Forms.GroupBox();
			this.Button3 = new global::System.Windows.Forms.Button();
			this.TextBox1 = new global::System.Windows.Forms.TextBox();
			this.Label6 = new global::System.Windows.Forms.Label();
			this.GroupBox3 = new global::System.Windows.Forms.GroupBox();
			this.Button2 = new global::System.Windows.Forms.Button();
			this.Button1 = new global::System.Windows.Forms.Button();
			this.GroupBox1 = new global::System.Windows.Forms.GroupBox();
			this.RadioButton3 = new global::System.Windows.Forms.RadioButton();
			this.RadioButton4 = new global::System.Windows.Forms.RadioButton();
			this.RadioButton2 = new global::System.Windows.Forms.RadioButton();
			this.RadioButton1 = new global::System.Windows.Forms.RadioButton();
			this.GroupBox2.SuspendLayout();
			this.GroupBox3.SuspendLayout();
			this.GroupBox1.SuspendLayout();
			this.SuspendLayout();
			//
			//GroupBox2
			//
			this.GroupBox2.Controls.Add(this.Button3);
			this.GroupBox2.Controls.Add(this.TextBox1);
			this.GroupBox2.Controls.Add(this.Label6);
			this.GroupBox2.Location = new global::System.Drawing.Point(12, 12);
			this.GroupBox2.Name = "GroupBox2";
			this.GroupBox2.Size = new global::System.Drawing.Size(448, 53);
			this.GroupBox2.TabIndex = 5;
			this.GroupBox2.TabStop = false;
			//
			//Button3
			//
			this.Button3.Location = new global::System.Drawing.Point(379, 18);
			this.Button3.Name = "Button3";
			this.Button3.Size = new global::System.Drawing.Size(56, 23);
			this.Button3.TabIndex = 28;
			this.Button3.Text = "浏览";
			this.Button3.UseVisualStyleBackColor = true;
			//
			//TextBox1
			//
			this.TextBox1.Location = new global::System.Drawing.Point(65, 20);
			this.TextBox1.Name = "TextBox1";
			this.TextBox1.ReadOnly = true;
			this.TextBox1.Size = new global::System.Drawing.Size(308, 21);
			this.TextBox1.TabIndex = 29;
			this.TextBox1.TabStop = false;
			//
			//Label6
			//
			this.Label6.AutoSize = true;
			this.Label6.Location = new global::System.Drawing.Point(10, 23);
			this.Label6.Name = "Label6";
			this.Label6.Size = new global::System.Drawing.Size(53, 12);
			this.Label6.TabIndex = 27;
			this.Label6.Text = "数据位置";
			//
			//GroupBox3
			//
			this.GroupBox3.Controls.Add(this.Button2);
			this.GroupBox3.Controls.Add(this.Button1);
			this.GroupBox3.Location = new global::System.Drawing.Point(12, 151);
			this.GroupBox3.Name = "GroupBox3";
			this.GroupBox3.Size = new global::System.Drawing.Size(449, 57);
			this.GroupBox3.TabIndex = 7;
			this.GroupBox3.TabStop = false;
			//
			//Button2
			//
			this.Button2.Location = new global::System.Drawing.Point(329, 20);
			this.Button2.Name = "Button2";
			this.Button2.Size = new global::System.Drawing.Size(75, 23);
			this.Button2.TabIndex = 7;
			this.Button2.Text = "取消";
			this.Button2.UseVisualStyleBackColor = true;
			//
			//Button1
			//
			this.Button1.Location = new global::System.Drawing.Point(43, 20);
			this.Button1.Name = "Button1";
			this.Button1.Size = new global::System.Drawing.Size(75, 23);
			this.Button1.TabIndex = 0;
			this.Button1.Text = "确定";
			this.Button1.UseVisualStyleBackColor = true;
			//
			//GroupBox1
			//
			this.GroupBox1.Controls.Add(this.RadioButton3);
			this.GroupBox1.Controls.Add(this.RadioButton4);
			this.GroupBox1.Controls.Add(this.RadioButton2);
			this.GroupBox1.Controls.Add(this.RadioButton1);
			this.GroupBox1.Location = new global::System.Drawing.Point(12, 71);
			this.GroupBox1.Name = "GroupBox1";
			this.GroupBox1.Size = new global::System.Drawing.Size(449, 74);
			this.GroupBox1.TabIndex = 8;
			this.GroupBox1.TabStop = false;
			this.GroupBox1.Text = "请选择目标文件类型";
			//
			//RadioButton3
			//
			this.RadioButton3.AutoSize = true;
			this.RadioButton3.Location = new global::System.Drawing.Point(12, 43);
			this.RadioButton3.Name = "RadioButton3";
			this.RadioButton3.Size = new global::System.Drawing.Size(185, 16);
			this.RadioButton3.TabIndex = 1;
			this.RadioButton3.Text = "Excel97-2003工作簿（*.xls）";
			this.RadioButton3.UseVisualStyleBackColor = true;
			//
			//RadioButton4
			//
			this.RadioButton4.AutoSize = true;
			this.RadioButton4.Location = new global::System.Drawing.Point(224, 43);
			this.RadioButton4.Name = "RadioButton4";
			this.RadioButton4.Size = new global::System.Drawing.Size(185, 16);
			this.RadioButton4.TabIndex = 1;
			this.RadioButton4.Text = "Excel二进制工作簿（*.xlsb）";
			this.RadioButton4.UseVisualStyleBackColor = true;
			//
			//RadioButton2
			//
			this.RadioButton2.AutoSize = true;
			this.RadioButton2.Location = new global::System.Drawing.Point(224, 21);
			this.RadioButton2.Name = "RadioButton2";
			this.RadioButton2.Size = new global::System.Drawing.Size(197, 16);
			this.RadioButton2.TabIndex = 1;
			this.RadioButton2.Text = "Excel启用宏的工作簿（*.xlsm）";
			this.RadioButton2.UseVisualStyleBackColor = true;
			//
			//RadioButton1
			//
			this.RadioButton1.AutoSize = true;
			this.RadioButton1.Checked = true;
			this.RadioButton1.Location = new global::System.Drawing.Point(12, 21);
			this.RadioButton1.Name = "RadioButton1";
			this.RadioButton1.Size = new global::System.Drawing.Size(149, 16);
			this.RadioButton1.TabIndex = 0;
			this.RadioButton1.TabStop = true;
			this.RadioButton1.Text = "Excel工作簿（*.xlsx）";
			this.RadioButton1.UseVisualStyleBackColor = true;
			//
			//PConvertFormat
			//
			this.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 12f);
			this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new global::System.Drawing.Size(472, 222);
			this.Controls.Add(this.GroupBox1);
			this.Controls.Add(this.GroupBox3);
			this.Controls.Add(this.GroupBox2);
			this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((global::System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PConvertFormat";
			this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "批量转换文件格式";
			this.GroupBox2.ResumeLayout(false);
			this.GroupBox2.PerformLayout();
			this.GroupBox3.ResumeLayout(false);
			this.GroupBox1.ResumeLayout(false);
			this.GroupBox1.PerformLayout();
			this.ResumeLayout(false);
		}
		internal global::System.Windows.Forms.GroupBox GroupBox2;
		private global::System.Windows.Forms.Button _Button3;
		internal global::System.Windows.Forms.Button Button3 {
			get { return _Button3; }
			set {
				if (_Button3 != null) {
					_Button3.Click -= Button3_Click;
				}
				_Button3 = value;
				if (_Button3 != null) {
					_Button3.Click += Button3_Click;
				}
			}
		}
		internal global::System.Windows.Forms.TextBox TextBox1;
		internal global::System.Windows.Forms.Label Label6;
		internal global::System.Windows.Forms.GroupBox GroupBox3;
		private global::System.Windows.Forms.Button _Button2;
		internal global::System.Windows.Forms.Button Button2 {
			get { return _Button2; }
			set {
				if (_Button2 != null) {
					_Button2.Click -= Button2_Click;
				}
				_Button2 = value;
				if (_Button2 != null) {
					_Button2.Click += Button2_Click;
				}
			}
		}
		private global::System.Windows.Forms.Button _Button1;
		internal global::System.Windows.Forms.Button Button1 {
			get { return _Button1; }
			set {
				if (_Button1 != null) {
					_Button1.Click -= Button1_Click;
				}
				_Button1 = value;
				if (_Button1 != null) {
					_Button1.Click += Button1_Click;
				}
			}
		}
		internal global::System.Windows.Forms.GroupBox GroupBox1;
		internal global::System.Windows.Forms.RadioButton RadioButton1;
		internal global::System.Windows.Forms.RadioButton RadioButton2;
		internal global::System.Windows.Forms.RadioButton RadioButton3;
		internal global::System.Windows.Forms.RadioButton RadioButton4;
	}
}
