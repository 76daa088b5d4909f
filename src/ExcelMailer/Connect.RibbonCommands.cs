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
               string id = Contrl.Id;
               if (Operators.CompareString(id, "CheckBox1", false) == 0)
               {
                    BaseCode.ExcelMailerApp.ActiveWorkbook.RemovePersonalInformation = pressed;
                    return;
               }
               if (Operators.CompareString(id, "CheckBox2", false) == 0)
               {
                    BaseCode.ExcelMailerApp.AutoFormatAsYouTypeReplaceHyperlinks = pressed;
                    return;
               }
               if (Operators.CompareString(id, "CheckBox3", false) != 0)
               {
                    return;
               }
               BaseCode.ExcelMailerApp.ActiveWindow.DisplayZeros = pressed;
          }

          public void ButtonsClick(IRibbonControl Contrl)
          {
               string id = Contrl.Id;
               if (Operators.CompareString(id, "Button1", false) == 0)
               {
                    new ENewFaForm().Show();
               }
               else if (Operators.CompareString(id, "Button2", false) == 0)
               {
                    new EManager().Show();
               }
               else if (Operators.CompareString(id, "Button4", false) == 0)
               {
                    if (IsThereHasWorkbook())
                    {
                         new PDataMerge().Show();
                    }
               }
               else if (Operators.CompareString(id, "Button5", false) == 0)
               {
                    new PConvertFormat().Show();
               }
               else if (Operators.CompareString(id, "Button6", false) == 0)
               {
                    if (IsThereHasWorkbook())
                    {
                         new TSplitWindows().Show();
                    }
               }
               else if (Operators.CompareString(id, "Button7", false) == 0)
               {
                    if (IsThereHasWorkbook())
                    {
                         new PAddPassword().Show();
                    }
               }
               else if (Operators.CompareString(id, "SplitButton2btn", false) == 0 || Operators.CompareString(id, "Button8", false) == 0)
               {
                    if (IsThereHasWorkbook())
                    {
                         CreatSheetIndex(Operators.CompareString(id, "Button8", false) == 0);
                    }
               }
               else if (Operators.CompareString(id, "Button9", false) == 0)
               {
                    new EsetForm().Show();
               }
               else if (Operators.CompareString(id, "Button10", false) == 0)
               {
                    new ERegForm().Show();
               }
          }

          public bool GetBoxPressed(IRibbonControl Contrl)
          {
               string id = Contrl.Id;
               bool result;
               if (Operators.CompareString(id, "CheckBox1", false) == 0)
               {
                    result = BaseCode.ExcelMailerApp.ActiveWorkbook.RemovePersonalInformation;
               }
               else if (Operators.CompareString(id, "CheckBox2", false) == 0)
               {
                    result = BaseCode.ExcelMailerApp.AutoFormatAsYouTypeReplaceHyperlinks;
               }
               else
               {
                    result = (Operators.CompareString(id, "CheckBox3", false) != 0 || BaseCode.ExcelMailerApp.ActiveWindow.DisplayZeros);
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
               bool result;
               if (BaseCode.ExcelMailerApp.Workbooks.Count > 0)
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
               foreach (object sheet in workbook.Sheets)
               {
                    if (Operators.ConditionalCompareObjectEqual(LateGetMember(sheet, "Name"), "目录", false))
                    {
                         BaseCode.ExcelMailerApp.DisplayAlerts = false;
                         NewLateBinding.LateCall(sheet, null, "Delete", new object[0], null, null, null, true);
                         BaseCode.ExcelMailerApp.DisplayAlerts = true;
                         break;
                    }
               }
               Excel.Worksheet worksheet = (Excel.Worksheet)workbook.Worksheets.Add(workbook.Sheets[1], Missing.Value, Missing.Value, Missing.Value);
               worksheet.Name = "目录";
               BaseCode.ExcelMailerApp.ActiveWindow.DisplayGridlines = false;
               BaseCode.ExcelMailerApp.ActiveWindow.GridlineColorIndex = (Excel.XlColorIndex)5;
               int sheetNumber = 1;
               int count = workbook.Sheets.Count;
               for (int sheetIndex = 2; sheetIndex <= count; sheetIndex++)
               {
                    object sheet = workbook.Sheets[sheetIndex];
                    if (Operators.ConditionalCompareObjectEqual(LateGetMember(sheet, "Visible"), true, false))
                    {
                         object indexSheet = workbook.Sheets["目录"];
                         int row = sheetNumber + 2;
                         object numberCell = LateGetCell(indexSheet, row, 2);
                         LateSetMember(numberCell, "Value", sheetNumber);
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
                         sheetNumber++;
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
               string id = Contrl.Id;
               string result;
               if (Operators.CompareString(id, "SplitButton1btn", false) == 0)
               {
                    result = "数值文档\r";
               }
               else if (Operators.CompareString(id, "SplitButton2btn", false) == 0)
               {
                    result = "创建目录\r";
               }
               else if (Operators.CompareString(id, "SplitButton3btn", false) == 0)
               {
                    result = "特细边框\r";
               }
               else if (Operators.CompareString(id, "SplitButton4btn", false) == 0)
               {
                    result = "网格线颜色\r";
               }
               else if (Operators.CompareString(id, "SplitButton5btn", false) == 0)
               {
                    result = "工具官网\r";
               }
               else if (Operators.CompareString(id, "Menu1", false) == 0)
               {
                    result = "工作簿密码\r";
               }
               else if (Operators.CompareString(id, "Menu2", false) == 0)
               {
                    result = "单元格合并\r";
               }
               else if (Operators.CompareString(id, "Menu3", false) == 0)
               {
                    result = "高级删除\r";
               }
               else if (Operators.CompareString(id, "PzSplitButton1btn", false) == 0)
               {
                    result = "一键美化\r";
               }
               else if (Operators.CompareString(id, "PzSplitButton2btn", false) == 0)
               {
                    result = "批注形状";
               }
               else if (Operators.CompareString(id, "PzSplitButton3btn", false) == 0)
               {
                    result = "背景颜色";
               }
               else if (Operators.CompareString(id, "PzSplitButton4btn", false) == 0)
               {
                    result = "字体颜色";
               }
               else if (Operators.CompareString(id, "PzSplitButton5btn", false) == 0)
               {
                    result = "边框颜色";
               }
               else if (Operators.CompareString(id, "PzSplitButton6btn", false) == 0)
               {
                    result = "边框线形";
               }
               else if (Operators.CompareString(id, "PzSplitButton7btn", false) == 0)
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
