using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Linq;
using System.Windows.Forms;

namespace ExcelMailer
{
	public partial class PConvertFormat
	{
		private void Button3_Click(System.Object sender, System.EventArgs e)
		{
			string myPath;

			var dialog = new FolderBrowserDialog();
			dialog.ShowNewFolderButton = true;
			dialog.Description = "请选择文档所在的文件夹";
			if (dialog.ShowDialog() == DialogResult.OK)
			{
				// A trailing backslash is ensured so the result folder and file names can be
				// appended directly.
				myPath = Convert.ToString(Interaction.IIf(Operators.CompareString(Strings.Right(dialog.SelectedPath, 1), "\\", false) != 0, dialog.SelectedPath + "\\", dialog.SelectedPath));
				TextBox1.Text = myPath;
			}
		}

		private void Button2_Click(System.Object sender, System.EventArgs e)
		{
			Close();
		}

		private void Button1_Click(System.Object sender, System.EventArgs e)
		{
			string myPath = TextBox1.Text;
			if (Operators.CompareString(myPath, "", false) == 0 || !System.IO.Directory.Exists(myPath))
			{
				Interaction.MsgBox("请先选择文档所在的文件夹！", MsgBoxStyle.Information, "提示");
				return;
			}

			try
			{
				string[] FPath = null;
				int i = 0;
				int Num = 0;
				string myNewPath = null;
				Microsoft.Office.Interop.Excel.Workbook MyWorkbook = null;
				string MyFileName = null;

				BaseCode.ExcelMailerApp.ScreenUpdating = false;
				BaseCode.ExcelMailerApp.DisplayAlerts = false;

				myNewPath = myPath + "转换结果\\";
				if (!System.IO.Directory.Exists(myNewPath))
				{
					Microsoft.VisualBasic.FileSystem.MkDir(myNewPath);
				}
				// The "*.xls*" pattern matches .xls, .xlsx, .xlsm and .xlsb in this folder only;
				// the result subfolder is never scanned because the search is top-level.
				FPath = System.IO.Directory.GetFiles(myPath, "*.xls*", System.IO.SearchOption.TopDirectoryOnly);
				// UBound of the file array plus one is its length; an empty folder gives 0, the
				// loop is skipped and the success message still shows.
				Num = Information.UBound(FPath) + 1;
				for (i = 0; i <= Num - 1; i++)
				{
					// Progress counts files finished before this one, so with 4 files the third
					// shows 50% and 100% is never displayed.
					BaseCode.ExcelMailerApp.StatusBar = string.Concat("总计", Microsoft.VisualBasic.CompilerServices.Conversions.ToString(Num), "个文档需要转换，当前第", Microsoft.VisualBasic.CompilerServices.Conversions.ToString(i + 1), "个，完成进度：", Microsoft.VisualBasic.Strings.Format((double)i / (double)Num, "0%"));
					MyWorkbook = null;
					try
					{
						MyWorkbook = BaseCode.ExcelMailerApp.Workbooks.Open(FPath[i], false, false);
						MyFileName = System.IO.Path.GetFileNameWithoutExtension(MyWorkbook.Name);
						if (RadioButton1.Checked)
						{
							MyWorkbook.SaveAs(myNewPath + MyFileName + ".xlsx", Microsoft.Office.Interop.Excel.XlFileFormat.xlOpenXMLWorkbook);
						}
						if (RadioButton2.Checked)
						{
							MyWorkbook.SaveAs(myNewPath + MyFileName + ".xlsm", Microsoft.Office.Interop.Excel.XlFileFormat.xlOpenXMLWorkbookMacroEnabled);
						}
						if (RadioButton3.Checked)
						{
							MyWorkbook.SaveAs(myNewPath + MyFileName + ".xls", Microsoft.Office.Interop.Excel.XlFileFormat.xlExcel8);
						}
						if (RadioButton4.Checked)
						{
							MyWorkbook.SaveAs(myNewPath + MyFileName + ".xlsb", Microsoft.Office.Interop.Excel.XlFileFormat.xlExcel12);
						}
					}
					finally
					{
						// Each workbook is closed without saving and its COM reference released
						// even when SaveAs throws, so a failed file does not stay open in the
						// application; the exception then ends the whole batch.
						if (MyWorkbook != null)
						{
							try
							{
								MyWorkbook.Close(false);
							}
							catch (Exception)
							{
							}
							// Only a COM object holds a reference to release; any other throws here.
							if (System.Runtime.InteropServices.Marshal.IsComObject(MyWorkbook))
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(MyWorkbook);
							}
							MyWorkbook = null;
						}
					}
				}
				Interaction.MsgBox("所有文档都已转换成指定格式！", MsgBoxStyle.Information, "提示");

			}
			catch (Exception ex)
			{
				Interaction.MsgBox(ex.Message, MsgBoxStyle.Information, "提示");
			}
			finally
			{
				// Setting StatusBar to false hands the status bar back to the application; this
				// and restoring alerts and screen updating run on success and on failure.
				BaseCode.ExcelMailerApp.StatusBar = false;
				BaseCode.ExcelMailerApp.DisplayAlerts = true;
				BaseCode.ExcelMailerApp.ScreenUpdating = true;
			}
		}

		private void PConvertFormat_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// KeyPreview lets the form see Escape before any focused control.
			if (Strings.Asc(e.KeyChar) == (int)Keys.Escape)
			{
				Close();
			}
		}

	}
}
