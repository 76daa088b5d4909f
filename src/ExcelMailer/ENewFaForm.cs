using System;
using Microsoft.VisualBasic;
using System.Data;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using Excel = Microsoft.Office.Interop.Excel;
using System.IO;

namespace ExcelMailer
{
	public partial class ENewFaForm
	{
		public ENewFaForm()
		{
			// The form-level handlers are attached before InitializeComponent builds the controls.
			KeyDown += NewFaForm_KeyDown;
			Load += NewFaForm_Load;
			InitializeComponent();
		}

		private void NewFaForm_KeyDown(System.Object sender, KeyEventArgs e)
		{
			// This works for any focused control only because Load sets KeyPreview.
			if (e.KeyValue == (int)Keys.Escape)
			{
				Close();
			}
		}

		private void NewFaForm_Load(System.Object sender, System.EventArgs e)
		{
			KeyPreview = true;
			TextBox1.Text = "新邮件方案";
		}

		private void TextBox1_LostFocus(System.Object sender, System.EventArgs e)
		{
			// The name is filtered when the box loses focus, so the user sees the name that will
			// actually be used.
			TextBox1.Text = BaseCode.FCharClear(TextBox1.Text);
		}

		private void Button1_Click(System.Object sender, System.EventArgs e)
		{
			Excel.Workbook wk;
			dynamic B;
			dynamic V;
			int col;

			string[] cs = new[] {
				"关键字",
				"发送邮件",
				"要求已读回执",
				"保存已发邮件到本地",
				"邮件正文格式",
				"邮件优先级",
				"收件地址",
				"抄送地址",
				"暗送地址",
				"邮件主题",
				"邮件正文",
				"附件1的位置",
				"附件2的位置",
				"附件3的位置",
				"附件4的位置",
				"附件5的位置",
				"附件6的位置",
				"附件7的位置",
				"附件8的位置",
				"附件9的位置",
				"附件10的位置",
				"发送结果"
			};
			string[] cs1 = new[] {
				"SMTP服务器地址",
				"服务器端口号",
				"发件人姓名",
				"发件人信箱地址",
				"信箱用户名",
				"信箱密码",
				"发送时间间隔[秒]",
				"连续发送量",
				"服务器连接测试结果"
			};
			string strPath;

			// This stops Excel turning typed mail addresses into hyperlinks, so the cells keep
			// plain text.
			BaseCode.ExcelMailerApp.AutoFormatAsYouTypeReplaceHyperlinks = false;

			// Both checks must pass. The non-short-circuit & means CheckDataDir runs even when the
			// name is blank. A blank or all-space name does nothing and shows no message.
			if (BaseCode.CheckDataDir() & Strings.Trim(TextBox1.Text) != "")
			{
				// The file name is the trimmed name after FCharClear filtering, under
				// "<DataDir>邮件方案\". For example, "  Plan A  " becomes "...邮件方案\Plan A.emr". The
				// TextChanged check builds its path without Trim.
				strPath = BaseCode.GetRegValue("DataDir") + "邮件方案\\" + BaseCode.FCharClear(Strings.Trim(TextBox1.Text)) + ".emr";
				if (!File.Exists(strPath))
				{
					// The form is hidden while Excel is being driven. It is shown again only by
					// the catch, and closes on success.
					Visible = false;
					try
					{
						BaseCode.ExcelMailerApp.StatusBar = "正在创建新方案,请耐心等待……";
						// The workbook is added, given a second sheet and saved before any
						// formatting. Everything set below stays unsaved in this method.
						wk = BaseCode.ExcelMailerApp.Workbooks.Add( 1);
						// This adds the second sheet. Sheets[1] and Sheets[2] are used below as
						// the sender sheet and the message sheet.
						wk.Sheets.Add();
						wk.SaveAs(strPath, Excel.XlFileFormat.xlOpenXMLWorkbook, "ExcelMailer", System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, Excel.XlSaveAsAccessMode.xlNoChange, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
						// The SaveAs above stores the file in xlsx format under the .emr name,
						// with "ExcelMailer" as the open password. BaseCode.Fwk is set only after
						// the save succeeds.
						BaseCode.Fwk = wk;
						// After SaveAs the workbook Name is the file name, so the window is found
						// by it. Split keeps the text before ".emr": "Plan A.emr" gives the
						// caption "Plan A   -   ExcelMailer".
						BaseCode.ExcelMailerApp.Windows[BaseCode.Fwk.Name].Caption = Microsoft.VisualBasic.Strings.Split(BaseCode.Fwk.Name, ".emr", -1, CompareMethod.Binary)[0] + "   -   " + "ExcelMailer";
						B = wk.Sheets[1];
						B.Select();
						B.Cells.Font.Size = 10;
						B.Cells.Font.Name = "微软雅黑";
						B.Name = "邮件服务器配置";
						// UBound(cs1, 1) + 1 = 9, so the sender sheet spans columns A to I.
						B.Range[B.Cells[1, 1], B.Cells[1, Information.UBound(cs1, 1) + 1]].HorizontalAlignment = XlHAlign.xlHAlignCenterAcrossSelection;
						B.Range[B.Cells[2, 1], B.Cells[2, Information.UBound(cs1, 1) + 1]].HorizontalAlignment = 3;
						for (int i = 0; i <= Information.UBound(cs1, 1); i++)
						{
							B.Cells[2, i + 1].Value = cs1[i];
							B.Cells[2, i + 1].Font.ColorIndex = 2;
							B.Cells[2, i + 1].Interior.ColorIndex = 13;
							B.Columns[i + 1].AutoFit();
						}
						B.Columns["G:H"].ColumnWidth = 5;
						B.Columns["B:B"].ColumnWidth = 5;
						B.Columns["A:A"].ColumnWidth = 18;
						B.Columns["D:D"].ColumnWidth = 18;
						B.Columns["F:F"].ColumnWidth = 18;
						B.Cells[1, 1].Value = "ExcelMailer邮件群发工具 - 邮件服务器列表";
						B.Cells[1, 1].Font.Bold = true;
						B.Cells[1, 1].Font.Size = 20;
						B.Cells[1, 1].Font.ColorIndex = 13;
						// Rows 2 to 102 are the header row plus 100 data rows. The validations
						// below cover rows 3 to 102 to match.
						B.Range[B.Cells[2, 1], B.Cells[102, Information.UBound(cs1, 1) + 1]].HorizontalAlignment = 3;
						B.Range[B.Cells[2, 1], B.Cells[102, Information.UBound(cs1, 1) + 1]].Borders[1].LineStyle = XlLineStyle.xlContinuous;
						B.Range[B.Cells[2, 1], B.Cells[102, Information.UBound(cs1, 1) + 1]].Borders[1].ColorIndex = 0;
						B.Range[B.Cells[2, 1], B.Cells[102, Information.UBound(cs1, 1) + 1]].Borders[2].LineStyle = XlLineStyle.xlContinuous;
						B.Range[B.Cells[2, 1], B.Cells[102, Information.UBound(cs1, 1) + 1]].Borders[2].ColorIndex = 0;
						B.Range[B.Cells[2, 1], B.Cells[102, Information.UBound(cs1, 1) + 1]].Borders[3].LineStyle = XlLineStyle.xlContinuous;
						B.Range[B.Cells[2, 1], B.Cells[102, Information.UBound(cs1, 1) + 1]].Borders[3].ColorIndex = 0;
						B.Range[B.Cells[2, 1], B.Cells[102, Information.UBound(cs1, 1) + 1]].Borders[4].LineStyle = XlLineStyle.xlContinuous;
						B.Range[B.Cells[2, 1], B.Cells[102, Information.UBound(cs1, 1) + 1]].Borders[4].ColorIndex = 0;
						// Every section of this format is "**". The first * repeats the next
						// character to fill the cell, so any value in the password column displays
						// only as asterisks. The real value stays in the cell.
						B.Range["F3:F102"].NumberFormat = "**;**;**;**";
						B.Range["F3:F102"].FormatConditions.Delete();
						BaseCode.ExcelMailerApp.ActiveWindow.DisplayGridlines = false;
						// Gridlines were just turned off, so this color only matters if they are
						// shown again.
						BaseCode.ExcelMailerApp.ActiveWindow.GridlineColorIndex = (XlColorIndex)10;
						V = B.Range["B3:B102"].Validation;
						// Validation.Add fails on a range that already has validation, so each
						// block deletes first.
						V.Delete();
						// These are server ports, limited to 1 to 65535.
						V.Add(XlDVType.xlValidateWholeNumber, XlDVAlertStyle.xlValidAlertStop, XlFormatConditionOperator.xlBetween, "1", "65535");
						V.IgnoreBlank = true;
						V.InCellDropdown = true;
						V.InputTitle = "提示:";
						V.ErrorTitle = "输入的数值不符合要求";
						V.InputMessage = "请输入1到65535之间的整数数值!" + "绝大部分SMTP服务器的服务端口为25,建议查阅您的SMTP服务器帮助后再设定!";
						V.ErrorMessage = "请输入1-65535之间的整数数值!";
						V.IMEMode = XlIMEMode.xlIMEModeNoControl;
						V.ShowInput = true;
						V.ShowError = true;
						V = null;
						V = B.Range["D3:D102"].Validation;
						V.Delete();
						// D3 is relative, so each row checks its own address cell. Only an "@" is
						// required here, unlike the recipient columns, which also require a ".".
						V.Add(XlDVType.xlValidateCustom, XlDVAlertStyle.xlValidAlertStop, XlFormatConditionOperator.xlBetween, "=NOT(ISERROR(FIND(\"@\",D3,1)))");
						V.IgnoreBlank = true;
						V.InCellDropdown = true;
						V.InputTitle = "";
						V.ErrorTitle = "出错了";
						V.InputMessage = "";
						V.ErrorMessage = "信箱地址格式错误!";
						V.IMEMode = XlIMEMode.xlIMEModeNoControl;
						V.ShowInput = true;
						V.ShowError = true;
						V = null;
						V = B.Range["G3:G102"].Validation;
						V.Delete();
						// This is the send interval in seconds, 0 to 36000 (up to ten hours).
						V.Add(XlDVType.xlValidateWholeNumber, XlDVAlertStyle.xlValidAlertStop, XlFormatConditionOperator.xlBetween, "0", "36000");
						V.IgnoreBlank = true;
						V.InCellDropdown = true;
						V.InputTitle = "提示:";
						V.ErrorTitle = "输入的数值不符合要求";
						V.InputMessage = "请输入0到36000之间的整数数值!" + "时间单位为秒!";
						V.ErrorMessage = "请输入0-36000之间的整数数值!";
						V.IMEMode = XlIMEMode.xlIMEModeNoControl;
						V.ShowInput = true;
						V.ShowError = true;
						V = null;
						V = B.Range["H3:H102"].Validation;
						V.Delete();
						// This is the number of messages sent through one server before the next
						// server is used, from 1 to 65535.
						V.Add(XlDVType.xlValidateWholeNumber, XlDVAlertStyle.xlValidAlertStop, XlFormatConditionOperator.xlBetween, "1", "65535");
						V.IgnoreBlank = true;
						V.InCellDropdown = true;
						V.InputTitle = "提示:";
						V.ErrorTitle = "输入的数值不符合要求";
						V.InputMessage = "请输入1到65535之间的整数数值!" + "此参数表示用当前服务器成功发送多少封邮件后切换到下一个服务器!";
						V.ErrorMessage = "请输入1-65535之间的整数数值!";
						V.IMEMode = XlIMEMode.xlIMEModeNoControl;
						V.ShowInput = true;
						V.ShowError = true;
						V = null;
						// Freezing with A3 selected fixes rows 1 and 2 and no columns.
						B.Range["A3"].Select();
						BaseCode.ExcelMailerApp.ActiveWindow.FreezePanes = true;
						B.Rows[2].RowHeight = 48;
						B.Rows[2].WrapText = true;
						B.Range["A1"].Select();
						B = null;
						B = wk.Sheets[2];
						B.Select();
						B.Name = "邮件发送列表";
						B.Cells.Font.Size = 10;
						B.Cells.Font.Name = "微软雅黑";
						// cs has 22 headers, so UBound is 21 and the message sheet spans A to V.
						for (int i = 0; i <= Information.UBound(cs); i++)
						{
							B.Cells[2, i + 1].Value = cs[i];
							B.Cells[2, i + 1].Font.ColorIndex = 2;
							B.Cells[2, i + 1].Interior.ColorIndex = 13;
						}
						B.Cells[1, 1].Value = "ExcelMailer邮件群发工具 - 邮件发送列表";
						B.Cells[1, 1].Font.Bold = true;
						B.Cells[1, 1].Font.Size = 20;
						B.Cells[1, 1].Font.ColorIndex = 13;
						// With cs in its current order, L is 附件1的位置 and M:U are attachments 2 to
						// 10. ShowLevels with ColumnLevels 1 collapses them, so only the first
						// attachment column shows until the group is expanded.
						B.Columns["M:U"].Group();
						B.Outline.ShowLevels(RowLevels: 0, ColumnLevels: 1);
						B.Range[B.Cells[2, 1], B.Cells[102, Information.UBound(cs) + 1]].WrapText = false;
						B.Range[B.Cells[2, 1], B.Cells[102, Information.UBound(cs) + 1]].Borders[1].LineStyle = XlLineStyle.xlContinuous;
						B.Range[B.Cells[2, 1], B.Cells[102, Information.UBound(cs) + 1]].Borders[1].ColorIndex = 0;
						B.Range[B.Cells[2, 1], B.Cells[102, Information.UBound(cs) + 1]].Borders[2].LineStyle = XlLineStyle.xlContinuous;
						B.Range[B.Cells[2, 1], B.Cells[102, Information.UBound(cs) + 1]].Borders[2].ColorIndex = 0;
						B.Range[B.Cells[2, 1], B.Cells[102, Information.UBound(cs) + 1]].Borders[3].LineStyle = XlLineStyle.xlContinuous;
						B.Range[B.Cells[2, 1], B.Cells[102, Information.UBound(cs) + 1]].Borders[3].ColorIndex = 0;
						B.Range[B.Cells[2, 1], B.Cells[102, Information.UBound(cs) + 1]].Borders[4].LineStyle = XlLineStyle.xlContinuous;
						B.Range[B.Cells[2, 1], B.Cells[102, Information.UBound(cs) + 1]].Borders[4].ColorIndex = 0;
						BaseCode.ExcelMailerApp.ActiveWindow.DisplayGridlines = false;
						BaseCode.ExcelMailerApp.ActiveWindow.GridlineColorIndex = (XlColorIndex)10;
						// B:F hold the short yes/no and choice columns, so they stay narrow and
						// centered.
						B.Columns["B:F"].ColumnWidth = 6;
						B.Columns["A:F"].HorizontalAlignment = 3;
						// UBound(cs) - 9 = 21 - 9 = 12. The title in row 1 is centered across
						// A1:L1, not across all 22 columns.
						B.Range[B.Cells[1, 1], B.Cells[1, Information.UBound(cs) - 9]].HorizontalAlignment = XlHAlign.xlHAlignCenterAcrossSelection;
						B.Range[B.Cells[2, 1], B.Cells[2, Information.UBound(cs) + 1]].HorizontalAlignment = 3;
						// 设置关键字数据验证
						col = BaseCode.FindArr(cs, "关键字");
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.Delete();
						// This input-only validation never rejects a value. It exists to show the
						// input tip, and ShowError is false.
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.Add(XlDVType.xlValidateInputOnly, XlDVAlertStyle.xlValidAlertStop, XlFormatConditionOperator.xlBetween);
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.IgnoreBlank = true;
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.InCellDropdown = true;
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.InputTitle = "提示";
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.ErrorTitle = "";
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.InputMessage = "关键字只是辅助生成邮件主题,正文,附件路径等需要变化的项目自动生成,不是必须的内容!";
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.ErrorMessage = "";
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.IMEMode = XlIMEMode.xlIMEModeNoControl;
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.ShowInput = true;
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.ShowError = false;
						// 设置发送邮件数据验证
						col = BaseCode.FindArr(cs, "发送邮件");
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.Delete();
						// The list source is a comma-separated literal. Only 是 or 否 pass, and a
						// blank cell passes because IgnoreBlank is true.
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.Add(XlDVType.xlValidateList, XlDVAlertStyle.xlValidAlertStop, XlFormatConditionOperator.xlBetween, "是,否");
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.IgnoreBlank = true;
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.InCellDropdown = true;
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.InputTitle = "提示";
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.ErrorTitle = "输入内容不正确";
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.InputMessage = "请输入[是]或者[否],也可以点击下拉单选择!";
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.ErrorMessage = "请输入[是]或者[否],也可以点击下拉单选择!";
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.IMEMode = XlIMEMode.xlIMEModeNoControl;
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.ShowInput = true;
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.ShowError = true;
						// 设置保存邮件到本地数据验证
						col = BaseCode.FindArr(cs, "保存已发邮件到本地");
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.Delete();
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.Add(XlDVType.xlValidateList, XlDVAlertStyle.xlValidAlertStop, XlFormatConditionOperator.xlBetween, "是,否");
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.IgnoreBlank = true;
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.InCellDropdown = true;
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.InputTitle = "提示";
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.ErrorTitle = "输入内容不正确";
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.InputMessage = "请输入[是]或者[否],也可以点击下拉单选择!若选择保存,已发邮件将会以Eml格式保存到指定的位置!";
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.ErrorMessage = "请输入[是]或者[否],也可以点击下拉单选择!";
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.IMEMode = XlIMEMode.xlIMEModeNoControl;
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.ShowInput = true;
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.ShowError = true;
						// 设置要求已读回执数据验证
						col = BaseCode.FindArr(cs, "要求已读回执");
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.Delete();
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.Add(XlDVType.xlValidateList, XlDVAlertStyle.xlValidAlertStop, XlFormatConditionOperator.xlBetween, "是,否");
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.IgnoreBlank = true;
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.InCellDropdown = true;
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.InputTitle = "提示";
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.ErrorTitle = "输入内容不正确";
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.InputMessage = "请输入[是]或者[否],也可以点击下拉单选择!若选择是,对方在接收到邮件时会要求对方发送已读回执!请慎用!";
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.ErrorMessage = "请输入[是]或者[否],也可以点击下拉单选择!";
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.IMEMode = XlIMEMode.xlIMEModeNoControl;
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.ShowInput = true;
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.ShowError = true;
						// 设置邮件正文格式数据验证
						col = BaseCode.FindArr(cs, "邮件正文格式");
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.Delete();
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.Add(XlDVType.xlValidateList, XlDVAlertStyle.xlValidAlertStop, XlFormatConditionOperator.xlBetween, "超文本,纯文本");
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.IgnoreBlank = true;
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.InCellDropdown = true;
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.InputTitle = "提示";
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.ErrorTitle = "输入内容不正确";
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.InputMessage = "请输入[超文本]或者[纯文本],也可以点击下拉单选择!";
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.ErrorMessage = "请输入[超文本]或者[纯文本],也可以点击下拉单选择!";
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.IMEMode = XlIMEMode.xlIMEModeNoControl;
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.ShowInput = true;
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.ShowError = true;
						// 设置邮件优先级数据验证
						col = BaseCode.FindArr(cs, "邮件优先级");
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.Delete();
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.Add(XlDVType.xlValidateList, XlDVAlertStyle.xlValidAlertStop, XlFormatConditionOperator.xlBetween, "最高,普通,最低");
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.IgnoreBlank = true;
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.InCellDropdown = true;
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.InputTitle = "提示";
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.ErrorTitle = "输入内容不正确";
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.InputMessage = "请输入[最高]、[普通]或者[最低],也可以点击下拉单选择!";
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.ErrorMessage = "请输入[最高]、[普通]或者[最低],也可以点击下拉单选择!";
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.IMEMode = XlIMEMode.xlIMEModeNoControl;
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.ShowInput = true;
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.ShowError = true;
						// 设置收件地址数据验证
						col = BaseCode.FindArr(cs, "收件地址");
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.Delete();
						// The formula names G3 directly, so it only lines up while FindArr puts
						// 收件地址 in column G (the 7th entry of cs). Excel shifts the relative G3
						// down for each row of G3:G102. If cs is reordered, this letter must
						// change with it. The check only requires an "@" and a "." somewhere in
						// the text.
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.Add(XlDVType.xlValidateCustom, XlDVAlertStyle.xlValidAlertStop, XlFormatConditionOperator.xlBetween, "=AND(NOT(ISERROR(FIND(\"@\",G3,1))),NOT(ISERROR(FIND(\".\",G3,1))))");
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.IgnoreBlank = true;
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.InCellDropdown = true;
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.InputTitle = "提示";
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.ErrorTitle = "输入的格式不正确";
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.InputMessage = "请输入正确的Email\n" + "多个人收件人时,请用逗号或者分号分隔！" + "收件人格式有两种：1、10000@qq.com；2、腾讯<10000@qq.com>\n";
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.ErrorMessage = "请输入正确的Email\n" + "多个人收件人时,请用逗号或者分号分隔！" + "收件人格式有两种：1、10000@qq.com；2、腾讯<10000@qq.com>";
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.IMEMode = XlIMEMode.xlIMEModeNoControl;
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.ShowInput = true;
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.ShowError = true;
						// 设置抄送地址数据验证
						col = BaseCode.FindArr(cs, "抄送地址");
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.Delete();
						// H3 must stay the column of 抄送地址 (8th entry of cs). The formula is
						// relative, like the one above.
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.Add(XlDVType.xlValidateCustom, XlDVAlertStyle.xlValidAlertStop, XlFormatConditionOperator.xlBetween, "=AND(NOT(ISERROR(FIND(\"@\",H3,1))),NOT(ISERROR(FIND(\".\",H3,1))))");
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.IgnoreBlank = true;
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.InCellDropdown = true;
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.InputTitle = "提示";
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.ErrorTitle = "输入的格式不正确";
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.InputMessage = "请输入正确的Email\n" + "多个人收件人时,请用逗号或者分号分隔！" + "收件人格式有两种：1、10000@qq.com；2、腾讯<10000@qq.com>\n";
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.ErrorMessage = "请输入正确的Email\n" + "多个人收件人时,请用逗号或者分号分隔！" + "收件人格式有两种：1、10000@qq.com；2、腾讯<10000@qq.com>";
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.IMEMode = XlIMEMode.xlIMEModeNoControl;
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.ShowInput = true;
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.ShowError = true;
						// 设置暗送地址数据验证
						col = BaseCode.FindArr(cs, "暗送地址");
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.Delete();
						// I3 must stay the column of 暗送地址 (9th entry of cs).
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.Add(XlDVType.xlValidateCustom, XlDVAlertStyle.xlValidAlertStop, XlFormatConditionOperator.xlBetween, "=AND(NOT(ISERROR(FIND(\"@\",I3,1))),NOT(ISERROR(FIND(\".\",I3,1))))");
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.IgnoreBlank = true;
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.InCellDropdown = true;
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.InputTitle = "提示";
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.ErrorTitle = "输入的格式不正确";
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.InputMessage = "请输入正确的Email\n" + "多个人收件人时,请用逗号或者分号分隔！" + "收件人格式有两种：1、10000@qq.com；2、腾讯<10000@qq.com>\n";
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.ErrorMessage = "请输入正确的Email\n" + "多个人收件人时,请用逗号或者分号分隔！" + "收件人格式有两种：1、10000@qq.com；2、腾讯<10000@qq.com>";
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.IMEMode = XlIMEMode.xlIMEModeNoControl;
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.ShowInput = true;
						B.Range[B.Cells[3, col], B.Cells[102, col]].Validation.ShowError = true;
						// 设置附件位置数据验证
						B.Range[B.Cells[3, BaseCode.FindArr(cs, "附件1的位置")], B.Cells[102, BaseCode.FindArr(cs, "附件10的位置")]].Validation.Delete();
						B.Range[B.Cells[3, BaseCode.FindArr(cs, "附件1的位置")], B.Cells[102, BaseCode.FindArr(cs, "附件10的位置")]].Validation.Add(XlDVType.xlValidateInputOnly, XlDVAlertStyle.xlValidAlertStop, XlFormatConditionOperator.xlBetween);
						B.Range[B.Cells[3, BaseCode.FindArr(cs, "附件1的位置")], B.Cells[102, BaseCode.FindArr(cs, "附件10的位置")]].Validation.IgnoreBlank = true;
						B.Range[B.Cells[3, BaseCode.FindArr(cs, "附件1的位置")], B.Cells[102, BaseCode.FindArr(cs, "附件10的位置")]].Validation.InCellDropdown = true;
						B.Range[B.Cells[3, BaseCode.FindArr(cs, "附件1的位置")], B.Cells[102, BaseCode.FindArr(cs, "附件10的位置")]].Validation.InputTitle = "提示";
						B.Range[B.Cells[3, BaseCode.FindArr(cs, "附件1的位置")], B.Cells[102, BaseCode.FindArr(cs, "附件10的位置")]].Validation.ErrorTitle = "";
						B.Range[B.Cells[3, BaseCode.FindArr(cs, "附件1的位置")], B.Cells[102, BaseCode.FindArr(cs, "附件10的位置")]].Validation.InputMessage = "双击单元格选择附件!";
						B.Range[B.Cells[3, BaseCode.FindArr(cs, "附件1的位置")], B.Cells[102, BaseCode.FindArr(cs, "附件10的位置")]].Validation.ErrorMessage = "";
						B.Range[B.Cells[3, BaseCode.FindArr(cs, "附件1的位置")], B.Cells[102, BaseCode.FindArr(cs, "附件10的位置")]].Validation.IMEMode = XlIMEMode.xlIMEModeNoControl;
						B.Range[B.Cells[3, BaseCode.FindArr(cs, "附件1的位置")], B.Cells[102, BaseCode.FindArr(cs, "附件10的位置")]].Validation.ShowInput = true;
						B.Range[B.Cells[3, BaseCode.FindArr(cs, "附件1的位置")], B.Cells[102, BaseCode.FindArr(cs, "附件10的位置")]].Validation.ShowError = false;
						// 设置邮件正文数据验证
						B.Range[B.Cells[3, BaseCode.FindArr(cs, "邮件正文")], B.Cells[102, BaseCode.FindArr(cs, "邮件正文")]].Validation.Delete();
						B.Range[B.Cells[3, BaseCode.FindArr(cs, "邮件正文")], B.Cells[102, BaseCode.FindArr(cs, "邮件正文")]].Validation.Add(XlDVType.xlValidateInputOnly, XlDVAlertStyle.xlValidAlertStop, XlFormatConditionOperator.xlBetween);
						B.Range[B.Cells[3, BaseCode.FindArr(cs, "邮件正文")], B.Cells[102, BaseCode.FindArr(cs, "邮件正文")]].Validation.IgnoreBlank = true;
						B.Range[B.Cells[3, BaseCode.FindArr(cs, "邮件正文")], B.Cells[102, BaseCode.FindArr(cs, "邮件正文")]].Validation.InCellDropdown = true;
						B.Range[B.Cells[3, BaseCode.FindArr(cs, "邮件正文")], B.Cells[102, BaseCode.FindArr(cs, "邮件正文")]].Validation.InputTitle = "提示";
						B.Range[B.Cells[3, BaseCode.FindArr(cs, "邮件正文")], B.Cells[102, BaseCode.FindArr(cs, "邮件正文")]].Validation.ErrorTitle = "";
						B.Range[B.Cells[3, BaseCode.FindArr(cs, "邮件正文")], B.Cells[102, BaseCode.FindArr(cs, "邮件正文")]].Validation.InputMessage = "双击单元格选择邮件正文文件,正文文件为超文本文件或者文本文件!";
						B.Range[B.Cells[3, BaseCode.FindArr(cs, "邮件正文")], B.Cells[102, BaseCode.FindArr(cs, "邮件正文")]].Validation.ErrorMessage = "";
						B.Range[B.Cells[3, BaseCode.FindArr(cs, "邮件正文")], B.Cells[102, BaseCode.FindArr(cs, "邮件正文")]].Validation.IMEMode = XlIMEMode.xlIMEModeNoControl;
						B.Range[B.Cells[3, BaseCode.FindArr(cs, "邮件正文")], B.Cells[102, BaseCode.FindArr(cs, "邮件正文")]].Validation.ShowInput = true;
						B.Range[B.Cells[3, BaseCode.FindArr(cs, "邮件正文")], B.Cells[102, BaseCode.FindArr(cs, "邮件正文")]].Validation.ShowError = false;

						// Freezing with D3 selected fixes rows 1 and 2 and columns A to C.
						B.Range["D3"].Select();
						BaseCode.ExcelMailerApp.ActiveWindow.FreezePanes = true;
						B.Rows[2].RowHeight = 50;
						B.Rows[2].WrapText = true;
						B.Range["A1"].Select();
						// Sheet 1 is reselected so the sender sheet is active before its
						// visibility is set.
						B = wk.Sheets[1];
						B.Select();
						// double.Parse throws if the SenderName setting is missing or not numeric.
						// That lands in the catch below after the file has already been saved.
						// Only the value 2 hides the sender sheet, and it uses xlSheetVeryHidden,
						// so it cannot be unhidden from Excel's Unhide menu. Any other number
						// shows the sheet.
						if (double.Parse(BaseCode.GetRegValue("SenderName")) == 2d)
						{
							((Excel.Worksheet)BaseCode.Fwk.Sheets["邮件服务器配置"]).Visible = XlSheetVisibility.xlSheetVeryHidden;
						}
						else
						{
							((Excel.Worksheet)BaseCode.Fwk.Sheets["邮件服务器配置"]).Visible = XlSheetVisibility.xlSheetVisible;
						}

						// Setting the status bar to false hands it back to Excel's default text.
						BaseCode.ExcelMailerApp.StatusBar = false;
						Close();
					}
					catch (Exception ex)
					{
						// The failure path restores alerts and the status bar and shows the form
						// again, so the user can retry under another name.
						BaseCode.ExcelMailerApp.DisplayAlerts = true;
						BaseCode.ExcelMailerApp.StatusBar = false;
						Visible = true;
						Interaction.MsgBox("创建方案失败：" + ex.Message, MsgBoxStyle.Information, "出错");
					}
				}
				else
				{
					// A file with this name already exists, so the warning stays visible and
					// nothing is created.
					Label2.Visible = true;
				}
			}
		}

		private void Button2_Click(System.Object sender, System.EventArgs e)
		{
			Close();
		}

		private void TextBox1_TextChanged(System.Object sender, System.EventArgs e)
		{
			// This check runs on every keystroke, so the duplicate-name warning tracks the text as
			// it is typed.
			string a = BaseCode.GetRegValue("DataDir") + "邮件方案\\" + BaseCode.FCharClear(TextBox1.Text) + ".emr";
			if (File.Exists(a))
			{
				Label2.Visible = true;
			}
			else
			{
				Label2.Visible = false;
			}
		}
	}
}
