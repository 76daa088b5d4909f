using System;
using Microsoft.Office.Core;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Extensibility;

namespace ExcelMailer
{
    public partial class Connect : IDTExtensibility2, Microsoft.Office.Core.IRibbonExtensibility
    {
        private void ExcelApp_SheetChange(object Sh, Microsoft.Office.Interop.Excel.Range Target)
        {
            if ((BaseCode.Fwk == null) || (Target.Cells.Count > 50))
                return;

            if (Sh == BaseCode.Fwk.Sheets["邮件服务器配置"])
            {
                foreach (object cell in Target)
                {
                    object row = NewLateBinding.LateGet(cell, null, "Row", new object[0], null, null, null);
                    object column = NewLateBinding.LateGet(cell, null, "Column", new object[0], null, null, null);
                    string value = Conversions.ToString(NewLateBinding.LateGet(cell, null, "Value", new object[0], null, null, null));
                    if (Conversions.ToBoolean(Operators.CompareObjectGreater(row, 2, false))
                        && Conversions.ToBoolean(Operators.CompareObjectEqual(column, 6, false))
                        && Operators.CompareString(value, "", false) != 0
                        && Operators.CompareString(Strings.Left(value, 10), "[PASSWORD]", false) != 0)
                        NewLateBinding.LateSet(cell, null, "Value", new object[1] { "[PASSWORD]" + RegCode.EncodingPassword(value, "ExcelMailer") }, null, null);
                }
            }
        }

        private void ExcelApp_WorkbookBeforeClose(Microsoft.Office.Interop.Excel.Workbook Wb, ref bool Cancel)
        {
            if (BaseCode.Fwk == Wb)
            {
                Wb.Save();
                BaseCode.Fwk = null;
            }
        }

        private void ExcelApp_WorkbookBeforeSave(Microsoft.Office.Interop.Excel.Workbook Wb, bool SaveAsUI, ref bool Cancel)
        {
            if (!isNotEdit)
            {
                isNotEdit = true;
                Cancel = true;
            }
        }

        private void ExcelApp_WorkbookOpen(Microsoft.Office.Interop.Excel.Workbook Wb)
        {
            if (BaseCode.IsFwkOpen())
            {
                BaseCode.ExcelMailerApp.AutoFormatAsYouTypeReplaceHyperlinks = false;
                Connect.myRibbon.ActivateTab("TabEmail");
            }
        }
    }
}
