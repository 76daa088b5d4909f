using System;

using Excel = Microsoft.Office.Interop.Excel;
using Extensibility;
using Microsoft.Office.Core;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Reflection;
using Microsoft.Office.Interop.Excel;

namespace ExcelMailer
{
     public partial class Connect : IDTExtensibility2, IRibbonExtensibility
     {
          public void CheckBoxsClick(IRibbonControl Contrl, ref bool pressed)
          {
               string a = Contrl.Id;
               if (Operators.CompareString(a, "CheckBox1", false) == 0)
               {
                    BaseCode.ExcelMailerApp.ActiveWorkbook.RemovePersonalInformation = pressed;
                    return;
               }
               if (Operators.CompareString(a, "CheckBox2", false) == 0)
               {
                    BaseCode.ExcelMailerApp.AutoFormatAsYouTypeReplaceHyperlinks = pressed;
                    return;
               }
               if (Operators.CompareString(a, "CheckBox3", false) != 0)
               {
                    return;
               }
               BaseCode.ExcelMailerApp.ActiveWindow.DisplayZeros = pressed;
          }

          public void ButtonsClick(IRibbonControl Contrl)
          {
               string a = Contrl.Id;
               if (Operators.CompareString(a, "Button1", false) == 0)
               {
                    new ENewFaForm().Show();
               }
               else if (Operators.CompareString(a, "Button2", false) == 0)
               {
                    new EManager().Show();
               }
               else if (Operators.CompareString(a, "Button4", false) == 0)
               {
                    if (IsThereHasWorkbook())
                    {
                         new PDataMerge().Show();
                    }
               }
               else if (Operators.CompareString(a, "Button5", false) == 0)
               {
                    new PConvertFormat().Show();
               }
               else if (Operators.CompareString(a, "Button6", false) == 0)
               {
                    if (IsThereHasWorkbook())
                    {
                         new TSplitWindows().Show();
                    }
               }
               else if (Operators.CompareString(a, "Button7", false) == 0)
               {
                    if (IsThereHasWorkbook())
                    {
                         new PAddPassword().Show();
                    }
               }
               else if (Operators.CompareString(a, "SplitButton2btn", false) == 0 || Operators.CompareString(a, "Button8", false) == 0)
               {
                    if (IsThereHasWorkbook())
                    {
                         CreatSheetIndex(Operators.CompareString(a, "Button8", false) == 0);
                    }
               }
               else if (Operators.CompareString(a, "Button9", false) == 0)
               {
                    new EsetForm().Show();
               }
               else if (Operators.CompareString(a, "Button10", false) == 0)
               {
                    new ERegForm().Show();
               }
          }

          public bool GetBoxPressed(IRibbonControl Contrl)
          {
               string a = Contrl.Id;
               bool result;
               if (Operators.CompareString(a, "CheckBox1", false) == 0)
               {
                    result = BaseCode.ExcelMailerApp.ActiveWorkbook.RemovePersonalInformation;
               }
               else if (Operators.CompareString(a, "CheckBox2", false) == 0)
               {
                    result = BaseCode.ExcelMailerApp.AutoFormatAsYouTypeReplaceHyperlinks;
               }
               else
               {
                    result = (Operators.CompareString(a, "CheckBox3", false) != 0 || BaseCode.ExcelMailerApp.ActiveWindow.DisplayZeros);
               }
               return result;
          }

          private bool IsThereHasFwk()
          {
               bool result;
               if (BaseCode.IsFwkOpen())
               {
                    result = true;
               }
               else
               {
                    Interaction.MsgBox("当前没有邮件方案打开，无法继续操作！", MsgBoxStyle.Information, "提示");
                    result = false;
               }
               return result;
          }

          private bool IsThereHasWorkbook()
          {
               bool flag = BaseCode.ExcelMailerApp.Workbooks.Count > 0;
               bool result;
               if (flag)
               {
                    result = true;
               }
               else
               {
                    Interaction.MsgBox("当前没有工作簿打开，无法继续操作！", MsgBoxStyle.Information, "提示");
                    result = false;
               }
               return result;
          }

          private bool IsSheetBlank(Worksheet Sh)
          {
               bool result;
               if (Conversions.ToBoolean(Operators.AndObject(Operators.CompareObjectEqual(NewLateBinding.LateGet(BaseCode.ExcelMailerApp, null, "CountA", new object[]
               {
                    Sh.UsedRange.Cells
               }, null, null, null), 0, false), Sh.Shapes.Count == 0)))
               {
                    result = true;
               }
               else
               {
                    result = false;
               }
               return result;
          }

