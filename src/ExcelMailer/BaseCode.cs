using System.IO;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.Win32;

namespace ExcelMailer
{
    /// <summary>
    /// State and helpers the add-in's parts share: the host application, the open mail scheme and
    /// the per-user settings kept in the registry under Software\ExcelMailer.
    /// </summary>
    [StandardModule]
    internal sealed class BaseCode
    {
        public static Microsoft.Office.Interop.Excel.Application ExcelMailerApp;

        // The mail-scheme workbook (.emr) that is open now, or null.
        public static Microsoft.Office.Interop.Excel.Workbook Fwk;

        public static bool SuperMode = false;

        /// <summary>
        /// Returns "" when the value, or the whole key, is missing.
        /// </summary>
        public static string GetRegValue(string ValueName)
        {
            RegistryKey key = Registry.CurrentUser.OpenSubKey("Software\\ExcelMailer");
            if (key == null)
            {
                return "";
            }
            string result = Conversions.ToString(key.GetValue(ValueName, ""));
            key.Close();
            return result;
        }

        public static void SetRegValue(string ValueName, string Value)
        {
            RegistryKey key = Registry.CurrentUser.CreateSubKey("Software\\ExcelMailer");
            key.SetValue(ValueName, Value);
            key.Close();
        }

        /// <summary>
        /// True when DataDir names an existing folder; its 邮件方案 subfolder is made when missing.
        /// </summary>
        public static bool CheckDataDir()
        {
            string DataDir = GetRegValue("DataDir");
            if (Operators.CompareString(DataDir, "", false) != 0 && Directory.Exists(DataDir))
            {
                if (!Directory.Exists(DataDir + "邮件方案\\"))
                {
                    Directory.CreateDirectory(DataDir + "邮件方案\\");
                }
                return true;
            }
            Interaction.MsgBox("数据文件的存放位置不存在，请先在[工具设置]中设置数据文件的存放位置！", MsgBoxStyle.Information, "提示");
            return false;
        }

        /// <summary>
        /// Drops the characters a file name cannot hold: \ / : * ? " < > |
        /// </summary>
        public static string FCharClear(string FileName)
        {
            string result = "";
            for (int i = 1; i <= Strings.Len(FileName); i++)
            {
                string c = Strings.Mid(FileName, i, 1);
                if (Strings.InStr("\\/:*?\"<>|", c, CompareMethod.Binary) == 0)
                {
                    result = result + c;
                }
            }
            return result;
        }

        /// <summary>
        /// The 1-based position of FindStr in Arr, or 0 when it is not there.
        /// </summary>
        public static int FindArr(string[] Arr, string FindStr)
        {
            for (int i = 0; i <= Information.UBound(Arr); i++)
            {
                if (Operators.CompareString(Arr[i], FindStr, false) == 0)
                {
                    return i + 1;
                }
            }
            return 0;
        }

        public static bool IsFwkOpen()
        {
            return Fwk != null;
        }
    }
}
