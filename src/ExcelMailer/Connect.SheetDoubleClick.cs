using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Forms;
using Extensibility;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Excel;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace ExcelMailer
{
    public partial class Connect : IDTExtensibility2, IRibbonExtensibility
    {
        private void ExcelApp_SheetBeforeDoubleClick(object Sh, Microsoft.Office.Interop.Excel.Range Target, ref bool Cancel)
        {
            if (BaseCode.Fwk == null)
            {
                return;
            }
            OpenFileDialog dialog;
            if (Sh != BaseCode.Fwk.Sheets["邮件发送列表"])
            {
                return;
            }
            else
            {
                BaseCode.ExcelMailerApp.ScreenUpdating = false;
            }
            Dictionary<string, int> dictionary;
            dynamic sheet = Sh;
            object lastRowA = sheet.Range["A" + sheet.Rows.Count].End[XlDirection.xlUp].Row;
            object lastRowB = sheet.Range["B" + sheet.Rows.Count].End[XlDirection.xlUp].Row;
            long lastRow = Math.Max(Conversions.ToLong(lastRowA), Conversions.ToLong(lastRowB));
            if (lastRow <= 2)
            {
                BaseCode.ExcelMailerApp.ScreenUpdating = true;
            }
            else
            {
                object lastColumn = sheet.Cells[2, sheet.Columns.Count].End[XlDirection.xlToLeft].Column;
                Array headers = (Array)sheet.Range[sheet.Cells[2, 1], sheet.Cells[2, lastColumn]].Value;
                Array values = (Array)sheet.Range[sheet.Cells[3, 1], sheet.Cells[lastRow, Information.UBound(headers, 2)]].Value;
                dictionary = new Dictionary<string, int>();
                int index = 1;
                int headerCount = Information.UBound(headers, 2);
                for (index = 1; index <= headerCount; index++)
                {
                    if (Operators.CompareString(Strings.Trim(Conversions.ToString(headers.GetValue(1, index))), "", false) != 0)
                    {
                        if (!dictionary.ContainsKey(Conversions.ToString(headers.GetValue(1, index))))
                        {
                            if (Operators.CompareString(Strings.Trim(Conversions.ToString(headers.GetValue(1, index))), "", false) != 0)
                            {
                                dictionary.Add(Conversions.ToString(headers.GetValue(1, index)), index);
                            }
                        }
                    }
                }
                dialog = new OpenFileDialog { Multiselect = false };
                if (Target.Column == dictionary["邮件正文"] && Target.Row > 2 && Target.Row <= lastRow)
                {
                    if (Operators.ConditionalCompareObjectEqual(values.GetValue(Target.Row - 2, dictionary["邮件正文格式"]), "纯文本", false))
                    {
                        dialog.Title = "请选择用作邮件文正的纯文本文档";
                        dialog.Filter = "纯文本文件| *.txt";
                        if (dialog.ShowDialog() == DialogResult.OK)
                        {
                            StreamReader streamReader = new StreamReader(dialog.FileName, Encoding.Default);
                            string body = streamReader.ReadToEnd();
                            string rowBody = "";
                            streamReader.Close();
                            streamReader.Dispose();
                            if (lastRow > 3)
                            {
                                if (Interaction.MsgBox("是否将正文内容设置扩展到整个邮件方案中?\r\n\r\n[是]  所有邮件均用选择的文本内容作为正文(关键字将自动替换)!\r\n[否]  仅当前邮件使用选择的文本内容作为正文!", MsgBoxStyle.YesNo, "请选择正文的导入方式") == MsgBoxResult.Yes)
                                {
                                    Microsoft.Office.Interop.Excel.Range bodyRange = (Microsoft.Office.Interop.Excel.Range)sheet.Range[sheet.Cells[3, Target.Column], sheet.Cells[lastRow, Target.Column]];
                                    Array bodies = (Array)bodyRange.Value;
                                    int lower = Information.LBound(bodies, 1);
                                    int upper = Information.UBound(bodies, 1);
                                    for (index = lower; index <= upper; index++)
                                    {
                                        rowBody = body;
                                        foreach (KeyValuePair<string, int> header in dictionary)
                                        {
                                            rowBody = Strings.Replace(rowBody, "#" + header.Key + "#", Conversions.ToString(values.GetValue(index, header.Value)), 1, -1, CompareMethod.Binary);
                                        }
                                        bodies.SetValue(rowBody, index, 1);
                                    }
                                    bodyRange.Value = bodies;
                                    bodyRange.Font.ColorIndex = 0;
                                    sheet.Range[sheet.Cells[3, dictionary["邮件正文格式"]], sheet.Cells[lastRow, dictionary["邮件正文格式"]]].Value = "纯文本";
                                }
                                else
                                {
                                    foreach (KeyValuePair<string, int> header in dictionary)
                                    {
                                        body = Strings.Replace(body, "#" + header.Key + "#", Conversions.ToString(values.GetValue(Target.Row - 2, header.Value)), 1, -1, CompareMethod.Binary);
                                    }
                                    Target.Value = body;
                                    Target.Font.ColorIndex = 0;
                                }
                            }
                            else
                            {
                                foreach (KeyValuePair<string, int> header in dictionary)
                                {
                                    body = Strings.Replace(body, "#" + header.Key + "#", Conversions.ToString(values.GetValue(Target.Row - 2, header.Value)), 1, -1, CompareMethod.Binary);
                                }
                                Target.Value = body;
                                Target.Font.ColorIndex = 0;
                            }
                        }
                    }
                    else
                    {
                        dialog.Title = "请选择用作邮件文正的超文本文档";
                        dialog.Filter = "超文本文件| *.html; *.htm";
                        if (dialog.ShowDialog() == DialogResult.OK)
                        {
                            string file = Path.GetFileName(dialog.FileName);
                            string path = Path.GetDirectoryName(dialog.FileName);
                            path = Conversions.ToString(Interaction.IIf(!(Operators.CompareString(Strings.Right(path, 1), @"\", false) == 0), path + @"\", path));
                            if (lastRow > 3)
                            {
                                if (Interaction.MsgBox("是否将正文内容设置扩展到整个邮件方案中?\r\n\r\n[是]  所有邮件均用选择的文本内容作为正文(关键字将自动替换)!\r\n[否]  仅当前邮件使用选择的文本内容作为正文!", MsgBoxStyle.YesNo, "请选择正文的导入方式") == MsgBoxResult.Yes)
                                {
                                    Microsoft.Office.Interop.Excel.Range bodyRange = (Microsoft.Office.Interop.Excel.Range)sheet.Range[sheet.Cells[3, Target.Column], sheet.Cells[lastRow, Target.Column]];
                                    bodyRange.FormulaR1C1 = "=\"" + path + Strings.Replace(file, Conversions.ToString(values.GetValue(Target.Row - 2, 1)), "\"&RC[" + Conversions.ToString(1 - Target.Column) + "]&\"", 1, -1, CompareMethod.Binary) + "\"";
                                    Array bodyFiles = (Array)bodyRange.Value;
                                    sheet.Range[sheet.Cells[3, dictionary["邮件正文格式"]], sheet.Cells[lastRow, dictionary["邮件正文格式"]]].Value = "超文本";
                                    int lower = Information.LBound(bodyFiles, 1);
                                    int upper = Information.UBound(bodyFiles, 1);
                                    for (index = lower; index <= upper; index++)
                                    {
                                        if (!File.Exists(Conversions.ToString(bodyFiles.GetValue(index, 1))))
                                        {
                                            dynamic font = sheet.Cells[index + 2, Target.Column].Font;
                                            font.ColorIndex = 3;
                                        }
                                        else
                                        {
                                            dynamic font = sheet.Cells[index + 2, Target.Column].Font;
                                            font.ColorIndex = 0;
                                        }
                                    }
                                }
                                else
                                {
                                    Target.FormulaR1C1 = "=\"" + path + Strings.Replace(file, Conversions.ToString(values.GetValue(Target.Row - 2, 1)), "\"&RC[" + Conversions.ToString(1 - Target.Column) + "]&\"", 1, -1, CompareMethod.Binary) + "\"";
                                    Target.Font.ColorIndex = 0;
                                }
                            }
                            else
                            {
                                Target.FormulaR1C1 = "=\"" + path + Strings.Replace(file, Conversions.ToString(values.GetValue(Target.Row - 2, 1)), "\"&RC[" + Conversions.ToString(1 - Target.Column) + "]&\"", 1, -1, CompareMethod.Binary) + "\"";
                                Target.Font.ColorIndex = 0;
                            }
                        }
                    }
                    Cancel = true;
                }
                if (Target.Column >= dictionary["附件1的位置"] && Target.Column < dictionary["附件1的位置"] + 10 && Target.Row > 2 && Target.Row <= lastRow)
                {
                    dialog.Title = "请选择邮件的附件";
                    dialog.Filter = "邮件附件| *.*";
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        string file2 = Path.GetFileName(dialog.FileName);
                        string path2 = Path.GetDirectoryName(dialog.FileName);
                        path2 = Conversions.ToString(Interaction.IIf(!(Operators.CompareString(Strings.Right(path2, 1), @"\", false) == 0), path2 + @"\", path2));
                        if (lastRow > 3)
                        {
                            if (Interaction.MsgBox("是否将邮件附件设置扩展到整个邮件方案中?\r\n\r\n[是]  所有邮件附件均用此设置(关键字将自动替换)!\r\n[否]  仅当前邮件附件均用此设置!", MsgBoxStyle.YesNo, "请选择附件路径的导入方式") == MsgBoxResult.Yes & lastRow > 3)
                            {
                                Microsoft.Office.Interop.Excel.Range attachmentRange = (Microsoft.Office.Interop.Excel.Range)sheet.Range[sheet.Cells[3, Target.Column], sheet.Cells[lastRow, Target.Column]];
                                attachmentRange.FormulaR1C1 = "=\"" + path2 + Strings.Replace(file2, Conversions.ToString(values.GetValue(Target.Row - 2, 1)), "\"&RC[" + Conversions.ToString(1 - Target.Column) + "]&\"", 1, -1, CompareMethod.Binary) + "\"";
                                Array attachmentFiles = (Array)attachmentRange.Value;
                                int lower = Information.LBound(attachmentFiles, 1);
                                int upper = Information.UBound(attachmentFiles, 1);
                                for (int i = lower; i <= upper; i++)
                                {
                                    if (!File.Exists(Conversions.ToString(attachmentFiles.GetValue(i, 1))))
                                    {
                                        dynamic font = sheet.Cells[i + 2, Target.Column].Font;
                                        font.ColorIndex = 3;
                                    }
                                    else
                                    {
                                        dynamic font = sheet.Cells[i + 2, Target.Column].Font;
                                        font.ColorIndex = 0;
                                    }
                                }
                            }
                            else
                            {
                                Target.FormulaR1C1 = "=\"" + path2 + Strings.Replace(file2, Conversions.ToString(values.GetValue(Target.Row - 2, 1)), "\"&RC[" + Conversions.ToString(1 - Target.Column) + "]&\"", 1, -1, CompareMethod.Binary) + "\"";
                                Target.Font.ColorIndex = 0;
                            }
                        }
                        else
                        {
                            Target.FormulaR1C1 = "=\"" + path2 + Strings.Replace(file2, Conversions.ToString(values.GetValue(Target.Row - 2, 1)), "\"&RC[" + Conversions.ToString(1 - Target.Column) + "]&\"", 1, -1, CompareMethod.Binary) + "\"";
                            Target.Font.ColorIndex = 0;
                        }
                    }
                    Cancel = true;
                }
                dynamic rows = sheet.Rows["3:" + Conversions.ToString(lastRow)];
                rows.WrapText = false;
                BaseCode.ExcelMailerApp.ScreenUpdating = true;
            }
        }
    }
}
