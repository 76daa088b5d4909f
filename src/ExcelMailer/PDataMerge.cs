using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.Office.Interop.Excel;
using System.IO;
using static System.Math;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace ExcelMailer
{
    [DesignerGenerated()]
    public class PDataMerge : System.Windows.Forms.Form
    {
        /// <summary>
        /// These two handlers are attached directly. The others are attached by the control
        /// property setters when InitializeComponent assigns the controls.
        /// </summary>
        public PDataMerge()
        {
            KeyDown += PDataMerge_KeyDown;
            Load += PDataMerge_Load;
            InitializeComponent();
        }

        //窗体重写dispose方法以清除组件列表
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                // Only the designer container is disposed here. Controls are disposed by the base
                // form.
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

        //Windows窗体设计器所必需的
        private System.ComponentModel.IContainer components;

        //注意:以下过程是Windows窗体设计器所必需的
        //可以使用Windows窗体设计器修改此过程。
        //不要使用代码编辑器修改它。
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PDataMerge));
            this.GroupBox1 = new System.Windows.Forms.GroupBox();
            this.RadioButton3 = new System.Windows.Forms.RadioButton();
            this.RadioButton2 = new System.Windows.Forms.RadioButton();
            this.RadioButton1 = new System.Windows.Forms.RadioButton();
            this.GroupBox2 = new System.Windows.Forms.GroupBox();
            this.CheckBox1 = new System.Windows.Forms.CheckBox();
            this.Button5 = new System.Windows.Forms.Button();
            this.TextBox3 = new System.Windows.Forms.TextBox();
            this.Label6 = new System.Windows.Forms.Label();
            this.GroupBox8 = new System.Windows.Forms.GroupBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.Label1 = new System.Windows.Forms.Label();
            this.Label7 = new System.Windows.Forms.Label();
            this.TextBox1 = new System.Windows.Forms.TextBox();
            this.Button2 = new System.Windows.Forms.Button();
            this.Button1 = new System.Windows.Forms.Button();
            this.ListBox2 = new System.Windows.Forms.ListBox();
            this.ListBox1 = new System.Windows.Forms.ListBox();
            this.GroupBox4 = new System.Windows.Forms.GroupBox();
            this.RadioButton7 = new System.Windows.Forms.RadioButton();
            this.RadioButton6 = new System.Windows.Forms.RadioButton();
            this.GroupBox7 = new System.Windows.Forms.GroupBox();
            this.ComboBox4 = new System.Windows.Forms.ComboBox();
            this.ComboBox3 = new System.Windows.Forms.ComboBox();
            this.Label9 = new System.Windows.Forms.Label();
            this.Label5 = new System.Windows.Forms.Label();
            this.GroupBox6 = new System.Windows.Forms.GroupBox();
            this.ComboBox2 = new System.Windows.Forms.ComboBox();
            this.ComboBox1 = new System.Windows.Forms.ComboBox();
            this.Label4 = new System.Windows.Forms.Label();
            this.Label3 = new System.Windows.Forms.Label();
            this.GroupBox5 = new System.Windows.Forms.GroupBox();
            this.TextBox2 = new System.Windows.Forms.TextBox();
            this.Label8 = new System.Windows.Forms.Label();
            this.GroupBox9 = new System.Windows.Forms.GroupBox();
            this.Button7 = new System.Windows.Forms.Button();
            this.Button6 = new System.Windows.Forms.Button();
            this.RadioButton4 = new System.Windows.Forms.RadioButton();
            this.RadioButton5 = new System.Windows.Forms.RadioButton();
            this.GroupBox3 = new System.Windows.Forms.GroupBox();
            this.GroupBox10 = new System.Windows.Forms.GroupBox();
            this.CheckBox3 = new System.Windows.Forms.CheckBox();
            this.CheckBox2 = new System.Windows.Forms.CheckBox();
            this.GroupBox1.SuspendLayout();
            this.GroupBox2.SuspendLayout();
            this.GroupBox8.SuspendLayout();
            this.GroupBox4.SuspendLayout();
            this.GroupBox7.SuspendLayout();
            this.GroupBox6.SuspendLayout();
            this.GroupBox5.SuspendLayout();
            this.GroupBox9.SuspendLayout();
            this.GroupBox3.SuspendLayout();
            this.GroupBox10.SuspendLayout();
            this.SuspendLayout();
            // 
            // GroupBox1
            // 
            this.GroupBox1.Controls.Add(this.RadioButton3);
            this.GroupBox1.Controls.Add(this.RadioButton2);
            this.GroupBox1.Controls.Add(this.RadioButton1);
            this.GroupBox1.Location = new System.Drawing.Point(12, 5);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Size = new System.Drawing.Size(575, 42);
            this.GroupBox1.TabIndex = 2;
            this.GroupBox1.TabStop = false;
            // 
            // RadioButton3
            // 
            this.RadioButton3.AutoSize = true;
            this.RadioButton3.Location = new System.Drawing.Point(438, 16);
            this.RadioButton3.Name = "RadioButton3";
            this.RadioButton3.Size = new System.Drawing.Size(131, 16);
            this.RadioButton3.TabIndex = 3;
            this.RadioButton3.Text = "工作表合并为工作表";
            this.RadioButton3.UseVisualStyleBackColor = true;
            // 
            // RadioButton2
            // 
            this.RadioButton2.AutoSize = true;
            this.RadioButton2.Location = new System.Drawing.Point(226, 16);
            this.RadioButton2.Name = "RadioButton2";
            this.RadioButton2.Size = new System.Drawing.Size(131, 16);
            this.RadioButton2.TabIndex = 2;
            this.RadioButton2.Text = "工作簿合并为工作表";
            this.RadioButton2.UseVisualStyleBackColor = true;
            // 
            // RadioButton1
            // 
            this.RadioButton1.AutoSize = true;
            this.RadioButton1.Location = new System.Drawing.Point(11, 16);
            this.RadioButton1.Name = "RadioButton1";
            this.RadioButton1.Size = new System.Drawing.Size(131, 16);
            this.RadioButton1.TabIndex = 1;
            this.RadioButton1.Text = "工作簿合并为工作簿";
            this.RadioButton1.UseVisualStyleBackColor = true;
            // 
            // GroupBox2
            // 
            this.GroupBox2.Controls.Add(this.CheckBox1);
            this.GroupBox2.Controls.Add(this.Button5);
            this.GroupBox2.Controls.Add(this.TextBox3);
            this.GroupBox2.Controls.Add(this.Label6);
            this.GroupBox2.Location = new System.Drawing.Point(12, 47);
            this.GroupBox2.Name = "GroupBox2";
            this.GroupBox2.Size = new System.Drawing.Size(575, 42);
            this.GroupBox2.TabIndex = 3;
            this.GroupBox2.TabStop = false;
            // 
            // CheckBox1
            // 
            this.CheckBox1.AutoSize = true;
            this.CheckBox1.Location = new System.Drawing.Point(491, 17);
            this.CheckBox1.Name = "CheckBox1";
            this.CheckBox1.Size = new System.Drawing.Size(78, 16);
            this.CheckBox1.TabIndex = 30;
            this.CheckBox1.Text = "含CSV文档";
            this.CheckBox1.UseVisualStyleBackColor = true;
            // 
            // Button5
            // 
            this.Button5.Location = new System.Drawing.Point(429, 13);
            this.Button5.Name = "Button5";
            this.Button5.Size = new System.Drawing.Size(56, 23);
            this.Button5.TabIndex = 28;
            this.Button5.Text = "浏览";
            this.Button5.UseVisualStyleBackColor = true;
            // 
            // TextBox3
            // 
            this.TextBox3.Location = new System.Drawing.Point(64, 15);
            this.TextBox3.Name = "TextBox3";
            this.TextBox3.ReadOnly = true;
            this.TextBox3.Size = new System.Drawing.Size(359, 21);
            this.TextBox3.TabIndex = 29;
            this.TextBox3.TabStop = false;
            // 
            // Label6
            // 
            this.Label6.AutoSize = true;
            this.Label6.Location = new System.Drawing.Point(9, 18);
            this.Label6.Name = "Label6";
            this.Label6.Size = new System.Drawing.Size(53, 12);
            this.Label6.TabIndex = 27;
            this.Label6.Text = "数据位置";
            // 
            // GroupBox8
            // 
            this.GroupBox8.Controls.Add(this.Label2);
            this.GroupBox8.Controls.Add(this.Label1);
            this.GroupBox8.Controls.Add(this.Label7);
            this.GroupBox8.Controls.Add(this.TextBox1);
            this.GroupBox8.Controls.Add(this.Button2);
            this.GroupBox8.Controls.Add(this.Button1);
            this.GroupBox8.Controls.Add(this.ListBox2);
            this.GroupBox8.Controls.Add(this.ListBox1);
            this.GroupBox8.Location = new System.Drawing.Point(12, 166);
            this.GroupBox8.Name = "GroupBox8";
            this.GroupBox8.Size = new System.Drawing.Size(575, 284);
            this.GroupBox8.TabIndex = 8;
            this.GroupBox8.TabStop = false;
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point(401, 17);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(101, 12);
            this.Label2.TabIndex = 24;
            this.Label2.Text = "需要合并的数据源";
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(75, 17);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(101, 12);
            this.Label1.TabIndex = 23;
            this.Label1.Text = "可供合并的数据源";
            // 
            // Label7
            // 
            this.Label7.AutoSize = true;
            this.Label7.Location = new System.Drawing.Point(263, 90);
            this.Label7.Name = "Label7";
            this.Label7.Size = new System.Drawing.Size(53, 12);
            this.Label7.TabIndex = 6;
            this.Label7.Text = "选择条件";
            // 
            // TextBox1
            // 
            this.TextBox1.Location = new System.Drawing.Point(252, 114);
            this.TextBox1.Name = "TextBox1";
            this.TextBox1.Size = new System.Drawing.Size(74, 21);
            this.TextBox1.TabIndex = 19;
            // 
            // Button2
            // 
            this.Button2.Location = new System.Drawing.Point(252, 182);
            this.Button2.Name = "Button2";
            this.Button2.Size = new System.Drawing.Size(74, 23);
            this.Button2.TabIndex = 21;
            this.Button2.Text = "删除";
            this.Button2.UseVisualStyleBackColor = true;
            // 
            // Button1
            // 
            this.Button1.Location = new System.Drawing.Point(252, 147);
            this.Button1.Name = "Button1";
            this.Button1.Size = new System.Drawing.Size(74, 23);
            this.Button1.TabIndex = 20;
            this.Button1.Text = "添加";
            this.Button1.UseVisualStyleBackColor = true;
            // 
            // ListBox2
            // 
            this.ListBox2.FormattingEnabled = true;
            this.ListBox2.ItemHeight = 12;
            this.ListBox2.Location = new System.Drawing.Point(337, 38);
            this.ListBox2.Name = "ListBox2";
            this.ListBox2.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.ListBox2.Size = new System.Drawing.Size(228, 232);
            this.ListBox2.TabIndex = 22;
            // 
            // ListBox1
            // 
            this.ListBox1.FormattingEnabled = true;
            this.ListBox1.ItemHeight = 12;
            this.ListBox1.Location = new System.Drawing.Point(11, 38);
            this.ListBox1.Name = "ListBox1";
            this.ListBox1.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.ListBox1.Size = new System.Drawing.Size(228, 232);
            this.ListBox1.TabIndex = 18;
            // 
            // GroupBox4
            // 
            this.GroupBox4.Controls.Add(this.RadioButton7);
            this.GroupBox4.Controls.Add(this.RadioButton6);
            this.GroupBox4.Location = new System.Drawing.Point(117, 89);
            this.GroupBox4.Name = "GroupBox4";
            this.GroupBox4.Size = new System.Drawing.Size(71, 76);
            this.GroupBox4.TabIndex = 26;
            this.GroupBox4.TabStop = false;
            // 
            // RadioButton7
            // 
            this.RadioButton7.AutoSize = true;
            this.RadioButton7.Location = new System.Drawing.Point(7, 43);
            this.RadioButton7.Name = "RadioButton7";
            this.RadioButton7.Size = new System.Drawing.Size(59, 16);
            this.RadioButton7.TabIndex = 8;
            this.RadioButton7.Text = "按名称";
            this.RadioButton7.UseVisualStyleBackColor = true;
            // 
            // RadioButton6
            // 
            this.RadioButton6.AutoSize = true;
            this.RadioButton6.Location = new System.Drawing.Point(7, 20);
            this.RadioButton6.Name = "RadioButton6";
            this.RadioButton6.Size = new System.Drawing.Size(59, 16);
            this.RadioButton6.TabIndex = 7;
            this.RadioButton6.Text = "按索引";
            this.RadioButton6.UseVisualStyleBackColor = true;
            // 
            // GroupBox7
            // 
            this.GroupBox7.Controls.Add(this.ComboBox4);
            this.GroupBox7.Controls.Add(this.ComboBox3);
            this.GroupBox7.Controls.Add(this.Label9);
            this.GroupBox7.Controls.Add(this.Label5);
            this.GroupBox7.Location = new System.Drawing.Point(441, 89);
            this.GroupBox7.Name = "GroupBox7";
            this.GroupBox7.Size = new System.Drawing.Size(146, 76);
            this.GroupBox7.TabIndex = 27;
            this.GroupBox7.TabStop = false;
            // 
            // ComboBox4
            // 
            this.ComboBox4.DropDownHeight = 220;
            this.ComboBox4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox4.FormattingEnabled = true;
            this.ComboBox4.IntegralHeight = false;
            this.ComboBox4.Location = new System.Drawing.Point(62, 42);
            this.ComboBox4.Name = "ComboBox4";
            this.ComboBox4.Size = new System.Drawing.Size(72, 20);
            this.ComboBox4.TabIndex = 28;
            // 
            // ComboBox3
            // 
            this.ComboBox3.DropDownHeight = 220;
            this.ComboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox3.FormattingEnabled = true;
            this.ComboBox3.IntegralHeight = false;
            this.ComboBox3.Location = new System.Drawing.Point(62, 19);
            this.ComboBox3.Name = "ComboBox3";
            this.ComboBox3.Size = new System.Drawing.Size(72, 20);
            this.ComboBox3.TabIndex = 27;
            // 
            // Label9
            // 
            this.Label9.AutoSize = true;
            this.Label9.Location = new System.Drawing.Point(8, 45);
            this.Label9.Name = "Label9";
            this.Label9.Size = new System.Drawing.Size(53, 12);
            this.Label9.TabIndex = 26;
            this.Label9.Text = "数据末行";
            // 
            // Label5
            // 
            this.Label5.AutoSize = true;
            this.Label5.Location = new System.Drawing.Point(7, 22);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(53, 12);
            this.Label5.TabIndex = 25;
            this.Label5.Text = "表头末行";
            // 
            // GroupBox6
            // 
            this.GroupBox6.Controls.Add(this.ComboBox2);
            this.GroupBox6.Controls.Add(this.ComboBox1);
            this.GroupBox6.Controls.Add(this.Label4);
            this.GroupBox6.Controls.Add(this.Label3);
            this.GroupBox6.Location = new System.Drawing.Point(195, 89);
            this.GroupBox6.Name = "GroupBox6";
            this.GroupBox6.Size = new System.Drawing.Size(146, 76);
            this.GroupBox6.TabIndex = 28;
            this.GroupBox6.TabStop = false;
            // 
            // ComboBox2
            // 
            this.ComboBox2.DropDownHeight = 220;
            this.ComboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox2.FormattingEnabled = true;
            this.ComboBox2.IntegralHeight = false;
            this.ComboBox2.Location = new System.Drawing.Point(65, 42);
            this.ComboBox2.Name = "ComboBox2";
            this.ComboBox2.Size = new System.Drawing.Size(72, 20);
            this.ComboBox2.TabIndex = 1;
            // 
            // ComboBox1
            // 
            this.ComboBox1.DropDownHeight = 220;
            this.ComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox1.FormattingEnabled = true;
            this.ComboBox1.IntegralHeight = false;
            this.ComboBox1.Location = new System.Drawing.Point(65, 19);
            this.ComboBox1.Name = "ComboBox1";
            this.ComboBox1.Size = new System.Drawing.Size(72, 20);
            this.ComboBox1.TabIndex = 0;
            // 
            // Label4
            // 
            this.Label4.AutoSize = true;
            this.Label4.Location = new System.Drawing.Point(10, 45);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(53, 12);
            this.Label4.TabIndex = 32;
            this.Label4.Text = "索引数值";
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.Location = new System.Drawing.Point(10, 22);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(53, 12);
            this.Label3.TabIndex = 31;
            this.Label3.Text = "索引方式";
            // 
            // GroupBox5
            // 
            this.GroupBox5.Controls.Add(this.TextBox2);
            this.GroupBox5.Controls.Add(this.Label8);
            this.GroupBox5.Location = new System.Drawing.Point(195, 89);
            this.GroupBox5.Name = "GroupBox5";
            this.GroupBox5.Size = new System.Drawing.Size(146, 76);
            this.GroupBox5.TabIndex = 33;
            this.GroupBox5.TabStop = false;
            // 
            // TextBox2
            // 
            this.TextBox2.Location = new System.Drawing.Point(11, 41);
            this.TextBox2.Name = "TextBox2";
            this.TextBox2.Size = new System.Drawing.Size(125, 21);
            this.TextBox2.TabIndex = 32;
            // 
            // Label8
            // 
            this.Label8.AutoSize = true;
            this.Label8.Location = new System.Drawing.Point(23, 22);
            this.Label8.Name = "Label8";
            this.Label8.Size = new System.Drawing.Size(101, 12);
            this.Label8.TabIndex = 31;
            this.Label8.Text = "指定的工作表名称";
            // 
            // GroupBox9
            // 
            this.GroupBox9.Controls.Add(this.Button7);
            this.GroupBox9.Controls.Add(this.Button6);
            this.GroupBox9.Location = new System.Drawing.Point(12, 450);
            this.GroupBox9.Name = "GroupBox9";
            this.GroupBox9.Size = new System.Drawing.Size(575, 48);
            this.GroupBox9.TabIndex = 35;
            this.GroupBox9.TabStop = false;
            // 
            // Button7
            // 
            this.Button7.Location = new System.Drawing.Point(465, 15);
            this.Button7.Name = "Button7";
            this.Button7.Size = new System.Drawing.Size(75, 23);
            this.Button7.TabIndex = 66;
            this.Button7.Text = "退出";
            this.Button7.UseVisualStyleBackColor = true;
            // 
            // Button6
            // 
            this.Button6.Location = new System.Drawing.Point(37, 15);
            this.Button6.Name = "Button6";
            this.Button6.Size = new System.Drawing.Size(75, 23);
            this.Button6.TabIndex = 55;
            this.Button6.Text = "确定";
            this.Button6.UseVisualStyleBackColor = true;
            // 
            // RadioButton4
            // 
            this.RadioButton4.AutoSize = true;
            this.RadioButton4.Location = new System.Drawing.Point(11, 20);
            this.RadioButton4.Name = "RadioButton4";
            this.RadioButton4.Size = new System.Drawing.Size(83, 16);
            this.RadioButton4.TabIndex = 7;
            this.RadioButton4.Text = "所有非空表";
            this.RadioButton4.UseVisualStyleBackColor = true;
            // 
            // RadioButton5
            // 
            this.RadioButton5.AutoSize = true;
            this.RadioButton5.Location = new System.Drawing.Point(11, 43);
            this.RadioButton5.Name = "RadioButton5";
            this.RadioButton5.Size = new System.Drawing.Size(83, 16);
            this.RadioButton5.TabIndex = 8;
            this.RadioButton5.Text = "指定工作表";
            this.RadioButton5.UseVisualStyleBackColor = true;
            // 
            // GroupBox3
            // 
            this.GroupBox3.Controls.Add(this.RadioButton5);
            this.GroupBox3.Controls.Add(this.RadioButton4);
            this.GroupBox3.Location = new System.Drawing.Point(12, 89);
            this.GroupBox3.Name = "GroupBox3";
            this.GroupBox3.Size = new System.Drawing.Size(99, 76);
            this.GroupBox3.TabIndex = 25;
            this.GroupBox3.TabStop = false;
            // 
            // GroupBox10
            // 
            this.GroupBox10.Controls.Add(this.CheckBox3);
            this.GroupBox10.Controls.Add(this.CheckBox2);
            this.GroupBox10.Location = new System.Drawing.Point(347, 89);
            this.GroupBox10.Name = "GroupBox10";
            this.GroupBox10.Size = new System.Drawing.Size(88, 76);
            this.GroupBox10.TabIndex = 36;
            this.GroupBox10.TabStop = false;
            // 
            // CheckBox3
            // 
            this.CheckBox3.AutoSize = true;
            this.CheckBox3.Location = new System.Drawing.Point(10, 44);
            this.CheckBox3.Name = "CheckBox3";
            this.CheckBox3.Size = new System.Drawing.Size(72, 16);
            this.CheckBox3.TabIndex = 32;
            this.CheckBox3.Text = "添加来源";
            this.CheckBox3.UseVisualStyleBackColor = true;
            // 
            // CheckBox2
            // 
            this.CheckBox2.AutoSize = true;
            this.CheckBox2.Location = new System.Drawing.Point(10, 20);
            this.CheckBox2.Name = "CheckBox2";
            this.CheckBox2.Size = new System.Drawing.Size(72, 16);
            this.CheckBox2.TabIndex = 31;
            this.CheckBox2.Text = "保留格式";
            this.CheckBox2.UseVisualStyleBackColor = true;
            // 
            // PDataMerge
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(599, 509);
            this.Controls.Add(this.GroupBox10);
            this.Controls.Add(this.GroupBox9);
            this.Controls.Add(this.GroupBox7);
            this.Controls.Add(this.GroupBox4);
            this.Controls.Add(this.GroupBox3);
            this.Controls.Add(this.GroupBox8);
            this.Controls.Add(this.GroupBox2);
            this.Controls.Add(this.GroupBox1);
            this.Controls.Add(this.GroupBox6);
            this.Controls.Add(this.GroupBox5);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PDataMerge";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "数据合并";
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            this.GroupBox2.ResumeLayout(false);
            this.GroupBox2.PerformLayout();
            this.GroupBox8.ResumeLayout(false);
            this.GroupBox8.PerformLayout();
            this.GroupBox4.ResumeLayout(false);
            this.GroupBox4.PerformLayout();
            this.GroupBox7.ResumeLayout(false);
            this.GroupBox7.PerformLayout();
            this.GroupBox6.ResumeLayout(false);
            this.GroupBox6.PerformLayout();
            this.GroupBox5.ResumeLayout(false);
            this.GroupBox5.PerformLayout();
            this.GroupBox9.ResumeLayout(false);
            this.GroupBox3.ResumeLayout(false);
            this.GroupBox3.PerformLayout();
            this.GroupBox10.ResumeLayout(false);
            this.GroupBox10.PerformLayout();
            this.ResumeLayout(false);
        }

        internal virtual System.Windows.Forms.GroupBox GroupBox1
        {
            get
            {
                return _GroupBox1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _GroupBox1 = value;
            }
        }

        private System.Windows.Forms.GroupBox _GroupBox1;

        internal virtual System.Windows.Forms.RadioButton RadioButton3
        {
            get
            {
                return _RadioButton3;
            }

            // Reassigning the control moves the handler from the old instance to the new one, so
            // it never fires twice.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = RadioButton3_CheckedChanged;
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

        private System.Windows.Forms.RadioButton _RadioButton3;

        internal virtual System.Windows.Forms.RadioButton RadioButton2
        {
            get
            {
                return _RadioButton2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _RadioButton2 = value;
            }
        }

        private System.Windows.Forms.RadioButton _RadioButton2;

        internal virtual System.Windows.Forms.RadioButton RadioButton1
        {
            get
            {
                return _RadioButton1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = RadioButton1_CheckedChanged;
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

        private System.Windows.Forms.RadioButton _RadioButton1;

        internal virtual System.Windows.Forms.GroupBox GroupBox2
        {
            get
            {
                return _GroupBox2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _GroupBox2 = value;
            }
        }

        private System.Windows.Forms.GroupBox _GroupBox2;

        internal virtual System.Windows.Forms.CheckBox CheckBox1
        {
            get
            {
                return _CheckBox1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = CheckBox1_CheckedChanged;
                if (_CheckBox1 != null)
                {
                    _CheckBox1.CheckedChanged -= handler;
                }

                _CheckBox1 = value;
                if (_CheckBox1 != null)
                {
                    _CheckBox1.CheckedChanged += handler;
                }
            }
        }

        private System.Windows.Forms.CheckBox _CheckBox1;

        internal virtual System.Windows.Forms.Button Button5
        {
            get
            {
                return _Button5;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = Button5_Click;
                if (_Button5 != null)
                {
                    _Button5.Click -= handler;
                }

                _Button5 = value;
                if (_Button5 != null)
                {
                    _Button5.Click += handler;
                }
            }
        }

        private System.Windows.Forms.Button _Button5;

        internal virtual System.Windows.Forms.TextBox TextBox3
        {
            get
            {
                return _TextBox3;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TextBox3 = value;
            }
        }

        private System.Windows.Forms.TextBox _TextBox3;

        internal virtual System.Windows.Forms.Label Label6
        {
            get
            {
                return _Label6;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label6 = value;
            }
        }

        private System.Windows.Forms.Label _Label6;

        internal virtual System.Windows.Forms.GroupBox GroupBox8
        {
            get
            {
                return _GroupBox8;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _GroupBox8 = value;
            }
        }

        private System.Windows.Forms.GroupBox _GroupBox8;

        internal virtual System.Windows.Forms.Label Label2
        {
            get
            {
                return _Label2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label2 = value;
            }
        }

        private System.Windows.Forms.Label _Label2;

        internal virtual System.Windows.Forms.Label Label1
        {
            get
            {
                return _Label1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label1 = value;
            }
        }

        private System.Windows.Forms.Label _Label1;

        internal virtual System.Windows.Forms.Label Label7
        {
            get
            {
                return _Label7;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label7 = value;
            }
        }

        private System.Windows.Forms.Label _Label7;

        internal virtual System.Windows.Forms.TextBox TextBox1
        {
            get
            {
                return _TextBox1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = TextBox1_TextChanged;
                if (_TextBox1 != null)
                {
                    _TextBox1.TextChanged -= handler;
                }

                _TextBox1 = value;
                if (_TextBox1 != null)
                {
                    _TextBox1.TextChanged += handler;
                }
            }
        }

        private System.Windows.Forms.TextBox _TextBox1;

        internal virtual System.Windows.Forms.Button Button2
        {
            get
            {
                return _Button2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = Button2_Click;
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

        private System.Windows.Forms.Button _Button2;

        internal virtual System.Windows.Forms.Button Button1
        {
            get
            {
                return _Button1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = Button1_Click;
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

        private System.Windows.Forms.Button _Button1;

        internal virtual System.Windows.Forms.ListBox ListBox2
        {
            get
            {
                return _ListBox2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = ListBox2_DoubleClick;
                if (_ListBox2 != null)
                {
                    _ListBox2.DoubleClick -= handler;
                }

                _ListBox2 = value;
                if (_ListBox2 != null)
                {
                    _ListBox2.DoubleClick += handler;
                }
            }
        }

        private System.Windows.Forms.ListBox _ListBox2;

        internal virtual System.Windows.Forms.ListBox ListBox1
        {
            get
            {
                return _ListBox1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = ListBox1_DoubleClick;
                if (_ListBox1 != null)
                {
                    _ListBox1.DoubleClick -= handler;
                }

                _ListBox1 = value;
                if (_ListBox1 != null)
                {
                    _ListBox1.DoubleClick += handler;
                }
            }
        }

        private System.Windows.Forms.ListBox _ListBox1;

        internal virtual System.Windows.Forms.GroupBox GroupBox4
        {
            get
            {
                return _GroupBox4;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _GroupBox4 = value;
            }
        }

        private System.Windows.Forms.GroupBox _GroupBox4;

        internal virtual System.Windows.Forms.RadioButton RadioButton7
        {
            get
            {
                return _RadioButton7;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _RadioButton7 = value;
            }
        }

        private System.Windows.Forms.RadioButton _RadioButton7;

        internal virtual System.Windows.Forms.RadioButton RadioButton6
        {
            get
            {
                return _RadioButton6;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = RadioButton6_CheckedChanged;
                if (_RadioButton6 != null)
                {
                    _RadioButton6.CheckedChanged -= handler;
                }

                _RadioButton6 = value;
                if (_RadioButton6 != null)
                {
                    _RadioButton6.CheckedChanged += handler;
                }
            }
        }

        private System.Windows.Forms.RadioButton _RadioButton6;

        internal virtual System.Windows.Forms.GroupBox GroupBox7
        {
            get
            {
                return _GroupBox7;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _GroupBox7 = value;
            }
        }

        private System.Windows.Forms.GroupBox _GroupBox7;

        internal virtual System.Windows.Forms.GroupBox GroupBox6
        {
            get
            {
                return _GroupBox6;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _GroupBox6 = value;
            }
        }

        private System.Windows.Forms.GroupBox _GroupBox6;

        internal virtual System.Windows.Forms.ComboBox ComboBox1
        {
            get
            {
                return _ComboBox1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _ComboBox1 = value;
            }
        }

        private System.Windows.Forms.ComboBox _ComboBox1;

        internal virtual System.Windows.Forms.ComboBox ComboBox2
        {
            get
            {
                return _ComboBox2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _ComboBox2 = value;
            }
        }

        private System.Windows.Forms.ComboBox _ComboBox2;

        internal virtual System.Windows.Forms.Label Label4
        {
            get
            {
                return _Label4;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label4 = value;
            }
        }

        private System.Windows.Forms.Label _Label4;

        internal virtual System.Windows.Forms.Label Label3
        {
            get
            {
                return _Label3;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label3 = value;
            }
        }

        private System.Windows.Forms.Label _Label3;

        internal virtual System.Windows.Forms.GroupBox GroupBox5
        {
            get
            {
                return _GroupBox5;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _GroupBox5 = value;
            }
        }

        private System.Windows.Forms.GroupBox _GroupBox5;

        internal virtual System.Windows.Forms.TextBox TextBox2
        {
            get
            {
                return _TextBox2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TextBox2 = value;
            }
        }

        private System.Windows.Forms.TextBox _TextBox2;

        internal virtual System.Windows.Forms.Label Label8
        {
            get
            {
                return _Label8;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label8 = value;
            }
        }

        private System.Windows.Forms.Label _Label8;

        internal virtual System.Windows.Forms.GroupBox GroupBox9
        {
            get
            {
                return _GroupBox9;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _GroupBox9 = value;
            }
        }

        private System.Windows.Forms.GroupBox _GroupBox9;

        internal virtual System.Windows.Forms.Button Button7
        {
            get
            {
                return _Button7;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = Button7_Click;
                if (_Button7 != null)
                {
                    _Button7.Click -= handler;
                }

                _Button7 = value;
                if (_Button7 != null)
                {
                    _Button7.Click += handler;
                }
            }
        }

        private System.Windows.Forms.Button _Button7;

        internal virtual System.Windows.Forms.Button Button6
        {
            get
            {
                return _Button6;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = Button6_Click;
                if (_Button6 != null)
                {
                    _Button6.Click -= handler;
                }

                _Button6 = value;
                if (_Button6 != null)
                {
                    _Button6.Click += handler;
                }
            }
        }

        private System.Windows.Forms.Button _Button6;

        internal virtual System.Windows.Forms.RadioButton RadioButton4
        {
            get
            {
                return _RadioButton4;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = RadioButton4_CheckedChanged;
                if (_RadioButton4 != null)
                {
                    _RadioButton4.CheckedChanged -= handler;
                }

                _RadioButton4 = value;
                if (_RadioButton4 != null)
                {
                    _RadioButton4.CheckedChanged += handler;
                }
            }
        }

        private System.Windows.Forms.RadioButton _RadioButton4;

        internal virtual System.Windows.Forms.RadioButton RadioButton5
        {
            get
            {
                return _RadioButton5;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _RadioButton5 = value;
            }
        }

        private System.Windows.Forms.RadioButton _RadioButton5;

        internal virtual System.Windows.Forms.GroupBox GroupBox3
        {
            get
            {
                return _GroupBox3;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _GroupBox3 = value;
            }
        }

        private System.Windows.Forms.GroupBox _GroupBox3;

        internal virtual System.Windows.Forms.Label Label5
        {
            get
            {
                return _Label5;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label5 = value;
            }
        }

        private System.Windows.Forms.Label _Label5;

        internal virtual System.Windows.Forms.ComboBox ComboBox3
        {
            get
            {
                return _ComboBox3;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = ComboBox3_SelectedIndexChanged;
                if (_ComboBox3 != null)
                {
                    _ComboBox3.SelectedIndexChanged -= handler;
                }

                _ComboBox3 = value;
                if (_ComboBox3 != null)
                {
                    _ComboBox3.SelectedIndexChanged += handler;
                }
            }
        }

        private System.Windows.Forms.ComboBox _ComboBox3;

        internal virtual System.Windows.Forms.ComboBox ComboBox4
        {
            get
            {
                return _ComboBox4;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _ComboBox4 = value;
            }
        }

        private System.Windows.Forms.ComboBox _ComboBox4;

        internal virtual System.Windows.Forms.Label Label9
        {
            get
            {
                return _Label9;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label9 = value;
            }
        }

        private System.Windows.Forms.Label _Label9;

        internal virtual System.Windows.Forms.GroupBox GroupBox10
        {
            get
            {
                return _GroupBox10;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _GroupBox10 = value;
            }
        }

        private System.Windows.Forms.GroupBox _GroupBox10;

        internal virtual System.Windows.Forms.CheckBox CheckBox3
        {
            get
            {
                return _CheckBox3;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _CheckBox3 = value;
            }
        }

        private System.Windows.Forms.CheckBox _CheckBox3;

        internal virtual System.Windows.Forms.CheckBox CheckBox2
        {
            get
            {
                return _CheckBox2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _CheckBox2 = value;
            }
        }

        private System.Windows.Forms.CheckBox _CheckBox2;

        private void PDataMerge_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // KeyPreview lets the form see Escape before the focused control does.
            if (e.KeyValue == (int)System.Windows.Forms.Keys.Escape)
            {
                Close();
            }
        }

        private void PDataMerge_Load(object sender, System.EventArgs e)
        {
            // The placeholder text fails Directory.Exists, so no files are listed until a folder
            // is chosen.
            TextBox3.Text = "请点击浏览选择数据文件存放的文件夹!";
            RadioButton2.Checked = true;
            RadioButton4.Checked = true;
            InitComboBoxABC();
        }

        private void Button5_Click(object sender, System.EventArgs e)
        {
            var Folder = new System.Windows.Forms.FolderBrowserDialog();
            string DataPath;
            Folder.ShowNewFolderButton = true;
            Folder.Description = "请选择存放数据的文件夹";
            if (Folder.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // A trailing backslash is added because file names and the result folder are
                // joined to this path by plain string concatenation.
                DataPath = (Interaction.IIf(Strings.Right(Folder.SelectedPath, 1) != @"\", Folder.SelectedPath + @"\", Folder.SelectedPath)).ToString();
                TextBox3.Text = DataPath;
                InitListBox();
            }
        }

        /// <summary>
        /// Fills the left list from scratch and empties the right one. Every mode change, CSV
        /// toggle or new folder therefore discards the current choice. Nothing changes when Excel
        /// has no workbook open.
        /// </summary>
        private void InitListBox()
        {
            string DataPath = TextBox3.Text;
            if (BaseCode.ExcelMailerApp.Workbooks.Count == 0)
                return;
            var Wb = BaseCode.ExcelMailerApp.ActiveWorkbook;
            ListBox1.Items.Clear();
            ListBox2.Items.Clear();
            string DataFileName = "";
            // Sheet-to-sheet mode lists the visible worksheets of the active workbook. Hidden
            // sheets are left out.
            if (RadioButton3.Checked)
            {
                if (BaseCode.ExcelMailerApp.Workbooks.Count == 0)
                    return;
                foreach (object SheetN in Wb.Worksheets)
                {
                    if (Conversions.ToBoolean(NewLateBinding.LateGet(SheetN, null, "Visible", new object[0], null, null, null)))
                    {
                        ListBox1.Items.Add(NewLateBinding.LateGet(SheetN, null, "Name", new object[0], null, null, null));
                    }
                }
            }
            else if (Directory.Exists(DataPath))
            {
                string[] ExcelFileNames;
                string[] DataFileNames;
                // "*.xls*" covers the xls, xlsx, xlsm and xlsb extensions. Only the top folder is
                // searched, and only the file name is listed, because the merge joins it back onto
                // the folder path.
                ExcelFileNames = Directory.GetFiles(DataPath, "*.xls*", SearchOption.TopDirectoryOnly);
                DataFileName = "";
                int item;
                for (item = 0; item <= ExcelFileNames.Length - 1; item++)
                {
                    DataFileName = Strings.Split(ExcelFileNames[item], @"\", -1, CompareMethod.Binary)[Information.UBound(Strings.Split(ExcelFileNames[item], @"\", -1, CompareMethod.Binary), 1)];
                    ListBox1.Items.Add(DataFileName);
                }
                // CSV files are listed only when the box is ticked, after the Excel files.
                if (CheckBox1.Checked)
                {
                    DataFileNames = Directory.GetFiles(DataPath, "*.csv", SearchOption.TopDirectoryOnly);
                    DataFileName = "";
                    for (item = 0; item <= DataFileNames.Length - 1; item++)
                    {
                        DataFileName = Strings.Split(DataFileNames[item], @"\", -1, CompareMethod.Binary)[Information.UBound(Strings.Split(DataFileNames[item], @"\", -1, CompareMethod.Binary), 1)];
                        ListBox1.Items.Add(DataFileName);
                    }
                }
            }
        }

        /// <summary>
        /// Index 0 of the header list stands for "no header", so the selected index equals the
        /// header's last row. The sheet index list starts at 1, so the sheet number is the selected
        /// index plus one.
        /// </summary>
        private void InitComboBoxABC()
        {
            ComboBox1.Items.Add("顺数");
            ComboBox1.Items.Add("倒数");
            ComboBox3.Items.Add("0(无表头)");
            int Ino;
            for (Ino = 1; Ino <= 256; Ino++)
            {
                ComboBox2.Items.Add(Ino);
                ComboBox3.Items.Add(Ino);
            }
            ComboBox1.SelectedIndex = 0;
            ComboBox2.SelectedIndex = 0;
            ComboBox3.SelectedIndex = 0;
        }

        /// <summary>
        /// Rebuilt whenever the header end changes. Index 0 means auto-detect. The remaining items
        /// run from header end + 2 up to header end + 1000. With a header end of 2, the list is 4
        /// to 1002.
        /// </summary>
        private void InitComboBoxD()
        {
            ComboBox4.Items.Clear();
            ComboBox4.Items.Add("0(自检测)");
            int Ino, creatN;
            creatN = ComboBox3.SelectedIndex + 2;
            for (Ino = creatN; Ino <= ComboBox3.SelectedIndex + 1000; Ino++)
            {
                ComboBox4.Items.Add(Ino);
            }
            ComboBox4.SelectedIndex = 0;
        }

        /// <summary>
        /// Choosing all non-blank sheets disables the by-index and by-name choices. Choosing a
        /// specific sheet selects by index by default.
        /// </summary>
        private void RadioButton4_CheckedChanged(object sender, System.EventArgs e)
        {
            if (RadioButton4.Checked)
            {
                GroupBox4.Enabled = false;
                GroupBox5.Enabled = false;
                GroupBox6.Enabled = false;
                RadioButton6.Checked = false;
                RadioButton7.Checked = false;
            }
            else
            {
                RadioButton6.Checked = true;
                GroupBox4.Enabled = true;
                GroupBox5.Enabled = true;
                GroupBox6.Enabled = true;
            }
        }

        /// <summary>
        /// The index and name panels sit at the same position, so sending one to the back reveals
        /// the other. This handler also runs when the index button is unchecked, which is how a
        /// switch to by-name is noticed.
        /// </summary>
        private void RadioButton6_CheckedChanged(object sender, System.EventArgs e)
        {
            if (RadioButton6.Checked)
            {
                GroupBox5.SendToBack();
            }
            else if (RadioButton7.Checked)
            {
                GroupBox6.SendToBack();
            }
        }

        /// <summary>
        /// Sheet-to-sheet mode works inside the active workbook, so the folder and sheet-selection
        /// panels are disabled. Leaving it restores them according to the sheet-selection choice.
        /// </summary>
        private void RadioButton3_CheckedChanged(object sender, System.EventArgs e)
        {
            if (RadioButton3.Checked)
            {
                GroupBox2.Enabled = false;
                GroupBox3.Enabled = false;
                GroupBox4.Enabled = false;
                GroupBox5.Enabled = false;
                GroupBox6.Enabled = false;
            }
            else
            {
                GroupBox2.Enabled = true;
                GroupBox3.Enabled = true;
                if (!RadioButton4.Checked)
                {
                    GroupBox4.Enabled = true;
                    GroupBox5.Enabled = true;
                    GroupBox6.Enabled = true;
                }
                else
                {
                    GroupBox4.Enabled = false;
                    GroupBox5.Enabled = false;
                    GroupBox6.Enabled = false;
                }
            }
            InitListBox();
        }

        /// <summary>
        /// Moves the selected items to the other list, or every item when nothing is selected.
        /// Items are added before any are removed, because removing them clears the selection the
        /// second pass depends on.
        /// </summary>
        private void MoveSelectItems(System.Windows.Forms.ListBox SListBox, System.Windows.Forms.ListBox TListBox)
        {
            if (SListBox.Items.Count > 0)
            {
                int ino;
                if (SListBox.SelectedItems.Count == 0)
                {
                    ino = 0;
                    while (ino <= SListBox.Items.Count - 1)
                    {
                        TListBox.Items.Add(SListBox.Items[ino]);
                        ino = ino + 1;
                    }
                }
                else
                {
                    ino = 0;
                    while (ino <= SListBox.Items.Count - 1)
                    {
                        if (SListBox.GetSelected(ino))
                            TListBox.Items.Add(SListBox.Items[ino]);
                        ino = ino + 1;
                    }
                }
                if (SListBox.SelectedItems.Count == 0)
                {
                    // Removal runs from the end so that removing an item does not shift the
                    // indexes still to be checked.
                    ino = SListBox.Items.Count - 1;
                    while (ino >= 0)
                    {
                        SListBox.Items.RemoveAt(ino);
                        ino = ino - 1;
                    }
                }
                else
                {
                    ino = SListBox.Items.Count - 1;
                    while (ino >= 0)
                    {
                        if (SListBox.GetSelected(ino))
                            SListBox.Items.RemoveAt(ino);
                        ino = ino - 1;
                    }
                }
                SListBox.SelectedIndex = -1;
                TListBox.SelectedIndex = -1;
                // Clearing the filter text fires TextChanged, which clears both selections.
                TextBox1.Text = "";
            }
        }

        /// <summary>
        /// Selects every item in both lists whose text contains the filter, ignoring case, and
        /// deselects the rest. The Add and Remove buttons then act on those matches.
        /// </summary>
        private void TextBox1_TextChanged(object sender, System.EventArgs e)
        {
            string Source = "";
            if (TextBox1.Text == "")
            {
                ListBox1.SelectedIndex = -1;
                ListBox2.SelectedIndex = -1;
                return;
            }
            int ino;
            if (ListBox1.Items.Count > 0)
            {
                ino = 0;
                while (ino <= ListBox1.Items.Count - 1)
                {
                    Source = ListBox1.Items[ino].ToString();
                    if (Strings.InStr(Source, TextBox1.Text, CompareMethod.Text) > 0)
                        ListBox1.SetSelected(ino, true);
                    else
                        ListBox1.SetSelected(ino, false);
                    ino = ino + 1;
                }
            }
            if (ListBox2.Items.Count > 0)
            {
                ino = 0;
                while (ino <= ListBox2.Items.Count - 1)
                {
                    Source = ListBox2.Items[ino].ToString();
                    if (Strings.InStr(Source, TextBox1.Text, CompareMethod.Text) > 0)
                        ListBox2.SetSelected(ino, true);
                    else
                        ListBox2.SetSelected(ino, false);
                    ino = ino + 1;
                }
            }
        }

        private void Button1_Click(object sender, System.EventArgs e)
        {
            MoveSelectItems(ListBox1, ListBox2);
        }

        private void Button2_Click(object sender, System.EventArgs e)
        {
            MoveSelectItems(ListBox2, ListBox1);
        }

        private void ListBox1_DoubleClick(object sender, System.EventArgs e)
        {
            MoveSelectItems(ListBox1, ListBox2);
        }

        private void ListBox2_DoubleClick(object sender, System.EventArgs e)
        {
            MoveSelectItems(ListBox2, ListBox1);
        }

        private void CheckBox1_CheckedChanged(object sender, System.EventArgs e)
        {
            InitListBox();
        }

        /// <summary>
        /// Runs the merge over everything in the right-hand list, in list order. Nothing happens
        /// when the list is empty.
        /// </summary>
        private void Button6_Click(object sender, System.EventArgs e)
        {
            if (ListBox2.Items.Count == 0)
                return;
            string DataPath = TextBox3.Text;
            Worksheet WsT;
            int lastRow, firstRow;
            Worksheet WsC, WsS;
            Workbook Wb = BaseCode.ExcelMailerApp.ActiveWorkbook;
            WsS = null;
            WsC = null;
            WsT = null;
            // Val reads the leading number of the header item, so "0(无表头)" gives 0. firstRow is the
            // header's last row plus one, which is the first data row.
            firstRow = (int)Round(Conversion.Val(ComboBox3.SelectedItem.ToString()) + 1d);
            // Val("0(自检测)") is 0, which SheetCopyToSheet takes as "detect the last row from the
            // used range".
            lastRow = (int)Round(Conversion.Val(ComboBox4.SelectedItem.ToString()));
            Workbook WbT;
            if (RadioButton3.Checked)
            {
                WbT = Wb;
                // Sheet-to-sheet mode does nothing unless at least two sheets are chosen.
                if (ListBox2.Items.Count > 1)
                {
                    // A workbook with protected structure cannot take a new sheet, so the merge
                    // stops before touching it.
                    if (Wb.ProtectStructure)
                    {
                        Interaction.MsgBox("当前工作簿已经被保护，无法生成合并结果！", MsgBoxStyle.Information, "提示");
                        return;
                    }
                    // A fresh sheet is added at the front. Then any older result sheet is deleted,
                    // and only after that is the new sheet renamed. Renaming first would clash
                    // with the existing name. Alerts are turned off so the delete does not ask for
                    // confirmation.
                    WbT.Sheets.Add(WbT.Sheets[1]);
                    if (SheetExsist(Wb, "合并结果"))
                    {
                        BaseCode.ExcelMailerApp.DisplayAlerts = false;
                        NewLateBinding.LateCall(WbT.Sheets["合并结果"], null, "Delete", new object[0], null, null, null, true);
                        BaseCode.ExcelMailerApp.DisplayAlerts = true;
                    }
                    NewLateBinding.LateSetComplex(WbT.Sheets[1], null, "Name", new object[] { "合并结果" }, null, null, false, true);
                    WsC = (Worksheet)WbT.Sheets[1];
                    int Ino;
                    for (Ino = 0; Ino <= ListBox2.Items.Count - 1; Ino++)
                    {
                        BaseCode.ExcelMailerApp.StatusBar = "正在合并第" + (Ino + 1).ToString() + "个项目，总计需要合并" + ListBox2.Items.Count.ToString() + "个项目。已完成" + Ino.ToString() + "个项目，完成进度：" + Strings.Format(Ino / (double)ListBox2.Items.Count, "0%");
                        // Sheets are looked up by the names listed when the lists were filled. A
                        // sheet renamed since then will not be found.
                        WsS = (Worksheet)WbT.Sheets[ListBox2.Items[Ino].ToString()];
                        // Blank sheets are skipped so they add no empty rows. The tag column is
                        // used only when the add-source box is ticked.
                        if (!IsSheetBlank(WsS))
                            SheetCopyToSheet(WsS, WsC, firstRow, lastRow, "", (int)Conversion.Val(Interaction.IIf(CheckBox3.Checked, 1, 0)));
                    }
                    NewLateBinding.LateCall(WsC.Cells[1, 1], null, "Select", new object[0], null, null, null, true);
                    // Assigning false hands the status bar back to Excel's default text.
                    BaseCode.ExcelMailerApp.StatusBar = false;
                }
                WbT = null;
            }
            else
            {
                // With no active workbook, or a structure-protected one, the results go into a
                // newly added workbook instead.
                if (Wb is null)
                    Wb = BaseCode.ExcelMailerApp.Workbooks.Add(1);
                if (Wb.ProtectStructure)
                    Wb = BaseCode.ExcelMailerApp.Workbooks.Add(1);
                BaseCode.ExcelMailerApp.DisplayAlerts = false;
                // An empty Path means the workbook has never been saved. It is saved into a result
                // subfolder under the data folder so the Save at the end has a file to write to.
                if (Wb.Path == "")
                {
                    if (!Directory.Exists(DataPath + @"合并结果\"))
                        FileSystem.MkDir(DataPath + @"合并结果\");
                    object item;
                    // Any open workbook already at the result path is closed unsaved first,
                    // because Excel cannot save over a file that is open under the same full name.
                    foreach (var _item in BaseCode.ExcelMailerApp.Workbooks)
                    {
                        item = _item;
                        if (ObjectType.ObjTst(NewLateBinding.LateGet(item, null, "FullName", new object[0], null, null, null), DataPath + @"合并结果\合并结果.xlsx", false) == 0)
                        {
                            NewLateBinding.LateCall(item, null, "Close", new object[] { false }, null, null, null, true);
                            break;
                        }
                    }
                    Wb.SaveAs(DataPath + @"合并结果\合并结果.xlsx", XlFileFormat.xlOpenXMLWorkbook, Missing.Value, Missing.Value, Missing.Value, Missing.Value, XlSaveAsAccessMode.xlNoChange, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
                }
                BaseCode.ExcelMailerApp.DisplayAlerts = true;

                // 合并生成报表
                WbT = Wb;
                int rowP, Wino, Dno;
                Workbook WbS;
                object SheetN;
                // Workbook-to-workbook mode with the box ticked builds a log sheet at the front.
                // Its header is in row 1 and one row is added per source sheet, using these five
                // columns.
                if (CheckBox3.Checked && RadioButton1.Checked)
                {
                    WbT.Worksheets.Add(WbT.Sheets[1]);
                    if (SheetExsist(Wb, "合并记录"))
                    {
                        BaseCode.ExcelMailerApp.DisplayAlerts = false;
                        NewLateBinding.LateCall(WbT.Sheets["合并记录"], null, "Delete", new object[0], null, null, null, true);
                        BaseCode.ExcelMailerApp.DisplayAlerts = true;
                    }
                    NewLateBinding.LateSetComplex(WbT.Sheets[1], null, "Name", new object[] { "合并记录" }, null, null, false, true);
                    WsC = (Worksheet)WbT.Sheets[1];
                    WsC.Cells.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                    WsC.Cells.VerticalAlignment = XlVAlign.xlVAlignCenter;
                    WsC.Range["A1:E1"].Value = new[] { "源工作簿路径", "源工作簿名称", "源工作表名称", "目标工作表名称", "合并结果" };
                }


                // 合并结果存放于目标工作簿的“合并结果”工作表：合并结果固定为工作簿的首个工作表
                if (RadioButton2.Checked)
                {
                    WbT.Sheets.Add(WbT.Sheets[1]);
                    if (SheetExsist(Wb, "合并结果"))
                    {
                        BaseCode.ExcelMailerApp.DisplayAlerts = false;
                        NewLateBinding.LateCall(WbT.Sheets["合并结果"], null, "Delete", new object[0], null, null, null, true);
                        BaseCode.ExcelMailerApp.DisplayAlerts = true;
                    }
                    NewLateBinding.LateSetComplex(WbT.Sheets[1], null, "Name", new object[] { "合并结果" }, null, null, false, true);
                }
                rowP = 0;
                for (Wino = 0; Wino <= ListBox2.Items.Count - 1; Wino++)
                {
                    BaseCode.ExcelMailerApp.StatusBar = "正在合并第" + (Wino + 1).ToString() + "个项目，总计需要合并" + ListBox2.Items.Count.ToString() + "个项目。已完成" + Wino.ToString() + "个项目，完成进度：" + Strings.Format(Wino / (double)ListBox2.Items.Count, "0%");
                    // Each source file is opened without updating links and read-only, and closed
                    // unsaved at the bottom of the loop. This means the trimming done by
                    // SheetCopyToSheet never reaches the file.
                    WbS = BaseCode.ExcelMailerApp.Workbooks.Open(DataPath + ListBox2.Items[Wino].ToString(), false, true);
                    if (RadioButton4.Checked)
                    {
                        foreach (var tempLoopVar_SheetN in WbS.Worksheets)
                        {
                            SheetN = tempLoopVar_SheetN;
                            // The log row index is the next free row of the log sheet, worked out
                            // before the sheet is handled.
                            if (CheckBox3.Checked && RadioButton1.Checked)
                                rowP = WsC.UsedRange.Rows.Count + 1;
                            if (!IsSheetBlank((Worksheet)SheetN))
                            {

                                // 合并至不同的工作表
                                if (RadioButton1.Checked)
                                {
                                    // A blank last worksheet is reused as the target rather than
                                    // adding one. This absorbs the empty sheet a new workbook
                                    // starts with.
                                    if (IsSheetBlank((Worksheet)WbT.Worksheets[WbT.Worksheets.Count]))
                                    {
                                        WsT = (Worksheet)WbT.Worksheets[WbT.Worksheets.Count];
                                    }
                                    else
                                    {
                                        // New target sheets are added after the current last
                                        // sheet, so the output keeps source order.
                                        WsT = (Worksheet)WbT.Worksheets.Add(Missing.Value, WbT.Worksheets[WbT.Worksheets.Count]);
                                    }
                                    SheetCopyToSheet((Worksheet)SheetN, WsT, firstRow, lastRow, "[" + WbS.Name + "]", 0);
                                    // The target is renamed after the copy. If the source name is
                                    // taken, the first free "name(n)" is used. There are only
                                    // Sheets.Count names, one of them the bare name, so some n
                                    // from 1 to Sheets.Count is always free.
                                    if (SheetExsist(WbT, Conversions.ToString(NewLateBinding.LateGet(SheetN, null, "Name", new object[0], null, null, null))))
                                    {
                                        for (Dno = 1; Dno <= WbT.Sheets.Count; Dno++)
                                        {
                                            if (!SheetExsist(WbT, Conversions.ToString(NewLateBinding.LateGet(SheetN, null, "Name", new object[0], null, null, null) +"(" + Dno.ToString() + ")")))
                                            {
                                                WsT.Name = NewLateBinding.LateGet(SheetN, null, "Name", new object[0], null, null, null) + "(" + Dno.ToString() + ")";
                                                break;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        WsT.Name = Conversions.ToString(NewLateBinding.LateGet(SheetN, null, "Name", new object[0], null, null, null));
                                    }
                                    if (CheckBox3.Checked && RadioButton1.Checked)
                                    {
                                        NewLateBinding.LateSetComplex(WsC.Cells[rowP, 1], null, "Value", new[] { DataPath }, null, null, false, true);
                                        NewLateBinding.LateSetComplex(WsC.Cells[rowP, 2], null, "Value", new object[] { WbS.Name }, null, null, false, true);
                                        NewLateBinding.LateSetComplex(WsC.Cells[rowP, 3], null, "Value", (new [] { NewLateBinding.LateGet(SheetN, null, "Name", new object[0], null, null, null) }), null, null, false, true);
                                        NewLateBinding.LateSetComplex(WsC.Cells[rowP, 4], null, "Value", new object[] { WsT.Name }, null, null, false, true);
                                        NewLateBinding.LateSetComplex(WsC.Cells[rowP, 5], null, "Value", new object[] { "合并成功" }, null, null, false, true);
                                        NewLateBinding.LateCall(WsC.Columns["A:E"], null, "AutoFit", new object[0], null, null, null, true);
                                    }
                                }

                                // 合并至指定的工作表
                                else
                                {
                                    // Workbook-to-sheet mode appends every sheet into the single
                                    // result sheet, tagged when the box is ticked.
                                    WsT = (Worksheet)WbT.Sheets["合并结果"];
                                    if (!IsSheetBlank((Worksheet)SheetN))
                                        SheetCopyToSheet((Worksheet)SheetN, WsT, firstRow, lastRow, "[" + WbS.Name + "]", (int)Conversion.Val(Interaction.IIf(CheckBox3.Checked, 1, 0)));
                                }
                            }
                            else if (CheckBox3.Checked && RadioButton1.Checked)
                            {
                                rowP = WsC.UsedRange.Rows.Count + 1;
                                NewLateBinding.LateSetComplex(WsC.Cells[rowP, 1], null, "Value", new[] { DataPath }, null, null, false, true);
                                NewLateBinding.LateSetComplex(WsC.Cells[rowP, 2], null, "Value", new object[] { WbS.Name }, null, null, false, true);
                                NewLateBinding.LateSetComplex(WsC.Cells[rowP, 3], null, "Value", (new [] { NewLateBinding.LateGet(SheetN, null, "Name", new object[0], null, null, null) }), null, null, false, true);
                                NewLateBinding.LateSetComplex(WsC.Cells[rowP, 4], null, "Value", new object[] { "" }, null, null, false, true);
                                NewLateBinding.LateSetComplex(WsC.Cells[rowP, 5], null, "Value", new object[] { "空白工作表未合并" }, null, null, false, true);
                                NewLateBinding.LateCall(WsC.Columns["A:E"], null, "AutoFit", new object[0], null, null, null, true);
                            }
                        }
                    }
                    else
                    {
                        if (RadioButton6.Checked)
                        {
                            // Index 0 counts from the front, so item n takes sheet n. Otherwise it
                            // counts from the back: item 1 is the last sheet and item 2 the one
                            // before it.
                            if (ComboBox1.SelectedIndex == 0)
                            {
                                // The sheet exists only when the count is at least the chosen
                                // number. For example, asking for sheet 3 of a 2-sheet file gives
                                // null.
                                if (WbS.Sheets.Count - (ComboBox2.SelectedIndex + 1) >= 0)
                                    WsS = (Worksheet)WbS.Sheets[ComboBox2.SelectedIndex + 1];
                                else
                                    WsS = null;
                            }
                            else if (WbS.Sheets.Count - (ComboBox2.SelectedIndex + 1) >= 0)
                            {
                                WsS = (Worksheet)WbS.Sheets[WbS.Sheets.Count - ComboBox2.SelectedIndex];
                            }
                            else
                            {
                                WsS = null;
                            }
                        }
                        else if (SheetExsist(WbS, Strings.Trim(TextBox2.Text).ToString()))
                        {
                            WsS = (Worksheet)WbS.Sheets[Strings.Trim(TextBox2.Text)];
                        }
                        else
                        {
                            WsS = null;
                        }
                        // A missing sheet is only logged in workbook-to-workbook mode with logging
                        // on. In other modes the file is passed over silently.
                        if (WsS is null)
                        {
                            if (CheckBox3.Checked && RadioButton1.Checked)
                            {
                                rowP = WsC.UsedRange.Rows.Count + 1;
                                NewLateBinding.LateSetComplex(WsC.Cells[rowP, 1], null, "Value", new[] { DataPath }, null, null, false, true);
                                NewLateBinding.LateSetComplex(WsC.Cells[rowP, 2], null, "Value", new object[] { WbS.Name }, null, null, false, true);
                                NewLateBinding.LateSetComplex(WsC.Cells[rowP, 3], null, "Value", new object[] { "" }, null, null, false, true);
                                NewLateBinding.LateSetComplex(WsC.Cells[rowP, 4], null, "Value", new object[] { "" }, null, null, false, true);
                                NewLateBinding.LateSetComplex(WsC.Cells[rowP, 5], null, "Value", new object[] { "指定工作表不存在" }, null, null, false, true);
                                NewLateBinding.LateCall(WsC.Columns["A:E"], null, "AutoFit", new object[0], null, null, null, true);
                            }
                        }
                        else if (RadioButton1.Checked)
                        {
                            if (CheckBox3.Checked && RadioButton1.Checked)
                                rowP = WsC.UsedRange.Rows.Count + 1;
                            if (!IsSheetBlank(WsS))
                            {
                                if (IsSheetBlank((Worksheet)WbT.Worksheets[WbT.Worksheets.Count]))
                                {
                                    WsT = (Worksheet)WbT.Worksheets[WbT.Worksheets.Count];
                                }
                                else
                                {
                                    WsT = (Worksheet)WbT.Worksheets.Add(Missing.Value, WbT.Worksheets[WbT.Worksheets.Count]);
                                }
                                SheetCopyToSheet(WsS, WsT, firstRow, lastRow, "[" + WbS.Name + "]", 0);
                                if (SheetExsist(WbT, WsS.Name))
                                {
                                    for (Dno = 1; Dno <= WbT.Sheets.Count; Dno++)
                                    {
                                        if (!SheetExsist(WbT, WsS.Name + "(" + Conversions.ToString(Dno) + ")"))
                                        {
                                            WsT.Name = WsS.Name + "(" + Conversions.ToString(Dno) + ")";
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    WsT.Name = WsS.Name;
                                }
                                if (CheckBox3.Checked && RadioButton1.Checked)
                                {
                                    NewLateBinding.LateSetComplex(WsC.Cells[rowP, 1], null, "Value", new[] { DataPath }, null, null, false, true);
                                    NewLateBinding.LateSetComplex(WsC.Cells[rowP, 2], null, "Value", new object[] { WbS.Name }, null, null, false, true);
                                    NewLateBinding.LateSetComplex(WsC.Cells[rowP, 3], null, "Value", new [] { WsS.Name }, null, null, false, true);
                                    NewLateBinding.LateSetComplex(WsC.Cells[rowP, 4], null, "Value", new object[] { WsT.Name }, null, null, false, true);
                                    NewLateBinding.LateSetComplex(WsC.Cells[rowP, 5], null, "Value", new object[] { "合并成功" }, null, null, false, true);
                                    NewLateBinding.LateCall(WsC.Columns["A:E"], null, "AutoFit", new object[0], null, null, null, true);
                                }
                            }
                            else if (CheckBox3.Checked && RadioButton1.Checked)
                            {
                                rowP = WsC.UsedRange.Rows.Count + 1;
                                NewLateBinding.LateSetComplex(WsC.Cells[rowP, 1], null, "Value", new[] { DataPath }, null, null, false, true);
                                NewLateBinding.LateSetComplex(WsC.Cells[rowP, 2], null, "Value", new object[] { WbS.Name }, null, null, false, true);
                                NewLateBinding.LateSetComplex(WsC.Cells[rowP, 3], null, "Value", new [] { WsS.Name }, null, null, false, true);
                                NewLateBinding.LateSetComplex(WsC.Cells[rowP, 4], null, "Value", new object[] { "" }, null, null, false, true);
                                NewLateBinding.LateSetComplex(WsC.Cells[rowP, 5], null, "Value", new object[] { "空白工作表未合并" }, null, null, false, true);
                                NewLateBinding.LateCall(WsC.Columns["A:E"], null, "AutoFit", new object[0], null, null, null, true);
                            }
                        }
                        else
                        {
                            WsT = (Worksheet)WbT.Sheets["合并结果"];
                            if (!IsSheetBlank(WsS))
                                SheetCopyToSheet(WsS, WsT, firstRow, lastRow, "[" + WbS.Name + "]", (int)Conversion.Val(Interaction.IIf(CheckBox3.Checked, 1, 0)));
                        }
                    }
                    BaseCode.ExcelMailerApp.DisplayAlerts = false;
                    WbS.Close(false);
                    BaseCode.ExcelMailerApp.DisplayAlerts = true;
                }
                // After merging, every blank worksheet is deleted, with alerts off so no
                // confirmation appears. The last sheet always stays, because Excel requires at
                // least one.
                BaseCode.ExcelMailerApp.DisplayAlerts = false;
                if (WbT.Sheets.Count > 1)
                {
                    object S;
                    foreach (var tempLoopVar_S in Wb.Worksheets)
                    {
                        S = tempLoopVar_S;
                        if (IsSheetBlank((Worksheet)S) && Wb.Worksheets.Count > 1)
                            NewLateBinding.LateCall(S, null, "Delete", new object[0], null, null, null, true);
                    }
                }
                BaseCode.ExcelMailerApp.DisplayAlerts = true;
                // Clears the copy marquee left by the format paste.
                BaseCode.ExcelMailerApp.CutCopyMode = (XlCutCopyMode)0;
                NewLateBinding.LateCall(WbT.Sheets[1], null, "Select", new object[0], null, null, null, true);
                NewLateBinding.LateCall(NewLateBinding.LateGet(WbT.Sheets[1], null, "Range", new object[] { "A1" }, null, null, null), null, "Select", new object[0], null, null, null, true);
                // The result workbook is saved in place, which is either its existing file or the
                // path chosen above.
                WbT.Save();
                WbT = null;
            }
            BaseCode.ExcelMailerApp.StatusBar = false;
        }

        /// <summary>
        /// Appends one source sheet onto the end of the target sheet. Callers pass the first source
        /// row to copy as minRow and the last one as maxRow, where zero means "up to the end of the
        /// used range". minSc is 1 to write a source tag in target column 1 and shift the data one
        /// column right, or 0 for no tag. Rows and columns above and left of the used range are
        /// deleted from the source sheet itself. In sheet-to-sheet mode that source sheet lives in
        /// the active workbook.
        /// </summary>
        private void SheetCopyToSheet(Worksheet SouSheet, Worksheet TarSheet, long minRow, long maxRow, string WbName, int minSc)
        {
            try
            {
                // Copying a filtered or partly hidden sheet would take only what is visible, so
                // all rows and columns are shown first.
                if (SouSheet.FilterMode)
                    SouSheet.ShowAllData();
                SouSheet.Rows.Hidden = false;
                SouSheet.Columns.Hidden = false;
                // 去除已用区域上方的空行
                if (SouSheet.UsedRange.Row > 1)
                {
                    SouSheet.Range[SouSheet.Cells[1, 1], SouSheet.Cells[SouSheet.UsedRange.Row - 1, 1]].EntireRow.Delete();
                }
                // 去除已用区域左侧的空列
                if (SouSheet.UsedRange.Column > 1)
                {
                    SouSheet.Range[SouSheet.Cells[1, 1], SouSheet.Cells[1, SouSheet.UsedRange.Column - 1]].EntireColumn.Delete();
                }
                // Zero takes every used row. Any other value is capped at the used row count, so
                // with 40 used rows a last row of 100 copies 40 and a last row of 25 copies 25.
                maxRow = Conversions.ToLong(Interaction.IIf(maxRow == 0L, SouSheet.UsedRange.Rows.Count, Math.Min(maxRow, (long)SouSheet.UsedRange.Rows.Count)));
                // A sheet with no rows below its header adds nothing once the target holds one.
                if (maxRow < minRow && TarSheet.UsedRange.Cells.Count != 1)
                    return;
                // A target whose used range is a single cell is treated as empty. Then copying
                // starts at source row 1 so the header rows are taken once. Later sheets start at
                // minRow and skip them. With a header end of 2, minRow is 3, so the first sheet
                // copies rows 1 to end and the rest copy rows 3 to end.
                Range Rng = SouSheet.Range[SouSheet.Cells[(Interaction.IIf(TarSheet.UsedRange.Cells.Count == 1, 1, minRow)), 1], SouSheet.Cells[maxRow, SouSheet.UsedRange.Columns.Count]];
                // Tn is the target row where this block starts: row 1 on an empty target,
                // otherwise the row after the target's used range.
                long Tn = Conversions.ToLong(Interaction.IIf(TarSheet.UsedRange.Cells.Count == 1, 1, TarSheet.UsedRange.Rows.Count + 1));
                // The target block has the same size as the source block, offset right by minSc
                // columns.
                Range TRng = TarSheet.Range[TarSheet.Cells[Tn, 1 + minSc], TarSheet.Cells[Tn + Rng.Rows.Count - 1L, Rng.Columns.Count + minSc]];
                // Values are always written directly. The copy and paste below only runs when the
                // keep-format box is ticked, and it pastes values with number formats over the
                // same cells.
                TRng.Value = Rng.Value;
                if (CheckBox2.Checked)
                {
                    Rng.Copy();
                    TRng.PasteSpecial(XlPasteType.xlPasteValuesAndNumberFormats);
                }
                if (minSc > 0)
                {
                    // Each copied row gets a tag made of the passed workbook text followed by
                    // "[sheet name]". When a workbook is given as "[Book.xlsx]", the tag reads
                    // "[Book.xlsx][Sheet1]".
                    TarSheet.Range[TarSheet.Cells[Tn, minSc], TarSheet.Cells[Tn + Rng.Rows.Count - 1L, minSc]].Value = WbName + "[" + SouSheet.Name + "]";
                    // Only on the first block with a header: the header rows' tag cells get a
                    // column caption instead of a source tag.
                    if (Tn == 1L && minRow > 1L)
                        TarSheet.Range[TarSheet.Cells[1, minSc], TarSheet.Cells[minRow - 1L, minSc]].Value = "数据来源";
                }
            }
            catch (Exception ex)
            {
                Interaction.MsgBox(ex.Message, MsgBoxStyle.Information, "异常错误");
            }
        }

        /// <summary>
        /// Compares names through late binding with a case-sensitive text comparison. Only
        /// worksheets are checked, not chart sheets.
        /// </summary>
        private bool SheetExsist(Workbook Wb, string ShName)
        {
            foreach (object SheetN in Wb.Worksheets)
            {
                if (ObjectType.ObjTst(NewLateBinding.LateGet(SheetN, null, "name", new object[0], null, null, null), ShName, false) == 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// A sheet counts as blank when COUNTA over its used range is zero. Cells that only carry
        /// formatting do not count as content.
        /// </summary>
        private bool IsSheetBlank(Worksheet Sh)
        {
            if (ObjectType.ObjTst(NewLateBinding.LateGet(BaseCode.ExcelMailerApp, null, "CountA", new[] { Sh.UsedRange.Cells }, null, null, null), 0, false) == 0)
            {
                return true;
            }
            return false;
        }

        private void Button7_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void ComboBox3_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            InitComboBoxD();
        }

        /// <summary>
        /// With workbook-to-workbook mode the box controls the merge log. In the other modes it
        /// controls the source tag column.
        /// </summary>
        private void RadioButton1_CheckedChanged(object sender, System.EventArgs e)
        {
            if (RadioButton1.Checked)
            {
                CheckBox3.Text = "记录结果";
            }
            else
            {
                CheckBox3.Text = "添加来源";
            }
        }
    }
}