          private void CreatSheetIndex(bool LinkBack = false)
          {
               if (BaseCode.ExcelMailerApp.ActiveWorkbook.ProtectStructure)
               {
                    Interaction.MsgBox("工作簿已经被保护,无法为其创建目录!", MsgBoxStyle.Information, "提示");
                    return;
               }
               Excel.Workbook workbook = BaseCode.ExcelMailerApp.ActiveWorkbook;
               foreach (object obj in workbook.Sheets)
               {
                    if (Operators.ConditionalCompareObjectEqual(LateGetMember(obj, "Name"), "目录", false))
                    {
                         BaseCode.ExcelMailerApp.DisplayAlerts = false;
                         NewLateBinding.LateCall(obj, null, "Delete", new object[0], null, null, null, true);
                         BaseCode.ExcelMailerApp.DisplayAlerts = true;
                         break;
                    }
               }
               Excel.Worksheet worksheet = (Excel.Worksheet)workbook.Worksheets.Add(workbook.Sheets[1], Missing.Value, Missing.Value, Missing.Value);
               worksheet.Name = "目录";
               BaseCode.ExcelMailerApp.ActiveWindow.DisplayGridlines = false;
               BaseCode.ExcelMailerApp.ActiveWindow.GridlineColorIndex = (Excel.XlColorIndex)5;
               int num = 1;
               int count = workbook.Sheets.Count;
               for (int num3 = 2; num3 <= count; num3 = checked(num3 + 1))
               {
                    object sheet = workbook.Sheets[num3];
                    if (Operators.ConditionalCompareObjectEqual(LateGetMember(sheet, "Visible"), true, false))
                    {
                         object indexSheet = workbook.Sheets["目录"];
                         int row = checked(num + 2);
                         object numberCell = LateGetCell(indexSheet, row, 2);
                         LateSetMember(numberCell, "Value", num);
                         LateSetMember(LateGetMember(numberCell, "Font"), "Name", "微软雅黑");
                         LateSetMember(numberCell, "HorizontalAlignment", Excel.XlHAlign.xlHAlignCenter);
                         LateSetMember(numberCell, "VerticalAlignment", Excel.XlVAlign.xlVAlignCenter);

                         object hyperlinks = LateGetMember(indexSheet, "Hyperlinks");
                         object sheetName = LateGetMember(sheet, "Name");
                         object[] args = new object[]
                         {
                              LateGetCell(indexSheet, row, 3),
                              "",
                              Operators.ConcatenateObject(Operators.ConcatenateObject(Operators.ConcatenateObject("'", sheetName), "'"), "!A1"),
                              Operators.ConcatenateObject("点击此处转到工作表", sheetName),
                              sheetName
                         };
                         bool[] copyBack = new bool[] { true, false, false, false, true };
                         NewLateBinding.LateCall(hyperlinks, null, "Add", args, HyperlinkArgumentNames(), null, copyBack, true);
                         if (copyBack[0])
                         {
                              NewLateBinding.LateSetComplex(indexSheet, null, "Cells", new object[] { row, 3, args[0] }, null, null, true, true);
                         }
                         if (copyBack[4])
                         {
                              NewLateBinding.LateSetComplex(sheet, null, "Name", new object[] { args[4] }, null, null, true, true);
                         }
                         LateSetMember(LateGetMember(LateGetCell(indexSheet, row, 3), "Font"), "Name", "微软雅黑");

                         if (LinkBack)
                         {
                              LateSetMember(LateGetCell(sheet, 1, 1), "Value", "返回目录");
                              object backHyperlinks = LateGetMember(sheet, "Hyperlinks");
                              object[] backArgs = new object[]
                              {
                                   LateGetCell(sheet, 1, 1),
                                   "",
                                   "目录!A1",
                                   "点击此处返回目录",
                                   "返回目录"
                              };
                              bool[] backCopyBack = new bool[] { true, false, false, false, false };
                              NewLateBinding.LateCall(backHyperlinks, null, "Add", backArgs, HyperlinkArgumentNames(), null, backCopyBack, true);
                              if (backCopyBack[0])
                              {
                                   NewLateBinding.LateSetComplex(sheet, null, "Cells", new object[] { 1, 1, backArgs[0] }, null, null, true, true);
                              }
                              LateSetMember(LateGetMember(LateGetCell(sheet, 1, 1), "Font"), "Name", "微软雅黑");
                         }
                         num = checked(num + 1);
                    }
               }

               object title = NewLateBinding.LateGet(workbook.Sheets[1], null, "Range", new object[] { "B2:C2" }, null, null, null);
               NewLateBinding.LateCall(title, null, "Merge", new object[0], null, null, null, true);
               LateSetMember(title, "FormulaR1C1", "目    录");
               LateSetMember(LateGetMember(title, "Font"), "Name", "微软雅黑");
               LateSetMember(LateGetMember(title, "Font"), "Size", 18);
               LateSetMember(title, "HorizontalAlignment", Excel.XlHAlign.xlHAlignCenter);
               LateSetMember(title, "VerticalAlignment", Excel.XlVAlign.xlVAlignCenter);

               object indexTitle = NewLateBinding.LateGet(workbook.Sheets["目录"], null, "Range", new object[] { "B2:C2" }, null, null, null);
               Excel.Range range = (Excel.Range)LateGetMember(indexTitle, "CurrentRegion");
               range.Borders[Excel.XlBordersIndex.xlDiagonalDown].LineStyle = Excel.XlLineStyle.xlLineStyleNone;
               range.Borders[Excel.XlBordersIndex.xlDiagonalUp].LineStyle = Excel.XlLineStyle.xlLineStyleNone;
               Excel.XlBordersIndex[] edges = new Excel.XlBordersIndex[]
               {
                    Excel.XlBordersIndex.xlEdgeLeft,
                    Excel.XlBordersIndex.xlEdgeTop,
                    Excel.XlBordersIndex.xlEdgeBottom,
                    Excel.XlBordersIndex.xlEdgeRight,
                    Excel.XlBordersIndex.xlInsideVertical,
                    Excel.XlBordersIndex.xlInsideHorizontal
               };
               foreach (Excel.XlBordersIndex edge in edges)
               {
                    Excel.Border border = range.Borders[edge];
                    border.LineStyle = Excel.XlLineStyle.xlContinuous;
                    border.Weight = Excel.XlBorderWeight.xlThin;
               }

               object columns = NewLateBinding.LateGet(workbook.Sheets["目录"], null, "Columns", new object[] { "C:C" }, null, null, null);
               NewLateBinding.LateCall(LateGetMember(columns, "EntireColumn"), null, "AutoFit", new object[0], null, null, null, true);
               object selectRange = NewLateBinding.LateGet(workbook.Sheets["目录"], null, "Range", new object[] { "B2:C2" }, null, null, null);
               NewLateBinding.LateCall(selectRange, null, "Select", new object[0], null, null, null, true);
               BaseCode.ExcelMailerApp.ScreenUpdating = true;
          }

