using System.IO;
using Microsoft.Office.Interop.Excel;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace ExcelMailer
{
    public partial class PAddPassword
    {
        private void Button5_Click(object sender, System.EventArgs e)
        {
            string p;
            var f = new System.Windows.Forms.FolderBrowserDialog();
            f.ShowNewFolderButton = true;
            f.Description = "请选择文档所在的文件夹";
            if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Make sure the folder path ends with a backslash, so that later string
                // concatenation builds valid paths. For example, C:\Data becomes C:\Data\, while a
                // drive root like D:\ is left as it is.
                p = Conversions.ToString(Interaction.IIf(StringType.StrCmp(Strings.Right(f.SelectedPath, 1), @"\", false) != 0, f.SelectedPath + @"\", f.SelectedPath));
                this.TextBox2.Text = p;
            }
        }

        private void Button2_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void Button1_Click(object sender, System.EventArgs e)
        {
            string s = this.TextBox2.Text;
            string t = "";
            try
            {
                if (s == "" | this.RadioButton1.Checked & this.TextBox1.Text == "")
                    return;
                BaseCode.ExcelMailerApp.ScreenUpdating = false;

                // This output subfolder sits inside the chosen folder and is only used when the
                // original files are not overwritten. The file scan below looks at the top
                // directory only, so copies saved here are never picked up as input.
                string J = s + "加密工作簿\\";
                if (this.CheckBox1.Checked == false && Directory.Exists(J) == false)
                    FileSystem.MkDir(J);
                // The pattern "*.xls*" matches .xls, .xlsx, .xlsm and other extensions starting
                // with .xls.
                string[] files = Directory.GetFiles(s, "*.xls*", SearchOption.TopDirectoryOnly);
                // UBound returns the last index, which is -1 for an empty folder, so the loop body
                // then never runs.
                int D = Information.UBound(files, 1);

                for (int i = 0; i <= D; i++)
                {
                    BaseCode.ExcelMailerApp.StatusBar = "总计" + (Information.UBound(files, 1) + 1) + "个文档需要加密，当前正在加密第" + (i + 1) + "个文档。已加密" + i + "个文档，完成进度" + Strings.Format((double)i / (Information.UBound(files, 1) + 1), "0%");
                    // Keep the current path so the catch block can name the file that failed.
                    t = files[i];
                    Workbook workbook = BaseCode.ExcelMailerApp.Workbooks.Open(files[i], false, false);


                    // If the sheet index is greater than the workbook's sheet count, neither
                    // branch sets a password. That workbook is still saved or copied as it is.
                    if (this.RadioButton1.Checked == true)
                        workbook.Password = this.TextBox1.Text;
                    else if (Conversions.ToDouble(this.ComboBox1.Text) <= workbook.Sheets.Count)
                    {
                        object sheet = workbook.Sheets[Conversion.Val(this.ComboBox1.Text)];
                        // Val reads only the leading digits, so a column item like "3(C)" gives 3.
                        object cell = NewLateBinding.LateGet(sheet, null, "Cells", new object[] { Conversion.Val(this.ComboBox2.Text), Conversion.Val(this.ComboBox3.Text) }, null, null, null);
                        string L = Conversions.ToString(NewLateBinding.LateGet(cell, null, "Value", new object[0], null, null, null));
                        // "全部" uses the whole cell text. Otherwise N characters are taken from the
                        // left or the right. For example, "ABC123" with N=3 gives "ABC" from the
                        // left and "123" from the right. If N is larger than the text length, the
                        // whole text is returned.
                        if (StringType.StrCmp(this.ComboBox5.Text, "全部", false) == 0)
                        {
                            workbook.Password = L;
                        }
                        else
                            workbook.Password = Conversions.ToString(Interaction.IIf(StringType.StrCmp(this.ComboBox4.Text, "左向右", false) == 0, Strings.Left(L, (int)System.Math.Round(Conversion.Val(this.ComboBox5.Text))), Strings.Right(L, (int)System.Math.Round(Conversion.Val(this.ComboBox5.Text)))));
                    }


                    // Alerts are turned off so that overwrite prompts do not stop the batch. They
                    // are turned back on right after the save.
                    BaseCode.ExcelMailerApp.DisplayAlerts = false;
                    if (this.CheckBox1.Checked == true)
                        workbook.Save();
                    else
                        workbook.SaveCopyAs(J + workbook.Name);
                    BaseCode.ExcelMailerApp.DisplayAlerts = true;
                    // The workbook is closed with false because its changes were already written
                    // by Save or SaveCopyAs.
                    workbook.Close(false);
                }
                // Setting StatusBar to false hands the status bar back to Excel.
                BaseCode.ExcelMailerApp.StatusBar = false;
                BaseCode.ExcelMailerApp.ScreenUpdating = true;
                Interaction.MsgBox("所有文档都已经加密！", MsgBoxStyle.Information, "提示");
            }
            catch (System.Exception ex)
            {
                // The first exception ends the whole batch. The application state changed at the
                // start is put back here.
                BaseCode.ExcelMailerApp.StatusBar = false;
                Interaction.MsgBox(ex.Message + "\r\n" + t, MsgBoxStyle.Information, "提示");
                BaseCode.ExcelMailerApp.DisplayAlerts = true;
                BaseCode.ExcelMailerApp.ScreenUpdating = true;
            }
        }

        private void PAddPassword_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Because KeyPreview is on, the form sees Escape even when a child control has focus.
            if (Strings.Asc(e.KeyChar) == (int)System.Windows.Forms.Keys.Escape)
                this.Close();
        }

        private void PAddPassword_Load(object sender, System.EventArgs e)
        {
            int i;
            // "全部" is added first, at index 0, so the default selection takes the whole cell
            // value.
            this.ComboBox5.Items.Add("全部");
            for (i = 1; i <= 256; i++)
            {
                this.ComboBox1.Items.Add(i);
                this.ComboBox2.Items.Add(i);
                // The column letter comes from the address of row 1. For example, "$C$1" split on
                // "$" gives "C" at index 1.
                this.ComboBox3.Items.Add(Conversions.ToString(i) + "(" + Strings.Split(Conversions.ToString(NewLateBinding.LateGet(BaseCode.ExcelMailerApp.Cells[1, i], null, "Address", new object[0], null, null, null)), "$")[1] + ")");
                this.ComboBox5.Items.Add(i);
            }
            this.ComboBox4.Items.Add("左向右");
            this.ComboBox4.Items.Add("右向左");
            this.ComboBox1.SelectedIndex = (0);
            this.ComboBox2.SelectedIndex = (0);
            this.ComboBox3.SelectedIndex = (0);
            this.ComboBox4.SelectedIndex = (0);
            this.ComboBox5.SelectedIndex = (0);
        }

        private void RadioButton1_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.RadioButton1.Checked == true)
            {
                this.Label2.Visible = true;
                this.TextBox1.Visible = true;
                this.GroupBox4.Visible = false;
                this.GroupBox5.Visible = false;
                this.GroupBox6.Visible = false;
                this.GroupBox7.Visible = false;
                this.GroupBox8.Visible = false;
            }
            else
            {
                this.Label2.Visible = false;
                this.TextBox1.Visible = false;
                this.GroupBox4.Visible = true;
                this.GroupBox5.Visible = true;
                this.GroupBox6.Visible = true;
                this.GroupBox7.Visible = true;
                this.GroupBox8.Visible = true;
            }
        }

        /// <summary>
        /// Checking one radio button unchecks the other, so both handlers run on every switch.
        /// </summary>
        private void RadioButton2_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.RadioButton1.Checked == true)
            {
                this.Label2.Visible = true;
                this.TextBox1.Visible = true;
                this.Label3.Visible = false;
                this.Label4.Visible = false;
                this.Label5.Visible = false;
                this.Label6.Visible = false;
                this.Label7.Visible = false;
                this.ComboBox1.Visible = false;
                this.ComboBox2.Visible = false;
                this.ComboBox3.Visible = false;
                this.ComboBox4.Visible = false;
                this.ComboBox5.Visible = false;
            }
            else
            {
                this.Label2.Visible = false;
                this.TextBox1.Visible = false;
                this.Label3.Visible = true;
                this.Label4.Visible = true;
                this.Label5.Visible = true;
                this.Label6.Visible = true;
                this.Label7.Visible = true;
                this.ComboBox1.Visible = true;
                this.ComboBox2.Visible = true;
                this.ComboBox3.Visible = true;
                this.ComboBox4.Visible = true;
                this.ComboBox5.Visible = true;
            }
        }
    }
}
