using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
namespace ExcelMailer

{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGeneratedAttribute()]
    public class EsetForm : System.Windows.Forms.Form
    {
        public EsetForm()
            : base()
        {
            // The handlers are attached before InitializeComponent. This is needed because control
            // assignments inside it go through the properties that wire up control events.
            KeyDown += new KeyEventHandler(EsetForm_KeyDown);
            Load += new EventHandler(EsetForm_Load);
            InitializeComponent();
        }

        //Form 重写 Dispose，以清理组件列表。
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {

            try
            {
                // components is only ever non-null if the designer creates it. InitializeComponent
                // here never does, so the check guards against a null reference.
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                // Runs even if disposing the components throws, so the form's own handle is always
                // released.
                base.Dispose(disposing);
            }

        }

        //Windows 窗体设计器所必需的



        //注意: 以下过程是 Windows 窗体设计器所必需的
        //可以使用 Windows 窗体设计器修改它。
        //不要使用代码编辑器修改它。
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EsetForm));
            GroupBox1 = new System.Windows.Forms.GroupBox();
            BrowBnt = new System.Windows.Forms.Button();
            DirTb = new System.Windows.Forms.TextBox();
            GroupBox2 = new System.Windows.Forms.GroupBox();
            NumBnt = new System.Windows.Forms.Button();
            NumTb = new System.Windows.Forms.TextBox();
            GroupBox3 = new System.Windows.Forms.GroupBox();
            Button2 = new System.Windows.Forms.Button();
            Button1 = new System.Windows.Forms.Button();
            PictureBox1 = new System.Windows.Forms.PictureBox();
            CheckBox1 = new System.Windows.Forms.CheckBox();
            Label3 = new System.Windows.Forms.Label();
            Label2 = new System.Windows.Forms.Label();
            Label1 = new System.Windows.Forms.Label();
            TextBox3 = new System.Windows.Forms.TextBox();
            TextBox2 = new System.Windows.Forms.TextBox();
            TextBox1 = new System.Windows.Forms.TextBox();
            GroupBox4 = new System.Windows.Forms.GroupBox();
            RadioButton1 = new System.Windows.Forms.RadioButton();
            RadioButton2 = new System.Windows.Forms.RadioButton();
            GroupBox1.SuspendLayout();
            GroupBox2.SuspendLayout();
            GroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)PictureBox1).BeginInit();
            GroupBox4.SuspendLayout();
            SuspendLayout();
            //GroupBox1
            GroupBox1.Controls.Add(BrowBnt);
            GroupBox1.Controls.Add(DirTb);
            GroupBox1.Location = new System.Drawing.Point(12, 12);
            GroupBox1.Name = "GroupBox1";
            GroupBox1.Size = new System.Drawing.Size(510, 73);
            GroupBox1.TabIndex = 0;
            GroupBox1.TabStop = false;
            GroupBox1.Text = "数据文件存放路径设置 - 默认为[我的文档]目录";
            //BrowBnt
            BrowBnt.Location = new System.Drawing.Point(450, 26);
            BrowBnt.Name = "BrowBnt";
            BrowBnt.Size = new System.Drawing.Size(41, 23);
            BrowBnt.TabIndex = 1;
            BrowBnt.Text = "浏览";
            BrowBnt.UseVisualStyleBackColor = true;
            //DirTb
            DirTb.BackColor = System.Drawing.SystemColors.Control;
            DirTb.Location = new System.Drawing.Point(18, 27);
            DirTb.Multiline = true;
            DirTb.Name = "DirTb";
            DirTb.ReadOnly = true;
            DirTb.Size = new System.Drawing.Size(426, 22);
            DirTb.TabIndex = 2;
            DirTb.TabStop = false;
            //GroupBox2
            GroupBox2.Controls.Add(NumBnt);
            GroupBox2.Controls.Add(NumTb);
            GroupBox2.Location = new System.Drawing.Point(12, 104);
            GroupBox2.Name = "GroupBox2";
            GroupBox2.Size = new System.Drawing.Size(510, 73);
            GroupBox2.TabIndex = 1;
            GroupBox2.TabStop = false;
            GroupBox2.Text = "邮件发送数量统计";
            //NumBnt
            NumBnt.Location = new System.Drawing.Point(450, 26);
            NumBnt.Name = "NumBnt";
            NumBnt.Size = new System.Drawing.Size(41, 23);
            NumBnt.TabIndex = 2;
            NumBnt.Text = "归零";
            NumBnt.UseVisualStyleBackColor = true;
            //NumTb
            NumTb.BackColor = System.Drawing.SystemColors.Control;
            NumTb.ForeColor = System.Drawing.SystemColors.ControlText;
            NumTb.Location = new System.Drawing.Point(18, 27);
            NumTb.Multiline = true;
            NumTb.Name = "NumTb";
            NumTb.ReadOnly = true;
            NumTb.Size = new System.Drawing.Size(426, 22);
            NumTb.TabIndex = 2;
            NumTb.TabStop = false;
            //GroupBox3
            GroupBox3.Controls.Add(Button2);
            GroupBox3.Controls.Add(Button1);
            GroupBox3.Controls.Add(PictureBox1);
            GroupBox3.Controls.Add(CheckBox1);
            GroupBox3.Controls.Add(Label3);
            GroupBox3.Controls.Add(Label2);
            GroupBox3.Controls.Add(Label1);
            GroupBox3.Controls.Add(TextBox3);
            GroupBox3.Controls.Add(TextBox2);
            GroupBox3.Controls.Add(TextBox1);
            GroupBox3.Location = new System.Drawing.Point(12, 193);
            GroupBox3.Name = "GroupBox3";
            GroupBox3.Size = new System.Drawing.Size(510, 134);
            GroupBox3.TabIndex = 2;
            GroupBox3.TabStop = false;
            GroupBox3.Text = " 邮件方案管理安全密码设置";
            //Button2
            Button2.Location = new System.Drawing.Point(328, 61);
            Button2.Name = "Button2";
            Button2.Size = new System.Drawing.Size(63, 23);
            Button2.TabIndex = 7;
            Button2.Text = "清除密码";
            Button2.UseVisualStyleBackColor = true;
            //Button1
            Button1.Location = new System.Drawing.Point(328, 93);
            Button1.Name = "Button1";
            Button1.Size = new System.Drawing.Size(63, 23);
            Button1.TabIndex = 8;
            Button1.Text = "修改密码";
            Button1.UseVisualStyleBackColor = true;
            //PictureBox1
            PictureBox1.ErrorImage = (System.Drawing.Image)resources.GetObject("PictureBox1.ErrorImage");
            PictureBox1.Image = (System.Drawing.Image)resources.GetObject("PictureBox1.Image");
            PictureBox1.InitialImage = (System.Drawing.Image)resources.GetObject("PictureBox1.InitialImage");
            PictureBox1.Location = new System.Drawing.Point(407, 21);
            PictureBox1.Name = "PictureBox1";
            PictureBox1.Size = new System.Drawing.Size(92, 95);
            PictureBox1.TabIndex = 2;
            PictureBox1.TabStop = false;
            //CheckBox1
            CheckBox1.AutoSize = true;
            CheckBox1.Location = new System.Drawing.Point(328, 31);
            CheckBox1.Name = "CheckBox1";
            CheckBox1.Size = new System.Drawing.Size(72, 16);
            CheckBox1.TabIndex = 6;
            CheckBox1.Text = "明文显示";
            CheckBox1.UseVisualStyleBackColor = true;
            //Label3
            Label3.AutoSize = true;
            Label3.Location = new System.Drawing.Point(16, 98);
            Label3.Name = "Label3";
            Label3.Size = new System.Drawing.Size(65, 12);
            Label3.TabIndex = 1;
            Label3.Text = "确认新密码";
            //Label2
            Label2.AutoSize = true;
            Label2.Location = new System.Drawing.Point(16, 66);
            Label2.Name = "Label2";
            Label2.Size = new System.Drawing.Size(65, 12);
            Label2.TabIndex = 1;
            Label2.Text = "新  密  码";
            //Label1
            Label1.AutoSize = true;
            Label1.Location = new System.Drawing.Point(16, 32);
            Label1.Name = "Label1";
            Label1.Size = new System.Drawing.Size(65, 12);
            Label1.TabIndex = 1;
            Label1.Text = "原  密  码";
            //TextBox3
            TextBox3.ImeMode = System.Windows.Forms.ImeMode.Disable;
            TextBox3.Location = new System.Drawing.Point(85, 95);
            TextBox3.MaxLength = 16;
            TextBox3.Name = "TextBox3";
            TextBox3.Size = new System.Drawing.Size(237, 21);
            TextBox3.TabIndex = 5;
            TextBox3.UseSystemPasswordChar = true;
            //TextBox2
            TextBox2.ImeMode = System.Windows.Forms.ImeMode.Disable;
            TextBox2.Location = new System.Drawing.Point(85, 63);
            TextBox2.MaxLength = 16;
            TextBox2.Name = "TextBox2";
            TextBox2.Size = new System.Drawing.Size(237, 21);
            TextBox2.TabIndex = 4;
            TextBox2.UseSystemPasswordChar = true;
            //TextBox1
            TextBox1.ImeMode = System.Windows.Forms.ImeMode.Disable;
            TextBox1.Location = new System.Drawing.Point(85, 29);
            TextBox1.MaxLength = 16;
            TextBox1.Name = "TextBox1";
            TextBox1.Size = new System.Drawing.Size(237, 21);
            TextBox1.TabIndex = 3;
            TextBox1.UseSystemPasswordChar = true;
            //GroupBox4
            GroupBox4.Controls.Add(RadioButton2);
            GroupBox4.Controls.Add(RadioButton1);
            GroupBox4.Location = new System.Drawing.Point(12, 343);
            GroupBox4.Name = "GroupBox4";
            GroupBox4.Size = new System.Drawing.Size(510, 73);
            GroupBox4.TabIndex = 3;
            GroupBox4.TabStop = false;
            GroupBox4.Text = "邮件引擎";
            //RadioButton1
            RadioButton1.AutoSize = true;
            RadioButton1.Location = new System.Drawing.Point(18, 37);
            RadioButton1.Name = "RadioButton1";
            RadioButton1.Size = new System.Drawing.Size(131, 16);
            RadioButton1.TabIndex = 0;
            RadioButton1.Text = "插件内置的邮件引擎";
            RadioButton1.UseVisualStyleBackColor = true;
            //RadioButton2
            RadioButton2.AutoSize = true;
            RadioButton2.Location = new System.Drawing.Point(228, 37);
            RadioButton2.Name = "RadioButton2";
            RadioButton2.Size = new System.Drawing.Size(197, 16);
            RadioButton2.TabIndex = 0;
            RadioButton2.Text = "OUTLOOK [需要先配置好OUTLOOK]";
            RadioButton2.UseVisualStyleBackColor = true;
            //EsetForm
            AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 12.0f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(534, 433);
            Controls.Add(GroupBox4);
            Controls.Add(GroupBox3);
            Controls.Add(GroupBox2);
            Controls.Add(GroupBox1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "EsetForm";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "工具设置";
            GroupBox1.ResumeLayout(false);
            GroupBox1.PerformLayout();
            GroupBox2.ResumeLayout(false);
            GroupBox2.PerformLayout();
            GroupBox3.ResumeLayout(false);
            GroupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)PictureBox1).EndInit();
            GroupBox4.ResumeLayout(false);
            GroupBox4.PerformLayout();
            ResumeLayout(false);

        }
        internal virtual System.Windows.Forms.GroupBox GroupBox1
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _GroupBox1;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _GroupBox1 = value;
            }
        }
        private System.ComponentModel.IContainer components;

        [AccessedThroughProperty("GroupBox1")]
        private System.Windows.Forms.GroupBox _GroupBox1;

        [AccessedThroughProperty("BrowBnt")]
        private System.Windows.Forms.Button _BrowBnt;
        /// <summary>
        /// This property emulates a WithEvents field. Assigning a new control detaches Click from
        /// the old one and attaches it to the new one, so the handler never fires twice. The same
        /// pattern is used by DirTb, NumBnt, NumTb, CheckBox1, Button1, Button2 and both radio
        /// buttons.
        /// </summary>
        internal virtual System.Windows.Forms.Button BrowBnt
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _BrowBnt;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // The same delegate instance is needed for the removal to match the earlier
                // addition.
                EventHandler eventHandler = BrowBnt_Click;
                if (_BrowBnt != null)
                {
                    _BrowBnt.Click -= eventHandler;
                }
                _BrowBnt = value;
                if (_BrowBnt != null)
                {
                    _BrowBnt.Click += eventHandler;
                }
            }
        }

        [AccessedThroughProperty("DirTb")]
        private System.Windows.Forms.TextBox _DirTb;
        internal virtual System.Windows.Forms.TextBox DirTb
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _DirTb;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = DirTb_Click;
                if (_DirTb != null)
                {
                    _DirTb.Click -= eventHandler;
                }
                _DirTb = value;
                if (_DirTb != null)
                {
                    _DirTb.Click += eventHandler;
                }
            }
        }

        [AccessedThroughProperty("GroupBox2")]
        private System.Windows.Forms.GroupBox _GroupBox2;
        internal virtual System.Windows.Forms.GroupBox GroupBox2
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _GroupBox2;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _GroupBox2 = value;
            }
        }

        [AccessedThroughProperty("NumBnt")]
        private System.Windows.Forms.Button _NumBnt;
        internal virtual System.Windows.Forms.Button NumBnt
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _NumBnt;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = NumBnt_Click;
                if (_NumBnt != null)
                {
                    _NumBnt.Click -= eventHandler;
                }
                _NumBnt = value;
                if (_NumBnt != null)
                {
                    _NumBnt.Click += eventHandler;
                }
            }
        }

        [AccessedThroughProperty("NumTb")]
        private System.Windows.Forms.TextBox _NumTb;
        internal virtual System.Windows.Forms.TextBox NumTb
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _NumTb;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = NumTb_Click;
                if (_NumTb != null)
                {
                    _NumTb.Click -= eventHandler;
                }
                _NumTb = value;
                if (_NumTb != null)
                {
                    _NumTb.Click += eventHandler;
                }
            }
        }

        [AccessedThroughProperty("GroupBox3")]
        private System.Windows.Forms.GroupBox _GroupBox3;
        internal virtual System.Windows.Forms.GroupBox GroupBox3
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _GroupBox3;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _GroupBox3 = value;
            }
        }

        [AccessedThroughProperty("Label3")]
        private System.Windows.Forms.Label _Label3;
        internal virtual System.Windows.Forms.Label Label3
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Label3;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label3 = value;
            }
        }

        [AccessedThroughProperty("Label2")]
        private System.Windows.Forms.Label _Label2;
        internal virtual System.Windows.Forms.Label Label2
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Label2;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label2 = value;
            }
        }

        [AccessedThroughProperty("Label1")]
        private System.Windows.Forms.Label _Label1;
        internal virtual System.Windows.Forms.Label Label1
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Label1;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label1 = value;
            }
        }

        [AccessedThroughProperty("TextBox3")]
        private System.Windows.Forms.TextBox _TextBox3;
        internal virtual System.Windows.Forms.TextBox TextBox3
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _TextBox3;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TextBox3 = value;
            }
        }

        [AccessedThroughProperty("TextBox2")]
        private System.Windows.Forms.TextBox _TextBox2;
        internal virtual System.Windows.Forms.TextBox TextBox2
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _TextBox2;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TextBox2 = value;
            }
        }

        [AccessedThroughProperty("TextBox1")]
        private System.Windows.Forms.TextBox _TextBox1;
        internal virtual System.Windows.Forms.TextBox TextBox1
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _TextBox1;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TextBox1 = value;
            }
        }

        [AccessedThroughProperty("PictureBox1")]
        private System.Windows.Forms.PictureBox _PictureBox1;
        internal virtual System.Windows.Forms.PictureBox PictureBox1
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _PictureBox1;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _PictureBox1 = value;
            }
        }

        [AccessedThroughProperty("CheckBox1")]
        private System.Windows.Forms.CheckBox _CheckBox1;
        internal virtual System.Windows.Forms.CheckBox CheckBox1
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _CheckBox1;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = CheckBox1_CheckedChanged;
                if (_CheckBox1 != null)
                {
                    _CheckBox1.CheckedChanged -= eventHandler;
                }
                _CheckBox1 = value;
                if (_CheckBox1 != null)
                {
                    _CheckBox1.CheckedChanged += eventHandler;
                }
            }
        }

        [AccessedThroughProperty("Button1")]
        private System.Windows.Forms.Button _Button1;
        internal virtual System.Windows.Forms.Button Button1
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Button1;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = Button1_Click;
                if (_Button1 != null)
                {
                    _Button1.Click -= eventHandler;
                }
                _Button1 = value;
                if (_Button1 != null)
                {
                    _Button1.Click += eventHandler;
                }
            }
        }

        [AccessedThroughProperty("Button2")]
        private System.Windows.Forms.Button _Button2;
        internal virtual System.Windows.Forms.Button Button2
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Button2;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = Button2_Click;
                if (_Button2 != null)
                {
                    _Button2.Click -= eventHandler;
                }
                _Button2 = value;
                if (_Button2 != null)
                {
                    _Button2.Click += eventHandler;
                }
            }
        }

        [AccessedThroughProperty("GroupBox4")]
        private System.Windows.Forms.GroupBox _GroupBox4;
        internal virtual System.Windows.Forms.GroupBox GroupBox4
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _GroupBox4;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _GroupBox4 = value;
            }
        }

        [AccessedThroughProperty("RadioButton2")]
        private System.Windows.Forms.RadioButton _RadioButton2;
        internal virtual System.Windows.Forms.RadioButton RadioButton2
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _RadioButton2;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = RadioButton2_CheckedChanged;
                if (_RadioButton2 != null)
                {
                    _RadioButton2.CheckedChanged -= eventHandler;
                }
                _RadioButton2 = value;
                if (_RadioButton2 != null)
                {
                    _RadioButton2.CheckedChanged += eventHandler;
                }
            }
        }

        [AccessedThroughProperty("RadioButton1")]
        private System.Windows.Forms.RadioButton _RadioButton1;
        internal virtual System.Windows.Forms.RadioButton RadioButton1
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _RadioButton1;
            }
            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = RadioButton1_CheckedChanged;
                if (_RadioButton1 != null)
                {
                    _RadioButton1.CheckedChanged -= eventHandler;
                }
                _RadioButton1 = value;
                if (_RadioButton1 != null)
                {
                    _RadioButton1.CheckedChanged += eventHandler;
                }
            }
        }

        private void BrowBnt_Click(object sender, EventArgs e)
        {
            string DataPath;

            var dialog = new FolderBrowserDialog();
            dialog.ShowNewFolderButton = true;
            dialog.Description = "请选择用来保存数据文件的文件夹";

            if ((dialog.ShowDialog() == DialogResult.OK))
            {
                // Appends a backslash only when the chosen path lacks one, then adds the data
                // subfolder. For example, "D:\Mail" becomes "D:\Mail\数据文件\", and "D:\" becomes
                // "D:\数据文件\".
                DataPath = Conversions.ToString(Operators.ConcatenateObject(Interaction.IIf(Operators.CompareString(Strings.Right(dialog.SelectedPath, 1), @"\", false) != 0, dialog.SelectedPath + @"\", dialog.SelectedPath), @"数据文件\"));
                DirTb.Text = DataPath;
                // The registry value is written before the folder is created, so it is stored even
                // if creation later fails.
                BaseCode.SetRegValue("DataDir", DataPath);
                if (!(System.IO.Directory.Exists(DataPath)))
                {
                    System.IO.Directory.CreateDirectory(DataPath);
                }
            }
            // Runs on cancel as well as on OK, so the data folder is rechecked whatever the user
            // chose.
            BaseCode.CheckDataDir();
        }
        private void EsetForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == (int)Keys.Escape)
            {
                Close();
            }
        }

        private void EsetForm_Load(object sender, EventArgs e)
        {
            // KeyPreview lets EsetForm_KeyDown see Escape even while a child control has focus.
            // Without it, Escape would not close the form.
            KeyPreview = true;
            DirTb.Text = Conversions.ToString(Interaction.IIf(Operators.CompareString(BaseCode.GetRegValue("DataDir"), "", false) == 0, "请您设置数据文件的存放位置！", BaseCode.GetRegValue("DataDir")));
            // Val turns the stored text into a number, taking leading digits only. An empty or
            // missing count displays as 0, and "12abc" displays as 12.
            NumTb.Text = "您已经使用本工具成功发送邮件" + Conversions.ToString(Conversion.Val(BaseCode.GetRegValue("SendedMailCount"))) + "封！";
            // A stored password made only of blanks counts as none here. Button1_Click, however,
            // compares without trimming.
            TextBox1.Enabled = !(Operators.CompareString(Strings.Trim(BaseCode.GetRegValue("ToolsPassWord")), "", false) == 0);
            Button2.Visible = !(Operators.CompareString(Strings.Trim(BaseCode.GetRegValue("ToolsPassWord")), "", false) == 0);
            // Only a stored value equal to 2 selects Outlook. Any other number falls back to the
            // built-in engine.
            if (Conversions.ToDouble(BaseCode.GetRegValue("SenderName")) == 2)
            {
                // Setting Checked here raises CheckedChanged. Opening the form therefore rewrites
                // SenderName, invalidates the ribbon and may change the sheet's visibility.
                RadioButton2.Checked = true;
            }
            else
            {
                RadioButton1.Checked = true;
            }
        }

        private void DirTb_Click(object sender, EventArgs e)
        {
            // DirTb is read-only, so a click selects all of its text for copying.
            DirTb.SelectionStart = 0;
            DirTb.SelectionLength = Strings.Len(DirTb.Text);
        }

        private void NumBnt_Click(object sender, EventArgs e)
        {
            // The count is re-read from the registry after writing, so the text shows what was
            // actually stored.
            BaseCode.SetRegValue("SendedMailCount", Conversions.ToString(0));
            NumTb.Text = "您已经使用本工具成功发送邮件" + Conversions.ToString(Conversion.Val(BaseCode.GetRegValue("SendedMailCount"))) + "封！";
        }

        private void NumTb_Click(object sender, EventArgs e)
        {
            NumTb.SelectionStart = 0;
            NumTb.SelectionLength = Strings.Len(NumTb.Text);
        }

        private void CheckBox1_CheckedChanged(object sender, EventArgs e)
        {
            // The three boxes are kept in step. Checked shows plain text, and unchecked masks the
            // characters.
            TextBox1.UseSystemPasswordChar = !CheckBox1.Checked;
            TextBox2.UseSystemPasswordChar = !CheckBox1.Checked;
            TextBox3.UseSystemPasswordChar = !CheckBox1.Checked;
        }

        private void Button1_Click(object sender, EventArgs e)
        {
            // The stored password is an MD5 string from StrToMD5Str, so the typed old password is
            // hashed before comparing. When nothing is stored yet, the old password field is not
            // checked at all. This matches TextBox1 being disabled in EsetForm_Load.
            if (Operators.CompareString(RegCode.StrToMD5Str(TextBox1.Text, 32), BaseCode.GetRegValue("ToolsPassWord"), false) == 0 | Operators.CompareString(BaseCode.GetRegValue("ToolsPassWord"), "", false) == 0)
            {
                // The message is shown only when both new-password boxes are empty. If just one of
                // them is empty, the mismatch check below catches it.
                if (Operators.CompareString(TextBox3.Text, "", false) == 0 & Operators.CompareString(TextBox2.Text, "", false) == 0)
                {
                    Interaction.MsgBox("新密码不能为空!", MsgBoxStyle.Information, "出错");
                    return;
                }

                if (Operators.CompareString(TextBox2.Text, TextBox3.Text, false) == 0)
                {
                    // This comparison is made on plain text, not on hashes. It rejects a new
                    // password that equals what was typed as the old one.
                    if (Operators.CompareString(TextBox1.Text, TextBox3.Text, false) == 0)
                    {
                        Interaction.MsgBox("新密码与旧密码一样,无需修改!", MsgBoxStyle.Information, "出错");
                        return;
                    }

                    // Only the hash of the new password is written; the plain text is not stored.
                    // After that the whole group is locked, so a further change needs the form to
                    // be reopened.
                    BaseCode.SetRegValue("ToolsPassWord", RegCode.StrToMD5Str(TextBox2.Text, 32));
                    TextBox1.Enabled = false;
                    TextBox2.Enabled = false;
                    TextBox3.Enabled = false;
                    Button1.Enabled = false;
                    Button1.Text = "修改成功";
                    // Hidden so that clearing cannot follow a change within the same session of
                    // the form.
                    Button2.Visible = false;
                }
                else
                {
                    Interaction.MsgBox("两次输入的新密码不一致,请重新输入!", MsgBoxStyle.Information, "出错");
                    return;
                }
            }
            else
            {
                Interaction.MsgBox("原密码不正确,请重新输入!", MsgBoxStyle.Information, "出错");
                return;
            }
        }

        private void Button2_Click(object sender, EventArgs e)
        {
            // Requires a non-empty old password as well as a matching hash. Clearing therefore
            // always needs the current password to be typed.
            if (Operators.CompareString(RegCode.StrToMD5Str(TextBox1.Text, 32), BaseCode.GetRegValue("ToolsPassWord"), false) == 0 & !(Operators.CompareString(TextBox1.Text, "", false) == 0))
            {
                // An empty stored value means no password. On the next open, EsetForm_Load
                // disables TextBox1 and hides this button, and Button1_Click skips the
                // old-password check.
                BaseCode.SetRegValue("ToolsPassWord", "");
                TextBox1.Enabled = false;
                TextBox2.Enabled = false;
                TextBox3.Enabled = false;
                Button2.Enabled = false;
                Button2.Text = "清除成功";
                // Hidden so that setting a new password cannot follow the clear without reopening
                // the form.
                Button1.Visible = false;
            }
            else
            {
                Interaction.MsgBox("原密码不正确,请重新输入!", MsgBoxStyle.Information, "出错");
                return;
            }
        }

        /// <summary>
        /// Runs whenever the check state changes, including when this button loses its check. A
        /// switch between engines therefore runs both handlers, and each writes its own SenderName
        /// value.
        /// </summary>
        private void RadioButton1_CheckedChanged(object sender, EventArgs e)
        {
            // SenderName is the engine choice that EsetForm_Load reads back. The value 2 selects
            // Outlook, and any other number shows the built-in engine as chosen.
            BaseCode.SetRegValue("SenderName", Conversions.ToString(1));
            // Rebuilds the ribbon so that its controls reflect the engine now stored.
            Connect.myRibbon.Invalidate();
            // Fwk is read only after IsFwkOpen confirms it, so the late-bound sheet access is
            // never attempted when it is closed.
            if (BaseCode.IsFwkOpen())
            {
                // Late-bound set of the sheet's Visible property: the server configuration sheet
                // is shown while the built-in engine is chosen.
                NewLateBinding.LateSetComplex(BaseCode.Fwk.Sheets["邮件服务器配置"], null, "Visible", new object[] { Microsoft.Office.Interop.Excel.XlSheetVisibility.xlSheetVisible }, null, null, false, true);
            }
        }

        private void RadioButton2_CheckedChanged(object sender, EventArgs e)
        {
            BaseCode.SetRegValue("SenderName", Conversions.ToString(2));
            Connect.myRibbon.Invalidate();
            if (BaseCode.IsFwkOpen())
            {
                // The same sheet is very hidden while Outlook is chosen.
                NewLateBinding.LateSetComplex(BaseCode.Fwk.Sheets["邮件服务器配置"], null, "Visible", new object[] { Microsoft.Office.Interop.Excel.XlSheetVisibility.xlSheetVeryHidden }, null, null, false, true);
            }
        }
    }
}