          private static string[] HyperlinkArgumentNames()
          {
               return new string[]
               {
                    "Anchor",
                    "Address",
                    "SubAddress",
                    "ScreenTip",
                    "TextToDisplay"
               };
          }

          private static object LateGetMember(object target, string memberName)
          {
               return NewLateBinding.LateGet(target, null, memberName, new object[0], null, null, null);
          }

          private static object LateGetCell(object sheet, int row, int column)
          {
               return NewLateBinding.LateGet(sheet, null, "Cells", new object[] { row, column }, null, null, null);
          }

          private static void LateSetMember(object target, string memberName, object value)
          {
               NewLateBinding.LateSetComplex(target, null, memberName, new object[] { value }, null, null, false, true);
          }

          public string SetRibbonLabels(IRibbonControl Contrl)
          {
               string a = Contrl.Id;
               string result;
               if (Operators.CompareString(a, "SplitButton1btn", false) == 0)
               {
                    result = "数值文档\r";
               }
               else if (Operators.CompareString(a, "SplitButton2btn", false) == 0)
               {
                    result = "创建目录\r";
               }
               else if (Operators.CompareString(a, "SplitButton3btn", false) == 0)
               {
                    result = "特细边框\r";
               }
               else if (Operators.CompareString(a, "SplitButton4btn", false) == 0)
               {
                    result = "网格线颜色\r";
               }
               else if (Operators.CompareString(a, "SplitButton5btn", false) == 0)
               {
                    result = "工具官网\r";
               }
               else if (Operators.CompareString(a, "Menu1", false) == 0)
               {
                    result = "工作簿密码\r";
               }
               else if (Operators.CompareString(a, "Menu2", false) == 0)
               {
                    result = "单元格合并\r";
               }
               else if (Operators.CompareString(a, "Menu3", false) == 0)
               {
                    result = "高级删除\r";
               }
               else if (Operators.CompareString(a, "PzSplitButton1btn", false) == 0)
               {
                    result = "一键美化\r";
               }
               else if (Operators.CompareString(a, "PzSplitButton2btn", false) == 0)
               {
                    result = "批注形状";
               }
               else if (Operators.CompareString(a, "PzSplitButton3btn", false) == 0)
               {
                    result = "背景颜色";
               }
               else if (Operators.CompareString(a, "PzSplitButton4btn", false) == 0)
               {
                    result = "字体颜色";
               }
               else if (Operators.CompareString(a, "PzSplitButton5btn", false) == 0)
               {
                    result = "边框颜色";
               }
               else if (Operators.CompareString(a, "PzSplitButton6btn", false) == 0)
               {
                    result = "边框线形";
               }
               else if (Operators.CompareString(a, "PzSplitButton7btn", false) == 0)
               {
                    result = "边框粗细";
               }
               else
               {
                    result = "";
               }
               return result;
          }


     }
}
