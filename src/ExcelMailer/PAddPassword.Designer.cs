using Microsoft.VisualBasic.CompilerServices;
namespace ExcelMailer
{
    [DesignerGenerated()]
    public partial class PAddPassword : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;

        [System.Runtime.CompilerServices.AccessedThroughProperty("Button5")]
        private System.Windows.Forms.Button _Button5;
        [System.Runtime.CompilerServices.AccessedThroughProperty("Button2")]
        private System.Windows.Forms.Button _Button2;
        [System.Runtime.CompilerServices.AccessedThroughProperty("Button1")]
        private System.Windows.Forms.Button _Button1;
        [System.Runtime.CompilerServices.AccessedThroughProperty("RadioButton2")]
        private System.Windows.Forms.RadioButton _RadioButton2;
        [System.Runtime.CompilerServices.AccessedThroughProperty("RadioButton1")]
        private System.Windows.Forms.RadioButton _RadioButton1;

        #region Windows 窗体设计器生成的代码

        public PAddPassword()
        {
            base.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PAddPassword_KeyPress);
            base.Load += new System.EventHandler(this.PAddPassword_Load);
            this.InitializeComponent();
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && (this.components != null))
                {
                    this.components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PAddPassword));
            this.GroupBox1 = new System.Windows.Forms.GroupBox();
            this.TextBox1 = new System.Windows.Forms.TextBox();
            this.CheckBox1 = new System.Windows.Forms.CheckBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.GroupBox2 = new System.Windows.Forms.GroupBox();
            this.Button5 = new System.Windows.Forms.Button();
            this.TextBox2 = new System.Windows.Forms.TextBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.GroupBox3 = new System.Windows.Forms.GroupBox();
            this.Button2 = new System.Windows.Forms.Button();
            this.Button1 = new System.Windows.Forms.Button();
            this.RadioButton1 = new System.Windows.Forms.RadioButton();
            this.RadioButton2 = new System.Windows.Forms.RadioButton();
            this.GroupBox4 = new System.Windows.Forms.GroupBox();
            this.Label3 = new System.Windows.Forms.Label();
            this.ComboBox1 = new System.Windows.Forms.ComboBox();
            this.GroupBox5 = new System.Windows.Forms.GroupBox();
            this.GroupBox6 = new System.Windows.Forms.GroupBox();
            this.GroupBox7 = new System.Windows.Forms.GroupBox();
            this.GroupBox8 = new System.Windows.Forms.GroupBox();
            this.Label4 = new System.Windows.Forms.Label();
            this.ComboBox2 = new System.Windows.Forms.ComboBox();
            this.Label5 = new System.Windows.Forms.Label();
            this.ComboBox3 = new System.Windows.Forms.ComboBox();
            this.Label6 = new System.Windows.Forms.Label();
            this.ComboBox4 = new System.Windows.Forms.ComboBox();
            this.Label7 = new System.Windows.Forms.Label();
            this.ComboBox5 = new System.Windows.Forms.ComboBox();
            this.GroupBox1.SuspendLayout();
            this.GroupBox2.SuspendLayout();
            this.GroupBox3.SuspendLayout();
            this.GroupBox4.SuspendLayout();
            this.GroupBox5.SuspendLayout();
            this.GroupBox6.SuspendLayout();
            this.GroupBox7.SuspendLayout();
            this.GroupBox8.SuspendLayout();
            this.SuspendLayout();
            //
            //GroupBox1
            //
            this.GroupBox1.Controls.Add(this.GroupBox8);
            this.GroupBox1.Controls.Add(this.GroupBox4);
            this.GroupBox1.Controls.Add(this.GroupBox7);
            this.GroupBox1.Controls.Add(this.RadioButton2);
            this.GroupBox1.Controls.Add(this.GroupBox6);
            this.GroupBox1.Controls.Add(this.RadioButton1);
            this.GroupBox1.Controls.Add(this.GroupBox5);
            this.GroupBox1.Controls.Add(this.TextBox1);
            this.GroupBox1.Controls.Add(this.CheckBox1);
            this.GroupBox1.Controls.Add(this.Label2);
            this.GroupBox1.Location = new System.Drawing.Point(12, 71);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Size = new System.Drawing.Size(449, 120);
            this.GroupBox1.TabIndex = 0;
            this.GroupBox1.TabStop = false;
            //
            //TextBox1
            //
            this.TextBox1.Location = new System.Drawing.Point(13, 83);
            this.TextBox1.Name = "TextBox1";
            this.TextBox1.Size = new System.Drawing.Size(423, 21);
            this.TextBox1.TabIndex = 30;
            this.TextBox1.TabStop = false;
            //
            //CheckBox1
            //
            this.CheckBox1.AutoSize = true;
            this.CheckBox1.Location = new System.Drawing.Point(358, 22);
            this.CheckBox1.Name = "CheckBox1";
            this.CheckBox1.Size = new System.Drawing.Size(84, 16);
            this.CheckBox1.TabIndex = 5;
            this.CheckBox1.Text = "覆盖原文件";
            this.CheckBox1.UseVisualStyleBackColor = true;
            //
            //Label2
            //
            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point(11, 54);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(209, 12);
            this.Label2.TabIndex = 0;
            this.Label2.Text = "请在下方文本框中输入文档的打开密码";
            //
            //GroupBox2
            //
            this.GroupBox2.Controls.Add(this.Button5);
            this.GroupBox2.Controls.Add(this.TextBox2);
            this.GroupBox2.Controls.Add(this.Label1);
            this.GroupBox2.Location = new System.Drawing.Point(12, 12);
            this.GroupBox2.Name = "GroupBox2";
            this.GroupBox2.Size = new System.Drawing.Size(448, 53);
            this.GroupBox2.TabIndex = 4;
            this.GroupBox2.TabStop = false;
            //
            //Button5
            //
            this.Button5.Location = new System.Drawing.Point(355, 18);
            this.Button5.Name = "Button5";
            this.Button5.Size = new System.Drawing.Size(80, 23);
            this.Button5.TabIndex = 28;
            this.Button5.Text = "浏览";
            this.Button5.UseVisualStyleBackColor = true;
            //
            //TextBox2
            //
            this.TextBox2.Location = new System.Drawing.Point(65, 20);
            this.TextBox2.Name = "TextBox2";
            this.TextBox2.ReadOnly = true;
            this.TextBox2.Size = new System.Drawing.Size(284, 21);
            this.TextBox2.TabIndex = 29;
            this.TextBox2.TabStop = false;
            //
            //Label1
            //
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(10, 23);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(53, 12);
            this.Label1.TabIndex = 27;
            this.Label1.Text = "数据位置";
            //
            //GroupBox3
            //
            this.GroupBox3.Controls.Add(this.Button2);
            this.GroupBox3.Controls.Add(this.Button1);
            this.GroupBox3.Location = new System.Drawing.Point(12, 197);
            this.GroupBox3.Name = "GroupBox3";
            this.GroupBox3.Size = new System.Drawing.Size(449, 57);
            this.GroupBox3.TabIndex = 6;
            this.GroupBox3.TabStop = false;
            //
            //Button2
            //
            this.Button2.Location = new System.Drawing.Point(329, 20);
            this.Button2.Name = "Button2";
            this.Button2.Size = new System.Drawing.Size(75, 23);
            this.Button2.TabIndex = 7;
            this.Button2.Text = "取消";
            this.Button2.UseVisualStyleBackColor = true;
            //
            //Button1
            //
            this.Button1.Location = new System.Drawing.Point(43, 20);
            this.Button1.Name = "Button1";
            this.Button1.Size = new System.Drawing.Size(75, 23);
            this.Button1.TabIndex = 0;
            this.Button1.Text = "确定";
            this.Button1.UseVisualStyleBackColor = true;
            //
            //RadioButton1
            //
            this.RadioButton1.AutoSize = true;
            this.RadioButton1.Checked = true;
            this.RadioButton1.Location = new System.Drawing.Point(12, 21);
            this.RadioButton1.Name = "RadioButton1";
            this.RadioButton1.Size = new System.Drawing.Size(107, 16);
            this.RadioButton1.TabIndex = 31;
            this.RadioButton1.TabStop = true;
            this.RadioButton1.Text = "统一的固定密码";
            this.RadioButton1.UseVisualStyleBackColor = true;
            //
            //RadioButton2
            //
            this.RadioButton2.AutoSize = true;
            this.RadioButton2.Location = new System.Drawing.Point(173, 21);
            this.RadioButton2.Name = "RadioButton2";
            this.RadioButton2.Size = new System.Drawing.Size(143, 16);
            this.RadioButton2.TabIndex = 31;
            this.RadioButton2.Text = "从待加密文档中取密码";
            this.RadioButton2.UseVisualStyleBackColor = true;
            //
            //GroupBox4
            //
            this.GroupBox4.Controls.Add(this.Label3);
            this.GroupBox4.Controls.Add(this.ComboBox1);
            this.GroupBox4.Location = new System.Drawing.Point(10, 41);
            this.GroupBox4.Name = "GroupBox4";
            this.GroupBox4.Size = new System.Drawing.Size(81, 66);
            this.GroupBox4.TabIndex = 8;
            this.GroupBox4.TabStop = false;
            //
            //Label3
            //
            this.Label3.AutoSize = true;
            this.Label3.Location = new System.Drawing.Point(7, 16);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(65, 12);
            this.Label3.TabIndex = 37;
            this.Label3.Text = "工作表索引";
            //
            //ComboBox1
            //
            this.ComboBox1.DropDownHeight = 300;
            this.ComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox1.FormattingEnabled = true;
            this.ComboBox1.IntegralHeight = false;
            this.ComboBox1.ItemHeight = 12;
            this.ComboBox1.Location = new System.Drawing.Point(6, 35);
            this.ComboBox1.MaxDropDownItems = 10;
            this.ComboBox1.Name = "ComboBox1";
            this.ComboBox1.Size = new System.Drawing.Size(67, 20);
            this.ComboBox1.TabIndex = 36;
            //
            //GroupBox5
            //
            this.GroupBox5.Controls.Add(this.Label4);
            this.GroupBox5.Controls.Add(this.ComboBox2);
            this.GroupBox5.Location = new System.Drawing.Point(97, 41);
            this.GroupBox5.Name = "GroupBox5";
            this.GroupBox5.Size = new System.Drawing.Size(81, 66);
            this.GroupBox5.TabIndex = 7;
            this.GroupBox5.TabStop = false;
            //
            //GroupBox6
            //
            this.GroupBox6.Controls.Add(this.Label5);
            this.GroupBox6.Controls.Add(this.ComboBox3);
            this.GroupBox6.Location = new System.Drawing.Point(184, 41);
            this.GroupBox6.Name = "GroupBox6";
            this.GroupBox6.Size = new System.Drawing.Size(81, 66);
            this.GroupBox6.TabIndex = 7;
            this.GroupBox6.TabStop = false;
            //
            //GroupBox7
            //
            this.GroupBox7.Controls.Add(this.Label6);
            this.GroupBox7.Controls.Add(this.ComboBox4);
            this.GroupBox7.Location = new System.Drawing.Point(271, 41);
            this.GroupBox7.Name = "GroupBox7";
            this.GroupBox7.Size = new System.Drawing.Size(81, 66);
            this.GroupBox7.TabIndex = 7;
            this.GroupBox7.TabStop = false;
            //
            //GroupBox8
            //
            this.GroupBox8.Controls.Add(this.Label7);
            this.GroupBox8.Controls.Add(this.ComboBox5);
            this.GroupBox8.Location = new System.Drawing.Point(358, 40);
            this.GroupBox8.Name = "GroupBox8";
            this.GroupBox8.Size = new System.Drawing.Size(81, 67);
            this.GroupBox8.TabIndex = 7;
            this.GroupBox8.TabStop = false;
            //
            //Label4
            //
            this.Label4.AutoSize = true;
            this.Label4.Location = new System.Drawing.Point(9, 15);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(65, 12);
            this.Label4.TabIndex = 38;
            this.Label4.Text = "密码所在行";
            //
            //ComboBox2
            //
            this.ComboBox2.DropDownHeight = 300;
            this.ComboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox2.FormattingEnabled = true;
            this.ComboBox2.IntegralHeight = false;
            this.ComboBox2.Location = new System.Drawing.Point(8, 34);
            this.ComboBox2.MaxDropDownItems = 10;
            this.ComboBox2.Name = "ComboBox2";
            this.ComboBox2.Size = new System.Drawing.Size(67, 20);
            this.ComboBox2.TabIndex = 37;
            //
            //Label5
            //
            this.Label5.AutoSize = true;
            this.Label5.Location = new System.Drawing.Point(8, 15);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(65, 12);
            this.Label5.TabIndex = 39;
            this.Label5.Text = "密码所在列";
            //
            //ComboBox3
            //
            this.ComboBox3.DropDownHeight = 300;
            this.ComboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox3.FormattingEnabled = true;
            this.ComboBox3.IntegralHeight = false;
            this.ComboBox3.Location = new System.Drawing.Point(7, 34);
            this.ComboBox3.MaxDropDownItems = 10;
            this.ComboBox3.Name = "ComboBox3";
            this.ComboBox3.Size = new System.Drawing.Size(67, 20);
            this.ComboBox3.TabIndex = 38;
            //
            //Label6
            //
            this.Label6.AutoSize = true;
            this.Label6.Location = new System.Drawing.Point(15, 14);
            this.Label6.Name = "Label6";
            this.Label6.Size = new System.Drawing.Size(53, 12);
            this.Label6.TabIndex = 40;
            this.Label6.Text = "截取方向";
            this.Label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //ComboBox4
            //
            this.ComboBox4.DropDownHeight = 300;
            this.ComboBox4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox4.FormattingEnabled = true;
            this.ComboBox4.IntegralHeight = false;
            this.ComboBox4.Location = new System.Drawing.Point(8, 34);
            this.ComboBox4.MaxDropDownItems = 10;
            this.ComboBox4.Name = "ComboBox4";
            this.ComboBox4.Size = new System.Drawing.Size(67, 20);
            this.ComboBox4.TabIndex = 39;
            //
            //Label7
            //
            this.Label7.AutoSize = true;
            this.Label7.Location = new System.Drawing.Point(15, 15);
            this.Label7.Name = "Label7";
            this.Label7.Size = new System.Drawing.Size(53, 12);
            this.Label7.TabIndex = 41;
            this.Label7.Text = "密码长度";
            //
            //ComboBox5
            //
            this.ComboBox5.DropDownHeight = 300;
            this.ComboBox5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox5.FormattingEnabled = true;
            this.ComboBox5.IntegralHeight = false;
            this.ComboBox5.Location = new System.Drawing.Point(8, 34);
            this.ComboBox5.MaxDropDownItems = 10;
            this.ComboBox5.Name = "ComboBox5";
            this.ComboBox5.Size = new System.Drawing.Size(67, 20);
            this.ComboBox5.TabIndex = 40;
            //
            //PAddPassword
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(472, 264);
            this.Controls.Add(this.GroupBox3);
            this.Controls.Add(this.GroupBox2);
            this.Controls.Add(this.GroupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PAddPassword";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "批量加密";
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            this.GroupBox2.ResumeLayout(false);
            this.GroupBox2.PerformLayout();
            this.GroupBox3.ResumeLayout(false);
            this.GroupBox4.ResumeLayout(false);
            this.GroupBox4.PerformLayout();
            this.GroupBox5.ResumeLayout(false);
            this.GroupBox5.PerformLayout();
            this.GroupBox6.ResumeLayout(false);
            this.GroupBox6.PerformLayout();
            this.GroupBox7.ResumeLayout(false);
            this.GroupBox7.PerformLayout();
            this.GroupBox8.ResumeLayout(false);
            this.GroupBox8.PerformLayout();
            this.ResumeLayout(false);
        }

        internal virtual System.Windows.Forms.GroupBox GroupBox1 { get; set; }
        internal virtual System.Windows.Forms.Label Label2 { get; set; }
        internal virtual System.Windows.Forms.GroupBox GroupBox2 { get; set; }

        internal virtual System.Windows.Forms.Button Button5
        {
            get {
                return _Button5;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.EventHandler value_Click = this.Button5_Click;
                if (this._Button5 != null)
                {
                    this._Button5.Click -= value_Click;
                }

                this._Button5 = value;
                if (this._Button5 != null)
                {
                    this._Button5.Click += value_Click;
                }
            }
        }

        internal virtual System.Windows.Forms.TextBox TextBox2 { get; set; }
        internal virtual System.Windows.Forms.Label Label1 { get; set; }
        internal virtual System.Windows.Forms.TextBox TextBox1 { get; set; }
        internal virtual System.Windows.Forms.CheckBox CheckBox1 { get; set; }
        internal virtual System.Windows.Forms.GroupBox GroupBox3 { get; set; }

        internal virtual System.Windows.Forms.Button Button2
        {
            get {
                return _Button2;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.EventHandler value_Click = this.Button2_Click;
                if (this._Button2 != null)
                {
                    this._Button2.Click -= value_Click;
                }

                this._Button2 = value;
                if (this._Button2 != null)
                {
                    this._Button2.Click += value_Click;
                }
            }
        }

        internal virtual System.Windows.Forms.Button Button1
        {
            get {
                return _Button1;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.EventHandler value_Click = this.Button1_Click;
                if (this._Button1 != null)
                {
                    this._Button1.Click -= value_Click;
                }

                this._Button1 = value;
                if (this._Button1 != null)
                {
                    this._Button1.Click += value_Click;
                }
            }
        }

        internal virtual System.Windows.Forms.RadioButton RadioButton2
        {
            get {
                return _RadioButton2;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.EventHandler value_CheckedChanged = this.RadioButton2_CheckedChanged;
                if (this._RadioButton2 != null)
                {
                    this._RadioButton2.CheckedChanged -= value_CheckedChanged;
                }

                this._RadioButton2 = value;
                if (this._RadioButton2 != null)
                {
                    this._RadioButton2.CheckedChanged += value_CheckedChanged;
                }
            }
        }

        internal virtual System.Windows.Forms.RadioButton RadioButton1
        {
            get {
                return _RadioButton1;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                System.EventHandler value_CheckedChanged = this.RadioButton1_CheckedChanged;
                if (this._RadioButton1 != null)
                {
                    this._RadioButton1.CheckedChanged -= value_CheckedChanged;
                }

                this._RadioButton1 = value;
                if (this._RadioButton1 != null)
                {
                    this._RadioButton1.CheckedChanged += value_CheckedChanged;
                }
            }
        }

        internal virtual System.Windows.Forms.GroupBox GroupBox8 { get; set; }
        internal virtual System.Windows.Forms.Label Label7 { get; set; }
        internal virtual System.Windows.Forms.ComboBox ComboBox5 { get; set; }
        internal virtual System.Windows.Forms.GroupBox GroupBox4 { get; set; }
        internal virtual System.Windows.Forms.Label Label3 { get; set; }
        internal virtual System.Windows.Forms.ComboBox ComboBox1 { get; set; }
        internal virtual System.Windows.Forms.GroupBox GroupBox7 { get; set; }
        internal virtual System.Windows.Forms.Label Label6 { get; set; }
        internal virtual System.Windows.Forms.ComboBox ComboBox4 { get; set; }
        internal virtual System.Windows.Forms.GroupBox GroupBox6 { get; set; }
        internal virtual System.Windows.Forms.Label Label5 { get; set; }
        internal virtual System.Windows.Forms.ComboBox ComboBox3 { get; set; }
        internal virtual System.Windows.Forms.GroupBox GroupBox5 { get; set; }
        internal virtual System.Windows.Forms.Label Label4 { get; set; }
        internal virtual System.Windows.Forms.ComboBox ComboBox2 { get; set; }
        #endregion
    }
}
