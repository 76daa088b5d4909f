using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using MySql.Data.MySqlClient;

namespace ExcelMailer
{
    /// <summary>
    /// Licence dialog. It is built as stacked panels of the same size at the same location, and
    /// exactly which one is visible is decided by the handlers below.
    /// </summary>
    [DesignerGenerated()]
    public class ERegForm : Form
    {
        private IContainer components;
        public ERegForm()
        {
            // Handlers are attached before InitializeComponent. Control events are wired through
            // the property setters when InitializeComponent assigns each control.
            KeyDown += new KeyEventHandler(ERegForm_KeyDown);
            Load += new EventHandler(ERegForm_Load);
            InitializeComponent();
        }

        /// <summary>
        /// Disposes designer components, and always disposes the base form even if that throws.
        /// </summary>
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                    components.Dispose();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ERegForm));
            GroupReg = new GroupBox();
            Label4 = new Label();
            Label2 = new Label();
            Label1 = new Label();
            TextBox2 = new TextBox();
            TextBox1 = new TextBox();
            Button2 = new Button();
            Button1 = new Button();
            GroupInfo = new GroupBox();
            Label9 = new Label();
            Label8 = new Label();
            Label7 = new Label();
            Label6 = new Label();
            Label5 = new Label();
            GroupSuper = new GroupBox();
            PictureBox1 = new PictureBox();
            RichTextBox1 = new RichTextBox();
            TimerInit = new Timer(components);
            GroupBox1 = new GroupBox();
            Label10 = new Label();
            RichTextBox2 = new RichTextBox();
            GroupBox2 = new GroupBox();
            RadioButton4 = new RadioButton();
            RadioButton3 = new RadioButton();
            PictureBox3 = new PictureBox();
            PictureBox2 = new PictureBox();
            Button4 = new Button();
            Button3 = new Button();
            GroupBox3 = new GroupBox();
            RichTextBox3 = new RichTextBox();
            Label15 = new Label();
            Button5 = new Button();
            Button6 = new Button();
            TextBox4 = new TextBox();
            PictureBox4 = new PictureBox();
            GroupBox4 = new GroupBox();
            Label14 = new Label();
            RichTextBox4 = new RichTextBox();
            GroupReg.SuspendLayout();
            GroupInfo.SuspendLayout();
            GroupSuper.SuspendLayout();
            ((ISupportInitialize)PictureBox1).BeginInit();
            GroupBox1.SuspendLayout();
            GroupBox2.SuspendLayout();
            ((ISupportInitialize)PictureBox3).BeginInit();
            ((ISupportInitialize)PictureBox2).BeginInit();
            GroupBox3.SuspendLayout();
            ((ISupportInitialize)PictureBox4).BeginInit();
            GroupBox4.SuspendLayout();
            SuspendLayout();
            //
            // GroupReg
            //
            GroupReg.Controls.Add(Label4);
            GroupReg.Controls.Add(Label2);
            GroupReg.Controls.Add(Label1);
            GroupReg.Controls.Add(TextBox2);
            GroupReg.Controls.Add(TextBox1);
            GroupReg.Controls.Add(Button2);
            GroupReg.Controls.Add(Button1);
            GroupReg.Location = new Point(18, 18);
            GroupReg.Margin = new Padding(4, 4, 4, 4);
            GroupReg.Name = "GroupReg";
            GroupReg.Padding = new Padding(4, 4, 4, 4);
            GroupReg.Size = new Size(514, 303);
            GroupReg.TabIndex = 3;
            GroupReg.TabStop = false;
            GroupReg.Visible = false;
            //
            // Label4
            //
            Label4.AutoSize = true;
            Label4.Cursor = Cursors.Hand;
            Label4.ForeColor = Color.Blue;
            Label4.Location = new Point(189, 244);
            Label4.Margin = new Padding(4, 0, 4, 0);
            Label4.Name = "Label4";
            Label4.Size = new Size(143, 18);
            Label4.TabIndex = 7;
            Label4.Text = "官方QQ群88881111";
            //
            // Label2
            //
            Label2.AutoSize = true;
            Label2.Location = new Point(34, 112);
            Label2.Margin = new Padding(4, 0, 4, 0);
            Label2.Name = "Label2";
            Label2.Size = new Size(62, 18);
            Label2.TabIndex = 9;
            Label2.Text = "授权码";
            //
            // Label1
            //
            Label1.AutoSize = true;
            Label1.Location = new Point(34, 45);
            Label1.Margin = new Padding(4, 0, 4, 0);
            Label1.Name = "Label1";
            Label1.Size = new Size(62, 18);
            Label1.TabIndex = 10;
            Label1.Text = "机器码";
            //
            // TextBox2
            //
            TextBox2.ImeMode = ImeMode.Off;
            TextBox2.Location = new Point(118, 108);
            TextBox2.Margin = new Padding(4, 4, 4, 4);
            TextBox2.Name = "TextBox2";
            TextBox2.Size = new Size(356, 28);
            TextBox2.TabIndex = 5;
            //
            // TextBox1
            //
            TextBox1.BackColor = Color.WhiteSmoke;
            TextBox1.ImeMode = ImeMode.Off;
            TextBox1.Location = new Point(118, 40);
            TextBox1.Margin = new Padding(4, 4, 4, 4);
            TextBox1.Name = "TextBox1";
            TextBox1.ReadOnly = true;
            TextBox1.Size = new Size(356, 28);
            TextBox1.TabIndex = 6;
            TextBox1.Text = "正在获取机器码……";
            //
            // Button2
            //
            Button2.Location = new Point(38, 176);
            Button2.Margin = new Padding(4, 4, 4, 4);
            Button2.Name = "Button2";
            Button2.Size = new Size(165, 34);
            Button2.TabIndex = 3;
            Button2.Text = "返回";
            Button2.UseVisualStyleBackColor = true;
            //
            // Button1
            //
            Button1.Location = new Point(312, 176);
            Button1.Margin = new Padding(4, 4, 4, 4);
            Button1.Name = "Button1";
            Button1.Size = new Size(165, 34);
            Button1.TabIndex = 4;
            Button1.Text = "确定";
            Button1.UseVisualStyleBackColor = true;
            //
            // GroupInfo
            //
            GroupInfo.Controls.Add(Label9);
            GroupInfo.Controls.Add(Label8);
            GroupInfo.Controls.Add(Label7);
            GroupInfo.Controls.Add(Label6);
            GroupInfo.Controls.Add(Label5);
            GroupInfo.Location = new Point(18, 18);
            GroupInfo.Margin = new Padding(4, 4, 4, 4);
            GroupInfo.Name = "GroupInfo";
            GroupInfo.Padding = new Padding(4, 4, 4, 4);
            GroupInfo.Size = new Size(514, 303);
            GroupInfo.TabIndex = 4;
            GroupInfo.TabStop = false;
            GroupInfo.Visible = false;
            //
            // Label9
            //
            Label9.AutoSize = true;
            Label9.Location = new Point(34, 243);
            Label9.Margin = new Padding(4, 0, 4, 0);
            Label9.Name = "Label9";
            Label9.Size = new Size(296, 18);
            Label9.TabIndex = 1;
            Label9.Text = "非常感谢您对轩辕轼轲的大力支持！";
            //
            // Label8
            //
            Label8.AutoSize = true;
            Label8.Location = new Point(38, 192);
            Label8.Margin = new Padding(4, 0, 4, 0);
            Label8.Name = "Label8";
            Label8.Size = new Size(107, 18);
            Label8.TabIndex = 1;
            Label8.Text = "授权码：BBB";
            //
            // Label7
            //
            Label7.AutoSize = true;
            Label7.Location = new Point(38, 141);
            Label7.Margin = new Padding(4, 0, 4, 0);
            Label7.Name = "Label7";
            Label7.Size = new Size(107, 18);
            Label7.TabIndex = 1;
            Label7.Text = "机器码：AAA";
            //
            // Label6
            //
            Label6.AutoSize = true;
            Label6.Location = new Point(38, 90);
            Label6.Margin = new Padding(4, 0, 4, 0);
            Label6.Name = "Label6";
            Label6.Size = new Size(404, 18);
            Label6.TabIndex = 1;
            Label6.Text = "您已经获取了本工具的正式授权，授权信息如下：";
            //
            // Label5
            //
            Label5.AutoSize = true;
            Label5.Location = new Point(196, 45);
            Label5.Margin = new Padding(4, 0, 4, 0);
            Label5.Name = "Label5";
            Label5.Size = new Size(116, 18);
            Label5.TabIndex = 0;
            Label5.Text = "工具授权信息";
            Label5.TextAlign = ContentAlignment.MiddleCenter;
            //
            // GroupSuper
            //
            GroupSuper.Controls.Add(PictureBox1);
            GroupSuper.Controls.Add(RichTextBox1);
            GroupSuper.Location = new Point(18, 18);
            GroupSuper.Margin = new Padding(4, 4, 4, 4);
            GroupSuper.Name = "GroupSuper";
            GroupSuper.Padding = new Padding(4, 4, 4, 4);
            GroupSuper.Size = new Size(514, 303);
            GroupSuper.TabIndex = 7;
            GroupSuper.TabStop = false;
            GroupSuper.Visible = false;
            //
            // PictureBox1
            //
            PictureBox1.ErrorImage = (Image)resources.GetObject("PictureBox1.ErrorImage");
            PictureBox1.Image = (Image)resources.GetObject("PictureBox1.Image");
            PictureBox1.Location = new Point(16, 15);
            PictureBox1.Margin = new Padding(4, 4, 4, 4);
            PictureBox1.Name = "PictureBox1";
            PictureBox1.Size = new Size(292, 278);
            PictureBox1.TabIndex = 0;
            PictureBox1.TabStop = false;
            //
            // RichTextBox1
            //
            RichTextBox1.BackColor = SystemColors.Menu;
            RichTextBox1.BorderStyle = BorderStyle.None;
            RichTextBox1.Enabled = false;
            RichTextBox1.Location = new Point(318, 45);
            RichTextBox1.Margin = new Padding(4, 4, 4, 4);
            RichTextBox1.Name = "RichTextBox1";
            RichTextBox1.Size = new Size(184, 208);
            RichTextBox1.TabIndex = 3;
            RichTextBox1.Text = "超级模式：\n\n    超级模式为软件作者在调试程序时使用的一种状态。\n\n    当软件重启之后，该状态则会消失。";
            //
            // TimerInit
            //
            TimerInit.Interval = 10;
            //
            // GroupBox1
            //
            GroupBox1.Controls.Add(Label10);
            GroupBox1.Controls.Add(RichTextBox2);
            GroupBox1.Location = new Point(18, 18);
            GroupBox1.Margin = new Padding(4, 4, 4, 4);
            GroupBox1.Name = "GroupBox1";
            GroupBox1.Padding = new Padding(4, 4, 4, 4);
            GroupBox1.Size = new Size(514, 303);
            GroupBox1.TabIndex = 9;
            GroupBox1.TabStop = false;
            GroupBox1.Visible = false;
            //
            // Label10
            //
            Label10.AutoSize = true;
            Label10.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            Label10.Location = new Point(12, 22);
            Label10.Margin = new Padding(4, 0, 4, 0);
            Label10.Name = "Label10";
            Label10.Size = new Size(370, 24);
            Label10.TabIndex = 1;
            Label10.Text = "请将下方的出错代码发给作者排查出错原因：";
            //
            // RichTextBox2
            //
            RichTextBox2.Location = new Point(10, 56);
            RichTextBox2.Margin = new Padding(4, 4, 4, 4);
            RichTextBox2.Name = "RichTextBox2";
            RichTextBox2.Size = new Size(493, 232);
            RichTextBox2.TabIndex = 0;
            RichTextBox2.Text = "";
            //
            // GroupBox2
            //
            GroupBox2.Controls.Add(RadioButton4);
            GroupBox2.Controls.Add(RadioButton3);
            GroupBox2.Controls.Add(PictureBox3);
            GroupBox2.Controls.Add(PictureBox2);
            GroupBox2.Controls.Add(Button4);
            GroupBox2.Controls.Add(Button3);
            GroupBox2.Location = new Point(18, 18);
            GroupBox2.Margin = new Padding(4, 4, 4, 4);
            GroupBox2.Name = "GroupBox2";
            GroupBox2.Padding = new Padding(4, 4, 4, 4);
            GroupBox2.Size = new Size(514, 303);
            GroupBox2.TabIndex = 10;
            GroupBox2.TabStop = false;
            GroupBox2.Text = "①付款";
            GroupBox2.Visible = false;
            //
            // RadioButton4
            //
            RadioButton4.AutoSize = true;
            RadioButton4.Location = new Point(290, 20);
            RadioButton4.Margin = new Padding(4, 4, 4, 4);
            RadioButton4.Name = "RadioButton4";
            RadioButton4.Size = new Size(159, 22);
            RadioButton4.TabIndex = 12;
            RadioButton4.Text = "使用支付宝付款";
            RadioButton4.UseVisualStyleBackColor = true;
            //
            // RadioButton3
            //
            RadioButton3.AutoSize = true;
            RadioButton3.Checked = true;
            RadioButton3.Location = new Point(39, 22);
            RadioButton3.Margin = new Padding(4, 4, 4, 4);
            RadioButton3.Name = "RadioButton3";
            RadioButton3.Size = new Size(141, 22);
            RadioButton3.TabIndex = 12;
            RadioButton3.TabStop = true;
            RadioButton3.Text = "使用微信付款";
            RadioButton3.UseVisualStyleBackColor = true;
            //
            // PictureBox3
            //
            PictureBox3.ErrorImage = (Image)resources.GetObject("PictureBox3.ErrorImage");
            PictureBox3.Image = (Image)resources.GetObject("PictureBox3.Image");
            PictureBox3.InitialImage = (Image)resources.GetObject("PictureBox3.InitialImage");
            PictureBox3.Location = new Point(148, 54);
            PictureBox3.Margin = new Padding(4, 4, 4, 4);
            PictureBox3.Name = "PictureBox3";
            PictureBox3.Size = new Size(186, 186);
            PictureBox3.SizeMode = PictureBoxSizeMode.Zoom;
            PictureBox3.TabIndex = 11;
            PictureBox3.TabStop = false;
            PictureBox3.Visible = false;
            //
            // PictureBox2
            //
            PictureBox2.ErrorImage = (Image)resources.GetObject("PictureBox2.ErrorImage");
            PictureBox2.Image = (Image)resources.GetObject("PictureBox2.Image");
            PictureBox2.Location = new Point(148, 54);
            PictureBox2.Margin = new Padding(4, 4, 4, 4);
            PictureBox2.Name = "PictureBox2";
            PictureBox2.Size = new Size(186, 186);
            PictureBox2.SizeMode = PictureBoxSizeMode.Zoom;
            PictureBox2.TabIndex = 11;
            PictureBox2.TabStop = false;
            //
            // Button4
            //
            Button4.Location = new Point(39, 249);
            Button4.Margin = new Padding(4, 4, 4, 4);
            Button4.Name = "Button4";
            Button4.Size = new Size(186, 34);
            Button4.TabIndex = 4;
            Button4.Text = "我已有授权码";
            Button4.UseVisualStyleBackColor = true;
            //
            // Button3
            //
            Button3.Location = new Point(290, 249);
            Button3.Margin = new Padding(4, 4, 4, 4);
            Button3.Name = "Button3";
            Button3.Size = new Size(186, 34);
            Button3.TabIndex = 4;
            Button3.Text = "下一步";
            Button3.UseVisualStyleBackColor = true;
            //
            // GroupBox3
            //
            GroupBox3.Controls.Add(RichTextBox3);
            GroupBox3.Controls.Add(Label15);
            GroupBox3.Controls.Add(Button5);
            GroupBox3.Controls.Add(Button6);
            GroupBox3.Controls.Add(TextBox4);
            GroupBox3.Location = new Point(18, 18);
            GroupBox3.Margin = new Padding(4, 4, 4, 4);
            GroupBox3.Name = "GroupBox3";
            GroupBox3.Padding = new Padding(4, 4, 4, 4);
            GroupBox3.Size = new Size(514, 303);
            GroupBox3.TabIndex = 10;
            GroupBox3.TabStop = false;
            GroupBox3.Text = "②提交Email信息";
            GroupBox3.Visible = false;
            //
            // RichTextBox3
            //
            RichTextBox3.BackColor = SystemColors.Menu;
            RichTextBox3.BorderStyle = BorderStyle.None;
            RichTextBox3.Enabled = false;
            RichTextBox3.ForeColor = SystemColors.WindowFrame;
            RichTextBox3.Location = new Point(30, 172);
            RichTextBox3.Margin = new Padding(4, 4, 4, 4);
            RichTextBox3.Name = "RichTextBox3";
            RichTextBox3.Size = new Size(446, 27);
            RichTextBox3.TabIndex = 6;
            RichTextBox3.Text = "提示：Email主要用于接收授权码！";
            //
            // Label15
            //
            Label15.AutoSize = true;
            Label15.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            Label15.Location = new Point(44, 96);
            Label15.Margin = new Padding(4, 0, 4, 0);
            Label15.Name = "Label15";
            Label15.Size = new Size(53, 18);
            Label15.TabIndex = 1;
            Label15.Text = "Email";
            //
            // Button5
            //
            Button5.Location = new Point(39, 249);
            Button5.Margin = new Padding(4, 4, 4, 4);
            Button5.Name = "Button5";
            Button5.Size = new Size(186, 34);
            Button5.TabIndex = 6;
            Button5.Text = "上一步";
            Button5.UseVisualStyleBackColor = true;
            //
            // Button6
            //
            Button6.Location = new Point(290, 249);
            Button6.Margin = new Padding(4, 4, 4, 4);
            Button6.Name = "Button6";
            Button6.Size = new Size(186, 34);
            Button6.TabIndex = 5;
            Button6.Text = "提交申请";
            Button6.UseVisualStyleBackColor = true;
            //
            // TextBox4
            //
            TextBox4.ImeMode = ImeMode.Off;
            TextBox4.Location = new Point(105, 90);
            TextBox4.Margin = new Padding(4, 4, 4, 4);
            TextBox4.Name = "TextBox4";
            TextBox4.Size = new Size(349, 28);
            TextBox4.TabIndex = 4;
            //
            // PictureBox4
            //
            PictureBox4.Image = (Image)resources.GetObject("PictureBox4.Image");
            PictureBox4.Location = new Point(218, 98);
            PictureBox4.Margin = new Padding(4, 4, 4, 4);
            PictureBox4.Name = "PictureBox4";
            PictureBox4.Size = new Size(64, 64);
            PictureBox4.SizeMode = PictureBoxSizeMode.AutoSize;
            PictureBox4.TabIndex = 11;
            PictureBox4.TabStop = false;
            //
            // GroupBox4
            //
            GroupBox4.Controls.Add(Label14);
            GroupBox4.Controls.Add(RichTextBox4);
            GroupBox4.Location = new Point(18, 18);
            GroupBox4.Margin = new Padding(4, 4, 4, 4);
            GroupBox4.Name = "GroupBox4";
            GroupBox4.Padding = new Padding(4, 4, 4, 4);
            GroupBox4.Size = new Size(514, 303);
            GroupBox4.TabIndex = 12;
            GroupBox4.TabStop = false;
            GroupBox4.Visible = false;
            //
            // Label14
            //
            Label14.AutoSize = true;
            Label14.Cursor = Cursors.Hand;
            Label14.ForeColor = Color.Blue;
            Label14.Location = new Point(189, 194);
            Label14.Margin = new Padding(4, 0, 4, 0);
            Label14.Name = "Label14";
            Label14.Size = new Size(143, 18);
            Label14.TabIndex = 13;
            Label14.Text = "官方QQ群88881111";
            //
            // RichTextBox4
            //
            RichTextBox4.BackColor = SystemColors.Menu;
            RichTextBox4.BorderStyle = BorderStyle.None;
            RichTextBox4.Enabled = false;
            RichTextBox4.Location = new Point(48, 93);
            RichTextBox4.Margin = new Padding(4, 4, 4, 4);
            RichTextBox4.Name = "RichTextBox4";
            RichTextBox4.Size = new Size(418, 96);
            RichTextBox4.TabIndex = 13;
            RichTextBox4.Text = "    您已经成功提交，请耐心等待授权（1个工作日内授权），如果您比较着急，请联系QQ88880000，或者加入下方的QQ群，申请快速授权！";
            //
            // ERegForm
            //
            AutoScaleDimensions = new SizeF(9F, 18F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(550, 338);
            Controls.Add(GroupBox4);
            Controls.Add(GroupBox3);
            Controls.Add(GroupSuper);
            Controls.Add(GroupInfo);
            Controls.Add(GroupBox1);
            Controls.Add(GroupBox2);
            Controls.Add(GroupReg);
            Controls.Add(PictureBox4);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (Icon)resources.GetObject("$this.Icon");
            Margin = new Padding(4, 4, 4, 4);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ERegForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            GroupReg.ResumeLayout(false);
            GroupReg.PerformLayout();
            GroupInfo.ResumeLayout(false);
            GroupInfo.PerformLayout();
            GroupSuper.ResumeLayout(false);
            ((ISupportInitialize)PictureBox1).EndInit();
            GroupBox1.ResumeLayout(false);
            GroupBox1.PerformLayout();
            GroupBox2.ResumeLayout(false);
            GroupBox2.PerformLayout();
            ((ISupportInitialize)PictureBox3).EndInit();
            ((ISupportInitialize)PictureBox2).EndInit();
            GroupBox3.ResumeLayout(false);
            GroupBox3.PerformLayout();
            ((ISupportInitialize)PictureBox4).EndInit();
            GroupBox4.ResumeLayout(false);
            GroupBox4.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        private GroupBox _GroupReg;

        internal virtual GroupBox GroupReg
        {
            get
            {
                return _GroupReg;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _GroupReg = value;
            }
        }

        private Label _Label4;

        internal virtual Label Label4
        {
            get
            {
                return _Label4;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = Label4_Click;
                if (_Label4 != null)
                {
                    _Label4.Click -= handler;
                }

                _Label4 = value;
                if (_Label4 != null)
                {
                    _Label4.Click += handler;
                }
            }
        }

        private Label _Label2;

        internal virtual Label Label2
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

        private Label _Label1;

        internal virtual Label Label1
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

        private TextBox _TextBox2;

        internal virtual TextBox TextBox2
        {
            get
            {
                return _TextBox2;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = TextBox2_Click;
                if (_TextBox2 != null)
                {
                    _TextBox2.Click -= handler;
                }

                _TextBox2 = value;
                if (_TextBox2 != null)
                {
                    _TextBox2.Click += handler;
                }
            }
        }

        private TextBox _TextBox1;

        internal virtual TextBox TextBox1
        {
            get
            {
                return _TextBox1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = TextBox1_Click;
                if (_TextBox1 != null)
                {
                    _TextBox1.Click -= handler;
                }

                _TextBox1 = value;
                if (_TextBox1 != null)
                {
                    _TextBox1.Click += handler;
                }
            }
        }

        private Button _Button2;

        internal virtual Button Button2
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

        private Button _Button1;

        internal virtual Button Button1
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

        private GroupBox _GroupInfo;

        internal virtual GroupBox GroupInfo
        {
            get
            {
                return _GroupInfo;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _GroupInfo = value;
            }
        }

        private Label _Label5;

        internal virtual Label Label5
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

        private Label _Label9;

        internal virtual Label Label9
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

        private Label _Label8;

        internal virtual Label Label8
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

        private Label _Label7;

        internal virtual Label Label7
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

        private Label _Label6;

        internal virtual Label Label6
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

        private GroupBox _GroupSuper;

        internal virtual GroupBox GroupSuper
        {
            get
            {
                return _GroupSuper;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _GroupSuper = value;
            }
        }

        private RichTextBox _RichTextBox1;

        internal virtual RichTextBox RichTextBox1
        {
            get
            {
                return _RichTextBox1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _RichTextBox1 = value;
            }
        }

        private PictureBox _PictureBox1;

        internal virtual PictureBox PictureBox1
        {
            get
            {
                return _PictureBox1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _PictureBox1 = value;
            }
        }

        private Timer _TimerInit;

        internal virtual Timer TimerInit
        {
            get
            {
                return _TimerInit;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = TimerInit_Tick;
                if (_TimerInit != null)
                {
                    _TimerInit.Tick -= handler;
                }

                _TimerInit = value;
                if (_TimerInit != null)
                {
                    _TimerInit.Tick += handler;
                }
            }
        }

        private GroupBox _GroupBox1;

        internal virtual GroupBox GroupBox1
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

        private RichTextBox _RichTextBox2;

        internal virtual RichTextBox RichTextBox2
        {
            get
            {
                return _RichTextBox2;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _RichTextBox2 = value;
            }
        }

        private Label _Label10;

        internal virtual Label Label10
        {
            get
            {
                return _Label10;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label10 = value;
            }
        }

        private GroupBox _GroupBox2;

        internal virtual GroupBox GroupBox2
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

        private Button _Button4;

        internal virtual Button Button4
        {
            get
            {
                return _Button4;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = Button4_Click;
                if (_Button4 != null)
                {
                    _Button4.Click -= handler;
                }

                _Button4 = value;
                if (_Button4 != null)
                {
                    _Button4.Click += handler;
                }
            }
        }

        private Button _Button3;
        internal virtual Button Button3
        {
            get
            {
                return _Button3;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = Button3_Click;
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

        private PictureBox _PictureBox2;

        internal virtual PictureBox PictureBox2
        {
            get
            {
                return _PictureBox2;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _PictureBox2 = value;
            }
        }

        private PictureBox _PictureBox3;

        internal virtual PictureBox PictureBox3
        {
            get
            {
                return _PictureBox3;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _PictureBox3 = value;
            }
        }

        private GroupBox _GroupBox3;
        internal virtual GroupBox GroupBox3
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

        private Button _Button5;

        internal virtual Button Button5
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

        private Button _Button6;
        internal virtual Button Button6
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

        private Label _Label15;
        internal virtual Label Label15
        {
            get
            {
                return _Label15;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label15 = value;
            }
        }

        private TextBox _TextBox4;

        internal virtual TextBox TextBox4
        {
            get
            {
                return _TextBox4;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = TextBox2_Click;
                if (_TextBox4 != null)
                {
                    _TextBox4.Click -= handler;
                }

                _TextBox4 = value;
                if (_TextBox4 != null)
                {
                    _TextBox4.Click += handler;
                }
            }
        }

        private RichTextBox _RichTextBox3;
        internal virtual RichTextBox RichTextBox3
        {
            get
            {
                return _RichTextBox3;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _RichTextBox3 = value;
            }
        }

        private PictureBox _PictureBox4;

        internal virtual PictureBox PictureBox4
        {
            get
            {
                return _PictureBox4;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _PictureBox4 = value;
            }
        }

        private GroupBox _GroupBox4;

        internal virtual GroupBox GroupBox4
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

        private RichTextBox _RichTextBox4;

        internal virtual RichTextBox RichTextBox4
        {
            get
            {
                return _RichTextBox4;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _RichTextBox4 = value;
            }
        }

        private Label _Label14;

        internal virtual Label Label14
        {
            get
            {
                return _Label14;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = Label14_Click;
                if (_Label14 != null)
                {
                    _Label14.Click -= handler;
                }

                _Label14 = value;
                if (_Label14 != null)
                {
                    _Label14.Click += handler;
                }
            }
        }

        private RadioButton _RadioButton4;

        internal virtual RadioButton RadioButton4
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

        private RadioButton _RadioButton3;

        internal virtual RadioButton RadioButton3
        {
            get
            {
                return _RadioButton3;
            }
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
        private void ERegForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the dialog from any panel.
            if (e.KeyValue == (int)Keys.Escape)
            {
                this.Close();
            }
        }

        private void ERegForm_Load(object sender, System.EventArgs e)
        {
            // Pending messages are flushed before the mode is chosen, so the form can paint first.
            Application.DoEvents();
            // Lets the form see Escape before the focused text box consumes it.
            this.KeyPreview = true;
            // In super mode the timer is never started, so no licence check or database lookup
            // runs for this dialog.
            if (BaseCode.SuperMode == true)
            {
                this.GroupSuper.Visible = true;
                this.Text = "超级模式";
            }
            else
            {
                this.GroupSuper.Visible = false;
                this.TimerInit.Enabled = true;
            }
        }

        private void Button2_Click(object sender, System.EventArgs e)
        {
            this.GroupReg.Visible = false;
            // Returns from key entry to the payment panel.
            this.GroupBox2.Visible = true;
        }

        private void Button1_Click(object sender, System.EventArgs e)
        {
            string CurCode = default;
            CurCode = this.TextBox1.Text;
            string RegKey = this.TextBox2.Text;
            // Strings.Len returns 0 for null, so an empty box falls through to the error text.
            // Only exactly 32 characters are stored, and the timer is restarted to re-check with
            // the new key.
            if (Strings.Len(RegKey) == 32)
            {
                BaseCode.SetRegValue("PassCode", RegKey);
                this.TimerInit.Enabled = true;
            }
            else
            {
                // The error is written into the input box itself. TextBox2_Click clears it on the
                // next click.
                this.TextBox2.Text = "授权码错误，请重新输入！";
            }
        }

        private void TextBox1_Click(object sender, System.EventArgs e)
        {
            this.TextBox1.SelectAll();
        }

        private void TextBox2_Click(object sender, System.EventArgs e)
        {
            // This clears only the exact error text, so a partly typed key is kept when the box is
            // clicked.
            if (Operators.CompareString(this.TextBox2.Text, "授权码错误，请重新输入！", false) == 0)
            {
                this.TextBox2.Text = "";
            }
        }

        private void Label4_Click(object sender, System.EventArgs e)
        {
            Process.Start("http://group.regdesk.example/join");
        }

        /// <summary>
        /// Runs the licence check once. The 10 ms interval lets it fire just after the form is
        /// shown. It is started by Load (non-super mode) or by Button1, and it switches itself off
        /// at the end. Each run reads the stored key and resolves one Msg state, which decides
        /// which panel is shown.
        /// </summary>
        private void TimerInit_Tick(object sender, System.EventArgs e)
        {
            // The machine code is recomputed here rather than read from TextBox1, because TextBox1
            // shows only placeholder text until the free-licence branch fills it.
            string CurCode = RegCode.Encrypt();
            string RegKey = BaseCode.GetRegValue("PassCode");

            // With no key stored, this falls back to the licence code kept in the database for
            // this machine code. That lets a key granted on the vendor side reach the client
            // without typing.
            if (Operators.CompareString(RegKey, "", false) == 0)
            {
                MysqlDB.RegData LocalMacData = MysqlDB.GetUserData(CurCode);
                RegKey = LocalMacData.licenseCode;
            }

            // Only a 32-character value is persisted. This is the same length rule as Button1, so
            // a short or empty database value leaves the stored key as it was.
            if (RegKey.Length == 32)
            {
                BaseCode.SetRegValue("PassCode", RegKey);
            }

            // CheckRight is called after the key may have been stored, so it sees the key just
            // written. Its Msg is either one of the fixed words compared below or, in the final
            // branch, a number.
            RegCode.Check MacRight = RegCode.CheckRight();
            string xsStr = MacRight.Msg;

            if (Operators.CompareString(xsStr, "超管", false) == 0)
            {
                this.GroupSuper.Visible = true;
                this.GroupReg.Visible = false;
                this.GroupInfo.Visible = false;
                this.Text = "超级管理员模式";
            }
            else if (Operators.CompareString(xsStr, "错码", false) == 0)
            {
                this.GroupSuper.Visible = false;
                this.GroupReg.Visible = false;
                this.GroupInfo.Visible = false;
                this.GroupBox1.Visible = true;
                // The hardware description is encoded before it is shown, so the user can copy a
                // code for the author when the machine code cannot be read.
                this.RichTextBox2.Text = RegCode.EncodingPassword(HardWareInfo.GetUserComputerInfo(), "[ENCODING_KEY]");
                this.Text = "无法获取机器码";
            }
            else if (Operators.CompareString(xsStr, "授权", false) == 0)
            {
                this.Label6.Text = "您已经获取了本工具的正式授权，授权信息如下：";
                this.Label7.Text = "机器码：" + CurCode;
                this.Label8.Text = "授权码：" + RegKey;
                this.GroupSuper.Visible = false;
                this.GroupReg.Visible = false;
                this.GroupInfo.Visible = true;
                this.Text = "已获得工具的最高授权";
            }
            else if (Operators.CompareString(xsStr, "超时", false) == 0)
            {
                this.Label6.Text = "无法正常连接临时授权验证服务器！";
                this.Label7.Text = "授权码：" + RegKey.ToUpper();
                this.Label8.Text = "有效期：无法正常联网验证临时授权码";
                this.Text = "无法正常联网验证临时授权码";
                this.GroupSuper.Visible = false;
                this.GroupReg.Visible = false;
                this.GroupInfo.Visible = true;
            }
            else if (Operators.CompareString(xsStr, "过期", false) == 0)
            {
                this.Label6.Text = "您的临时授权已经过期，请重新申请授权！";
                this.Label7.Text = "授权码：" + RegKey.ToUpper();
                this.Label8.Text = "有效期：临时授权码已过期";
                this.GroupReg.Visible = false;
                this.GroupInfo.Visible = true;
                this.GroupSuper.Visible = false;
                this.Text = "临时授权已经过期";
                // The stored key is cleared once it has expired. The next check then takes the
                // database fallback path instead of re-reading the expired key.
                BaseCode.SetRegValue("PassCode", "");
            }
            else if (Operators.CompareString(xsStr, "免费", false) == 0)
            {
                // This is the only branch that puts the real machine code into TextBox1, which
                // Button6 later sends as the applicant's machine code.
                TextBox1.Text = CurCode;
                TextBox2.Text = "";
                this.Text = "免费授权版本";
                this.GroupSuper.Visible = false;
                this.GroupReg.Visible = false;
                this.GroupInfo.Visible = false;
            }
            else
            {
                this.Label6.Text = "您已经获取了本工具的临时授权，授权信息如下：";
                this.Label7.Text = "授权码：" + RegKey.ToUpper();
                // Val reads the leading digits of Msg and Format groups them in pairs. For
                // example, "251231" becomes 251231 and shows as "25-12-31". A Msg without leading
                // digits gives 0, which shows as "00-00-00".
                this.Label8.Text = "有效期：" + Strings.Format(Conversion.Val(MacRight.Msg), "00-00-00");
                this.GroupReg.Visible = false;
                this.GroupInfo.Visible = true;
                this.GroupSuper.Visible = false;
                this.Text = "已获得工具的最高授权 - 临时授权";
            }

            // GroupBox2 is shown in every branch. It stays hidden behind whichever panel was made
            // visible, because panels added earlier to Controls sit higher in the z-order:
            // GroupBox4, GroupBox3, GroupSuper, GroupInfo and GroupBox1 all cover it. It is
            // therefore seen only when none of those is visible, as in the free-licence branch.
            this.GroupBox2.Visible = true;
            // Disabling the timer makes it one-shot. Without this line the database lookup and the
            // check would repeat every 10 ms.
            this.TimerInit.Enabled = false;
        }

        private void Button4_Click(object sender, System.EventArgs e)
        {
            // Switches from payment to key entry for users who already have a key.
            this.GroupReg.Visible = true;
            this.GroupBox2.Visible = false;
        }

        private void Button3_Click(object sender, System.EventArgs e)
        {
            this.GroupBox2.Visible = false;
            // Moves from the payment panel to the e-mail panel.
            this.GroupBox3.Visible = true;
        }

        private void Button5_Click(object sender, System.EventArgs e)
        {
            // Goes back from the e-mail panel to payment.
            this.GroupBox2.Visible = true;
            this.GroupBox3.Visible = false;
        }

        private void Button6_Click(object sender, System.EventArgs e)
        {
            string aFileName = "";
            string ChannelStr;
            string MacCode;
            string smtpEmail = Strings.Trim(this.TextBox4.Text);

            // IIf evaluates both arguments. Both are constants here, so only the checked state
            // matters.
            ChannelStr = Conversions.ToString(Interaction.IIf(RadioButton3.Checked, "微信", "支付宝"));

            // The non-short-circuit Or rejects input lacking either character. Both an '@' and a
            // '.' must appear somewhere, so "a@b" fails and "a.b@c" passes. The position of the
            // characters is not checked.
            if (Strings.InStr(smtpEmail, "@", Microsoft.VisualBasic.CompareMethod.Text) == 0 | Strings.InStr(smtpEmail, ".", Microsoft.VisualBasic.CompareMethod.Text) == 0)
            {
                Interaction.MsgBox("Email不正确，请重新输入！", MsgBoxStyle.OkOnly, "提示");
                return;
            }

            // This stores the hardware description in a shared field, which the insert below
            // reads.
            HardWareInfo.computerInfo = HardWareInfo.GetUserComputerInfo();
            MysqlDB.RegData MacData = MysqlDB.GetUserData(TextBox1.Text);

            MacCode = TextBox1.Text;

            // A non-empty computerInfo on the returned row means this machine code has already
            // applied, so a second request is refused before anything is written.
            if (Operators.CompareString(MacData.computerInfo, "", false) != 0)
            {
                Interaction.MsgBox("您已经提交过申请，请不要重复提交，如果您比较着急，请联系QQ88880000！", MsgBoxStyle.OkOnly, "提示");
                return;
            }

            // The form is hidden before the insert and shown again only on failure, so on success
            // the panel never flashes back before GroupBox4 appears.
            GroupBox3.Visible = false;
            // The pay amount is the fixed literal '100' and the account is always empty here.
            // ChannelStr is one of two fixed literals, so only the escaped fields come from
            // outside.
            if (MysqlDB.SQLDataToDataBase("Insert into RegistrationData (computerInfo,computerCode,email,pay,channel,account,creatTime) values ('" + SqlText(HardWareInfo.computerInfo) + "','" + SqlText(MacCode) + "','" + SqlText(smtpEmail) + "','100','" + ChannelStr + "','" + aFileName + "',now())"))
            {
                // 发送通知邮件
                SendRegMail(smtpEmail, ChannelStr, aFileName, MacCode);
                // The success panel is shown whatever SendRegMail returns. A failed notice mail is
                // therefore not reported to the user, but the database row is already written.
                GroupBox4.Visible = true;
            }
            else
            {
                GroupBox3.Visible = true;
                Interaction.MsgBox("提交失败，请联系QQ88880000！", MsgBoxStyle.OkOnly, "提示");

            }
        }

        /// <summary>
        /// Returns an empty string for null, so missing values are inserted as '' rather than
        /// breaking the statement.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : MySqlHelper.EscapeString(value);
        }

        /// <summary>
        /// Sends the vendor a notice mail for one application. Returns MailSend's result string, or
        /// the exception message if anything throws, so callers never see an exception.
        /// </summary>
        public string SendRegMail(string email, string channel, string account, string computerCode)
        {
            string returnMsg = "";
            string[] SendFiles;
            string FromAddress, FromName, ToAddress, CC, BCC, Subject, MsgBody;


            try
            {
                // MailSend is given ten attachment slots, all empty, so no files are attached.
                // AttachPath is passed only as the base folder.
                SendFiles = new string[10];
                for (int index = 0; index < SendFiles.Length; index++)
                {
                    SendFiles[index] = "";
                }
                FromAddress = "";
                FromName = "";
                ToAddress = "";
                CC = "";
                BCC = "";

                double Priority = 2;
                bool IsHTML = true;
                bool NoDecode = false;
                bool NoEncode = false;
                string AttachPath;

                AttachPath = Application.StartupPath + "\\";
                ToAddress = "valrilin<owner@regdesk.example>";
                Subject = "有新用户申请授权，请尽快确认到款并予以授权";
                MsgBody ="<html><head><meta http-equiv='Content-Type' content='text/html; charset=utf-8' /><title>ExcelMailer授权码</title></head><body bgcolor='#FFFFFF'><p style='font-size: 14px; font-family: 微软雅黑, 宋体, Arial;'>\t亲爱的谭国维：</p><p style='font-size: 14px; font-family: 微软雅黑, 宋体, Arial; text-indent:2em;'>您好！</p><p style='font-size: 14px; font-family: 微软雅黑, 宋体, Arial; text-indent:2em;'>现在有新的客户申请ExcelMailer的授权，请尽快确认到款并予以授权！</p><table style='font-size: 14px; font-family: 微软雅黑, 宋体, Arial; margin-left:30px;background:#CCC;white-space: nowrap;' border='0' cellspacing='1' cellpadding='10'  >  <tr align='center' style='background:#999; color:#FFF;' >    <td align='center'>Email</td>    <td align='center'>付款方式</td>\t<td align='center'>付款账户</td>    <td align='center'>机器码</td>  </tr>  <tr align='center' style='background:#fff;'>    <td>#Email#</td>    <td>#付款方式#</td>\t<td>#账户#</td>    <td>#机器码#</td>  </tr></table></body></html>";
                // Every single quote in the template becomes a double quote. The template is
                // written with single-quoted attributes so it can sit inside a C# string, and the
                // mail carries double-quoted HTML.
                MsgBody = Strings.Replace(MsgBody, "'", "\"", 1, -1, CompareMethod.Binary);
                // The quote swap runs first, so quotes inside the substituted values are left as
                // the caller gave them.
                MsgBody = MsgBody.Replace("#机器码#", computerCode).Replace("#付款方式#", channel).Replace("#Email#", email).Replace("#账户#", account);
                
                string smtpHost = System.Configuration.ConfigurationManager.AppSettings["RegSmtpHost"] ?? "smtp.regdesk.example";
                // The port is held as a double and rounded to Int64 for MailSend. For example, 25
                // stays 25.
                double smtpPort = 25;
                FromName = "ExcelMailer";

                FromAddress = "reg@regdesk.example";
                string loginAccount = "reg@regdesk.example";
                string loginPassword = "[PASSWORD]";
                bool needPwdAuthentication = true;
                bool sslTLS = false;
                string ServerDomain="";
                string MailOption = "";

                returnMsg = MailSend.SendMail(FromAddress, FromName, ToAddress, CC, BCC, Priority, NoEncode, NoDecode, AttachPath, Subject, IsHTML, MsgBody, SendFiles, smtpHost, Convert.ToInt64(Math.Round(smtpPort)), needPwdAuthentication, loginAccount, loginPassword, ServerDomain, MailOption, sslTLS, "邮件");
            }
            catch (Exception ex)
            {
                returnMsg = ex.Message;
            }

            return returnMsg;
        }

        private void Label14_Click(object sender, EventArgs e)
        {
            Process.Start("http://group.regdesk.example/join");
        }

        private void RadioButton4_CheckedChanged(object sender, EventArgs e)
        {
            // Each QR image follows its own radio button. Because the two buttons share a group,
            // exactly one image is visible at a time.
            if (RadioButton4.Checked)
            {
                PictureBox3.Visible = true;
            }
            else
            {
                PictureBox3.Visible = false;
            }
        }

        private void RadioButton3_CheckedChanged(object sender, EventArgs e)
        {
            if (RadioButton3.Checked)
            {
                PictureBox2.Visible = true;
            }
            else
            {
                PictureBox2.Visible = false;
            }
        }
    }
}
