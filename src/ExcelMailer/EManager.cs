using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic.FileIO;

namespace ExcelMailer
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class EManager : Form
    {
        private IContainer components;
        private GroupBox _GroupBox1;
        internal virtual GroupBox GroupBox1 { [MethodImpl(MethodImplOptions.Synchronized)] get { return _GroupBox1; } [MethodImpl(MethodImplOptions.Synchronized)] set { _GroupBox1 = value; } }
        private ListView _ListView1;
        internal virtual ListView ListView1 { [MethodImpl(MethodImplOptions.Synchronized)] get { return _ListView1; } [MethodImpl(MethodImplOptions.Synchronized)] set { LabelEditEventHandler _function0 = ListView1_AfterLabelEdit; ColumnClickEventHandler _function1 = ListView1_ColumnClick; EventHandler _function2 = ListView1_SelectedIndexChanged; EventHandler _function3 = ListView1_DoubleClick; EventHandler _function4 = ListView1_Click; if (_ListView1 != null) { _ListView1.AfterLabelEdit -= _function0; _ListView1.ColumnClick -= _function1; _ListView1.SelectedIndexChanged -= _function2; _ListView1.DoubleClick -= _function3; _ListView1.Click -= _function4; } _ListView1 = value; if (_ListView1 != null) { _ListView1.AfterLabelEdit += _function0; _ListView1.ColumnClick += _function1; _ListView1.SelectedIndexChanged += _function2; _ListView1.DoubleClick += _function3; _ListView1.Click += _function4; } } }
        private Button _Button4;
        internal virtual Button Button4 { [MethodImpl(MethodImplOptions.Synchronized)] get { return _Button4; } [MethodImpl(MethodImplOptions.Synchronized)] set { EventHandler _function0 = Button4_Click; if (_Button4 != null) { _Button4.Click -= _function0; } _Button4 = value; if (_Button4 != null) { _Button4.Click += _function0; } } }
        private Button _Button2;
        internal virtual Button Button2 { [MethodImpl(MethodImplOptions.Synchronized)] get { return _Button2; } [MethodImpl(MethodImplOptions.Synchronized)] set { EventHandler _function0 = Button2_Click; if (_Button2 != null) { _Button2.Click -= _function0; } _Button2 = value; if (_Button2 != null) { _Button2.Click += _function0; } } }
        private Button _Button1;
        internal virtual Button Button1 { [MethodImpl(MethodImplOptions.Synchronized)] get { return _Button1; } [MethodImpl(MethodImplOptions.Synchronized)] set { EventHandler _function0 = Button1_Click; if (_Button1 != null) { _Button1.Click -= _function0; } _Button1 = value; if (_Button1 != null) { _Button1.Click += _function0; } } }
        private Button _Button5;
        internal virtual Button Button5 { [MethodImpl(MethodImplOptions.Synchronized)] get { return _Button5; } [MethodImpl(MethodImplOptions.Synchronized)] set { EventHandler _function0 = Button5_Click; if (_Button5 != null) { _Button5.Click -= _function0; } _Button5 = value; if (_Button5 != null) { _Button5.Click += _function0; } } }
        private Button _Button3;
        internal virtual Button Button3 { [MethodImpl(MethodImplOptions.Synchronized)] get { return _Button3; } [MethodImpl(MethodImplOptions.Synchronized)] set { EventHandler _function0 = Button3_Click; if (_Button3 != null) { _Button3.Click -= _function0; } _Button3 = value; if (_Button3 != null) { _Button3.Click += _function0; } } }
        private ImageList _ImageList1;
        internal virtual ImageList ImageList1 { [MethodImpl(MethodImplOptions.Synchronized)] get { return _ImageList1; } [MethodImpl(MethodImplOptions.Synchronized)] set { _ImageList1 = value; } }
        private Button _Button6;
        internal virtual Button Button6 { [MethodImpl(MethodImplOptions.Synchronized)] get { return _Button6; } [MethodImpl(MethodImplOptions.Synchronized)] set { EventHandler _function0 = Button6_Click; if (_Button6 != null) { _Button6.Click -= _function0; } _Button6 = value; if (_Button6 != null) { _Button6.Click += _function0; } } }
        private GroupBox _GroupBox2;
        internal virtual GroupBox GroupBox2 { [MethodImpl(MethodImplOptions.Synchronized)] get { return _GroupBox2; } [MethodImpl(MethodImplOptions.Synchronized)] set { _GroupBox2 = value; } }
        private Button _Button7;
        internal virtual Button Button7 { [MethodImpl(MethodImplOptions.Synchronized)] get { return _Button7; } [MethodImpl(MethodImplOptions.Synchronized)] set { EventHandler _function0 = Button7_Click; if (_Button7 != null) { _Button7.Click -= _function0; } _Button7 = value; if (_Button7 != null) { _Button7.Click += _function0; } } }
        private TextBox _TextBox1;
        internal virtual TextBox TextBox1 { [MethodImpl(MethodImplOptions.Synchronized)] get { return _TextBox1; } [MethodImpl(MethodImplOptions.Synchronized)] set { KeyEventHandler _function0 = TextBox1_KeyDown; if (_TextBox1 != null) { _TextBox1.KeyDown -= _function0; } _TextBox1 = value; if (_TextBox1 != null) { _TextBox1.KeyDown += _function0; } } }
        private Label _Label1;
        internal virtual Label Label1 { [MethodImpl(MethodImplOptions.Synchronized)] get { return _Label1; } [MethodImpl(MethodImplOptions.Synchronized)] set { _Label1 = value; } }
        private PictureBox _PictureBox1;
        internal virtual PictureBox PictureBox1 { [MethodImpl(MethodImplOptions.Synchronized)] get { return _PictureBox1; } [MethodImpl(MethodImplOptions.Synchronized)] set { _PictureBox1 = value; } }
        private CheckBox _CheckBox1;
        internal virtual CheckBox CheckBox1 { [MethodImpl(MethodImplOptions.Synchronized)] get { return _CheckBox1; } [MethodImpl(MethodImplOptions.Synchronized)] set { EventHandler _function0 = CheckBox1_CheckedChanged; if (_CheckBox1 != null) { _CheckBox1.CheckedChanged -= _function0; } _CheckBox1 = value; if (_CheckBox1 != null) { _CheckBox1.CheckedChanged += _function0; } } }
        public EManager()
        {
            KeyDown += EManager_KeyDown;
            Load += EManager_Load;
            InitializeComponent();
        }
        [DebuggerNonUserCode()]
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

        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            components = new Container();
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(EManager));
            GroupBox1 = new GroupBox();
            Button6 = new Button();
            Button5 = new Button();
            Button4 = new Button();
            Button3 = new Button();
            Button2 = new Button();
            Button1 = new Button();
            ListView1 = new ListView();
            ImageList1 = new ImageList(components);
            GroupBox2 = new GroupBox();
            CheckBox1 = new CheckBox();
            Button7 = new Button();
            TextBox1 = new TextBox();
            Label1 = new Label();
            PictureBox1 = new PictureBox();
            GroupBox1.SuspendLayout();
            GroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)PictureBox1).BeginInit();
            SuspendLayout();
            // 
            // GroupBox1
            // 
            GroupBox1.Controls.Add(Button6);
            GroupBox1.Controls.Add(Button5);
            GroupBox1.Controls.Add(Button4);
            GroupBox1.Controls.Add(Button3);
            GroupBox1.Controls.Add(Button2);
            GroupBox1.Controls.Add(Button1);
            GroupBox1.Controls.Add(ListView1);
            GroupBox1.Location = new Point(12, 4);
            GroupBox1.Name = "GroupBox1";
            GroupBox1.Size = new Size(608, 477);
            GroupBox1.TabIndex = 0;
            GroupBox1.TabStop = false;
            // 
            // Button6
            // 
            Button6.Location = new Point(259, 438);
            Button6.Name = "Button6";
            Button6.Size = new Size(75, 23);
            Button6.TabIndex = 5;
            Button6.Text = "方案改名";
            Button6.UseVisualStyleBackColor = true;
            // 
            // Button5
            // 
            Button5.Location = new Point(520, 438);
            Button5.Name = "Button5";
            Button5.Size = new Size(75, 23);
            Button5.TabIndex = 7;
            Button5.Text = "退出";
            Button5.UseVisualStyleBackColor = true;
            // 
            // Button4
            // 
            Button4.Location = new Point(340, 438);
            Button4.Name = "Button4";
            Button4.Size = new Size(75, 23);
            Button4.TabIndex = 6;
            Button4.Text = "删除方案";
            Button4.UseVisualStyleBackColor = true;
            // 
            // Button3
            // 
            Button3.Location = new Point(178, 438);
            Button3.Name = "Button3";
            Button3.Size = new Size(75, 23);
            Button3.TabIndex = 4;
            Button3.Text = "复制方案";
            Button3.UseVisualStyleBackColor = true;
            // 
            // Button2
            // 
            Button2.Location = new Point(97, 438);
            Button2.Name = "Button2";
            Button2.Size = new Size(75, 23);
            Button2.TabIndex = 3;
            Button2.Text = "打开方案";
            Button2.UseVisualStyleBackColor = true;
            // 
            // Button1
            // 
            Button1.Location = new Point(16, 438);
            Button1.Name = "Button1";
            Button1.Size = new Size(75, 23);
            Button1.TabIndex = 2;
            Button1.Text = "新建方案";
            Button1.UseVisualStyleBackColor = true;
            // 
            // ListView1
            // 
            ListView1.FullRowSelect = true;
            ListView1.HideSelection = false;
            ListView1.LabelEdit = true;
            ListView1.LabelWrap = false;
            ListView1.LargeImageList = ImageList1;
            ListView1.Location = new Point(15, 21);
            ListView1.Margin = new Padding(3, 4, 3, 4);
            ListView1.MultiSelect = false;
            ListView1.Name = "ListView1";
            ListView1.Size = new Size(580, 399);
            ListView1.SmallImageList = ImageList1;
            ListView1.TabIndex = 1;
            ListView1.UseCompatibleStateImageBehavior = false;
            ListView1.View = View.Details;
            // 
            // ImageList1
            // 
            ImageList1.ImageStream = (ImageListStreamer)resources.GetObject("ImageList1.ImageStream");
            ImageList1.TransparentColor = Color.Transparent;
            ImageList1.Images.SetKeyName(0, "EM.ico");
            ImageList1.Images.SetKeyName(1, "IPML.ICO");
            // 
            // GroupBox2
            // 
            GroupBox2.Controls.Add(CheckBox1);
            GroupBox2.Controls.Add(Button7);
            GroupBox2.Controls.Add(TextBox1);
            GroupBox2.Controls.Add(Label1);
            GroupBox2.Controls.Add(PictureBox1);
            GroupBox2.Location = new Point(12, 4);
            GroupBox2.Name = "GroupBox2";
            GroupBox2.Size = new Size(608, 477);
            GroupBox2.TabIndex = 8;
            GroupBox2.TabStop = false;
            // 
            // CheckBox1
            // 
            CheckBox1.AutoSize = true;
            CheckBox1.Location = new Point(269, 293);
            CheckBox1.Name = "CheckBox1";
            CheckBox1.Size = new Size(72, 16);
            CheckBox1.TabIndex = 8;
            CheckBox1.Text = "明文显示";
            CheckBox1.UseVisualStyleBackColor = true;
            // 
            // Button7
            // 
            Button7.Location = new Point(268, 329);
            Button7.Name = "Button7";
            Button7.Size = new Size(75, 23);
            Button7.TabIndex = 9;
            Button7.Text = "管理方案";
            Button7.UseVisualStyleBackColor = true;
            // 
            // TextBox1
            // 
            TextBox1.Location = new Point(177, 252);
            TextBox1.Name = "TextBox1";
            TextBox1.Size = new Size(256, 21);
            TextBox1.TabIndex = 0;
            TextBox1.UseSystemPasswordChar = true;
            // 
            // Label1
            // 
            Label1.AutoSize = true;
            Label1.Location = new Point(177, 220);
            Label1.Name = "Label1";
            Label1.Size = new Size(257, 12);
            Label1.TabIndex = 4;
            Label1.Text = "请在下方文本框中输入邮件方案管理的安全密码";
            // 
            // PictureBox1
            // 
            PictureBox1.ErrorImage = (Image)resources.GetObject("PictureBox1.ErrorImage");
            PictureBox1.Image = (Image)resources.GetObject("PictureBox1.Image");
            PictureBox1.InitialImage = (Image)resources.GetObject("PictureBox1.InitialImage");
            PictureBox1.Location = new Point(259, 65);
            PictureBox1.Name = "PictureBox1";
            PictureBox1.Size = new Size(92, 95);
            PictureBox1.TabIndex = 3;
            PictureBox1.TabStop = false;
            // 
            // EManager
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(631, 493);
            Controls.Add(GroupBox2);
            Controls.Add(GroupBox1);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "EManager";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "邮件方案管理";
            TopMost = true;
            GroupBox1.ResumeLayout(false);
            GroupBox2.ResumeLayout(false);
            GroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)PictureBox1).EndInit();
            ResumeLayout(false);
        }

        private void Button5_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitListView()
        {
            if (!BaseCode.CheckDataDir()) return;
            var dir = BaseCode.GetRegValue("DataDir") + "邮件方案\\";
            string FileName;
            var Files = System.IO.Directory.GetFiles(dir, "*.emr", System.IO.SearchOption.TopDirectoryOnly);
            ListView1.MultiSelect = true;
            ListView1.FullRowSelect = true;
            var columnHeader1 = new ColumnHeader();
            var columnHeader2 = new ColumnHeader();
            var columnHeader3 = new ColumnHeader();
            columnHeader1.TextAlign = HorizontalAlignment.Left;
            columnHeader1.Text = "方案名称";
            columnHeader1.Width = 370;
            columnHeader2.TextAlign = HorizontalAlignment.Center;
            columnHeader2.Text = "创建日期";
            columnHeader2.Width = 100;
            columnHeader3.TextAlign = HorizontalAlignment.Center;
            columnHeader3.Text = "最后修改日期";
            columnHeader3.Width = 100;
            ListView1.Columns.Add(columnHeader1);
            ListView1.Columns.Add(columnHeader2);
            ListView1.Columns.Add(columnHeader3);
            if (BaseCode.CheckDataDir())
            {
                foreach (var _filename in Files)
                {
                    FileName = System.IO.Path.GetFileNameWithoutExtension(_filename);
                    ListViewItem ListViewItem0 = ListView1.Items.Add(FileName);
                    ListViewItem0.ImageIndex = 0;
                    FileInfo _FileInfo = Microsoft.VisualBasic.FileIO.FileSystem.GetFileInfo(_filename);
                    ListViewItem0.SubItems.Add(Strings.Format(_FileInfo.CreationTime, "yyyy年MM月dd日"));
                    ListViewItem0.SubItems.Add(Strings.Format(_FileInfo.LastWriteTime, "yyyy年MM月dd日"));
                }
            }
        }

        private void EManager_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == (int)Keys.Escape)
            {
                Close();
            }
        }

        private void EManager_Load(object sender, EventArgs e)
        {
            InitListView();
            EnableCmbut();
            GroupBox2.Visible = Strings.Trim(BaseCode.GetRegValue("ToolsPassWord")) != "";
            GroupBox1.Visible = !GroupBox2.Visible;
            if (GroupBox2.Visible)
            {
                TextBox1.Focus();
            }

            KeyPreview = true;
        }

        private void EnableCmbut()
        {
            if (ListView1.Items.Count >= 1 & ListView1.SelectedItems.Count == 1)
            {
                Button2.Enabled = true;
                Button3.Enabled = true;
                Button6.Enabled = true;
            }
            else
            {
                Button2.Enabled = false;
                Button3.Enabled = false;
                Button6.Enabled = false;
            }

            if (ListView1.Items.Count >= 1 & ListView1.SelectedItems.Count >= 1)
            {
                Button4.Enabled = true;
            }
            else
            {
                Button4.Enabled = false;
            }
        }

        private void Button1_Click(object sender, EventArgs e)
        {
            var NewFaForm = new ENewFaForm();
            Visible = false;
            NewFaForm.Show();
            Close();
        }

        private void Button2_Click(object sender, EventArgs e)
        {
            if (ListView1.SelectedItems.Count != 1) return;
            string fname = BaseCode.GetRegValue("DataDir") + "邮件方案\\" + ListView1.SelectedItems[0].Text + ".emr";
            Visible = false;
            try
            {
                BaseCode.Fwk = BaseCode.ExcelMailerApp.Workbooks.Open(fname, Missing.Value, Missing.Value, Missing.Value, "ExcelMailer");
                if (Conversions.ToDouble(BaseCode.GetRegValue("SenderName")) == 2d)
                {
                    NewLateBinding.LateSetComplex(BaseCode.Fwk.Sheets["邮件服务器配置"], null, "Visible", new object[] { Microsoft.Office.Interop.Excel.XlSheetVisibility.xlSheetVeryHidden }, null, null, false, true);
                }
                else
                {
                    NewLateBinding.LateSetComplex(BaseCode.Fwk.Sheets["邮件服务器配置"], null, "Visible", new object[] { Microsoft.Office.Interop.Excel.XlSheetVisibility.xlSheetVisible }, null, null, false, true);
                }

                BaseCode.ExcelMailerApp.Windows[BaseCode.Fwk.Name].Caption = Strings.Split(BaseCode.Fwk.Name, ".emr")[0] + "   -   ExcelMailer";
                Close();
            }
            catch (Exception ex)
            {
                Visible = true;
                Interaction.MsgBox(ex.Message, MsgBoxStyle.Information, "提示");
            }
        }

        private void Button3_Click(object sender, EventArgs e)
        {
            if (ListView1.SelectedItems.Count != 1) return;
            var schemeName = ListView1.SelectedItems[0].Text;
            ListViewItem ListViewItem;
            string oldFile = BaseCode.GetRegValue("DataDir") + "邮件方案\\" + schemeName + ".emr";
            string newFile = BaseCode.GetRegValue("DataDir") + "邮件方案\\" + schemeName + " - 副本.emr";
            if (System.IO.File.Exists(newFile))
            {
                foreach (ListViewItem _ListViewItem in ListView1.Items)
                {
                    if (_ListViewItem.Text == (schemeName + " - 副本"))
                    {
                        _ListViewItem.Selected = true;
                    }
                    else
                    {
                        _ListViewItem.Selected = false;
                    }
                }

                return;
            }
            System.IO.File.Copy(oldFile, newFile);
            FileInfo FileInfo = Microsoft.VisualBasic.FileIO.FileSystem.GetFileInfo(newFile);
            ListViewItem = new ListViewItem(schemeName + " - 副本");
            ListViewItem.ImageIndex = 0;
            ListViewItem.SubItems.Add(Strings.FormatDateTime(FileInfo.CreationTime, global::Microsoft.VisualBasic.DateFormat.LongDate));
            ListViewItem.SubItems.Add(Strings.FormatDateTime(FileInfo.LastWriteTime, global::Microsoft.VisualBasic.DateFormat.LongDate));
            ListView1.Items.Add(ListViewItem);
        }

        private void ListView1_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            string newFile, SearchFile, OldSearchFile;
            string OldName = ListView1.Items[e.Item].Text;
            SearchFile = Strings.Trim(BaseCode.FCharClear(e.Label));
            OldSearchFile = BaseCode.GetRegValue("DataDir") + "邮件方案\\" + OldName + ".emr";
            newFile = BaseCode.GetRegValue("DataDir") + "邮件方案\\" + SearchFile + ".emr";
            if (SearchFile == "" | System.IO.File.Exists(newFile))
            {
                e.CancelEdit = true;
            }
            else
            {
                ListView1.Items[e.Item].Text = SearchFile;
                Microsoft.VisualBasic.FileIO.FileSystem.RenameFile(OldSearchFile, SearchFile + ".emr");
                e.CancelEdit = true;
            }
        }

        private void Button4_Click(object sender, EventArgs e)
        {
            var dir = BaseCode.GetRegValue("DataDir") + "邮件方案\\";
            if (Interaction.MsgBox("确定要删除选中的邮件方案？", MsgBoxStyle.YesNo, "请确认") == MsgBoxResult.Yes)
            {
                foreach (ListViewItem _ListViewItem in new System.Collections.ArrayList(ListView1.Items))
                {
                    if (_ListViewItem.Selected)
                    {
                        _ListViewItem.Remove();
                        System.IO.File.Delete(dir + _ListViewItem.Text + ".emr");
                    }
                }
            }

            EnableCmbut();
        }

        private void ListView1_Click(object sender, EventArgs e)
        {
            EnableCmbut();
        }

        private void ListView1_DoubleClick(object sender, EventArgs e)
        {
            if (ListView1.SelectedItems.Count != 1) return;
            string fname = BaseCode.GetRegValue("DataDir") + "邮件方案\\" + ListView1.SelectedItems[0].Text + ".emr";
            Visible = false;
            try
            {
                BaseCode.Fwk = BaseCode.ExcelMailerApp.Workbooks.Open(fname, Missing.Value, Missing.Value, Missing.Value, "ExcelMailer");
                if (Conversions.ToDouble(BaseCode.GetRegValue("SenderName")) == 2d)
                {
                    NewLateBinding.LateSetComplex(BaseCode.Fwk.Sheets["邮件服务器配置"], null, "Visible", new object[] { Microsoft.Office.Interop.Excel.XlSheetVisibility.xlSheetVeryHidden }, null, null, false, true);
                }
                else
                {
                    NewLateBinding.LateSetComplex(BaseCode.Fwk.Sheets["邮件服务器配置"], null, "Visible", new object[] { Microsoft.Office.Interop.Excel.XlSheetVisibility.xlSheetVisible }, null, null, false, true);
                }

                BaseCode.ExcelMailerApp.Windows[BaseCode.Fwk.Name].Caption = Strings.Split(BaseCode.Fwk.Name, ".emr")[0] + "   -   ExcelMailer";
                Close();
            }
            catch (Exception ex)
            {
                Visible = true;
                Interaction.MsgBox(ex.Message, MsgBoxStyle.Information, "提示");
            }
        }

        private void ListView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            EnableCmbut();
        }

        private void ListView1_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            bool Asc;
            if (ListView1.Sorting == SortOrder.Ascending)
            {
                Asc = true;
                ListView1.Sorting = SortOrder.Descending;
            }
            else
            {
                Asc = false;
                ListView1.Sorting = SortOrder.Ascending;
            }

            ListView1.ListViewItemSorter = new ListViewSorter(e.Column, Asc);
            ListView1.Sort();
        }

        private void Button6_Click(object sender, EventArgs e)
        {
            if (ListView1.SelectedItems.Count == 0)
            {
                return;
            }

            ListView1.SelectedItems[0].BeginEdit();
        }

        private void CheckBox1_CheckedChanged(object sender, EventArgs e)
        {
            TextBox1.UseSystemPasswordChar = !CheckBox1.Checked;
        }

        private void Button7_Click(object sender, EventArgs e)
        {
            CheckFaRight();
        }

        private void CheckFaRight()
        {
            if (TextBox1.Text == "")
            {
                Interaction.MsgBox("密码不能为空,请重新输入!", MsgBoxStyle.Information, "出错");
                return;
            }

            if (RegCode.StrToMD5Str(TextBox1.Text, 32) == BaseCode.GetRegValue("ToolsPassWord"))
            {
                GroupBox2.Visible = false;
                GroupBox1.Visible = true;
            }
            else
            {
                Interaction.MsgBox("密码错误,请重新输入!", MsgBoxStyle.Information, "出错");
            }
        }

        private void TextBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == (int)Keys.Enter & GroupBox2.Visible)
            {
                CheckFaRight();
            }
        }
    }
}
