using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.Net;
using System.Security.Cryptography;
using System.Text;

namespace ExcelMailer
{
    [StandardModule]
    internal sealed class RegCode
    {
        public static string CipherStr = "876778669068777970488365805081578951858856867554726955527349767453718482";

        public static string Encrypt()
        {
            string boardStr = HardWareInfo.getBoardStr();
            string diskStr = HardWareInfo.getDiskStr();
            if (((Operators.CompareString(boardStr, "unknow", false) != 0) & (Operators.CompareString(Strings.Trim(boardStr), "", false) != 0)))
            {
                return StrEncode(Strings.UCase(StrToMD5Str(boardStr, 32)));
            }
            else if (((Operators.CompareString(diskStr, "unknow", false) != 0) & (Operators.CompareString(Strings.Trim(diskStr), "", false) != 0)))
            {
                return StrEncode(Strings.UCase(StrToMD5Str(diskStr, 32)));
            }
            else
            {
                return "Err";
            }
        }

        public static string SetPassCode()
        {
            string strSource = Encrypt();
            if (Operators.CompareString(strSource, "Err", false) != 0)
            {
                return Strings.UCase(StrToMD5Str(StrEncode(strSource), 32));
            }
            else
            {
                return "Err";
            }
        }

        public static string StrEncode(string SouStr)
        {
            string argencStr = "";
            int num = 1;
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            Dictionary<string, string> excludeChr = new Dictionary<string, string>();
            int num3 = Strings.Len(CipherStr);
            int i = 2;
            while (i <= num3)
            {
                excludeChr.Add(Conversions.ToString(((double)i) / 2.0), Conversions.ToString(Strings.Chr(Conversions.ToInteger(Strings.Mid(CipherStr, i - 1, 2)))));
                i += 2;
            }
            int num4 = Strings.Len(SouStr);
            for (int j = 1; j <= num4; j++)
            {
                num = (int)Math.Round(Math.Pow(Strings.Asc(Strings.Mid(SouStr, j, 1)), 2.0) * j % (((double)Strings.Len(CipherStr)) / 2.0) + 1.0);
                int num5 = Strings.Len(SouStr);
                for (int k = 1; k <= num5; k++)
                {
                    if (!dictionary.ContainsKey(Conversions.ToString(num)))
                    {
                        dictionary.Add(Conversions.ToString(num), Conversions.ToString(j));
                        break;
                    }
                    num += 1;
                    if (num > 36)
                    {
                        num = 1;
                    }
                }
                argencStr = argencStr + excludeChr[Conversions.ToString(num)];
            }
            return argencStr;
        }

        public static string ClearChar(string CharStr)
        {
            string str;
            string str2 = "";
            CharStr = Strings.UCase(CharStr);
            int num3 = Strings.Len(CharStr);
            for (int i = 1; i <= num3; i++)
            {
                int intValue = Strings.Asc(Strings.Mid(CharStr, i, 1));
                if ((intValue >= 0x41) && (intValue <= 90))
                {
                    str2 = str2 + Strings.Mid(CharStr, i, 1);
                }
                else if ((intValue >= 0x30) && (intValue <= 0x39))
                {
                    str2 = str2 + Strings.Mid(CharStr, i, 1);
                }
            }
            str = str2;
            return str;
        }

        public static string CheckPassCode()
        {
            string strSource = Encrypt();
            string regValue = BaseCode.GetRegValue("PassCode");
            if (Strings.Len(strSource) != 0x20)
            {
                return "错码";
            }
            if (Operators.CompareString(Strings.Trim(Strings.UCase(SetPassCode())), Strings.Trim(regValue), false) == 0)
            {
                return "授权";
            }
            string str3 = DecodingPassword(regValue, "LICENSE_KEY_PLACEHOLDER");
            if (((Strings.Len(str3) == 8) & Versioned.IsNumeric(str3)))
            {
                string str4 = NetTime();
                if (Operators.CompareString(str4, "OutTime", false) == 0)
                {
                    return "超时";
                }
                else if (Operators.CompareString(str3, str4, false) >= 0)
                {
                    return str3;
                }
                else
                {
                    return "过期";
                }
            }
            else
            {
                return "免费";
            }
        }

        public static Check CheckRight()
        {
            Check check = new Check();
            string str = CheckPassCode();
            if (BaseCode.SuperMode)
            {
                check.Right = true;
                check.Msg = "超管";
                return check;
            }
            string a = str;
            switch (a)
            {
                case "错码":
                    check.Right = false;
                    check.Msg = str;
                    break;
                case "授权":
                    check.Right = true;
                    check.Msg = str;
                    break;
                case "超时":
                    check.Right = false;
                    check.Msg = str;
                    break;
                case "过期":
                    check.Right = false;
                    check.Msg = str;
                    break;
                case "免费":
                    check.Right = false;
                    check.Msg = str;
                    break;
                default:
                    check.Right = true;
                    check.Msg = str;
                    break;
            }
            return check;
        }

        public static string StrToMD5Str(string strSource, short Code = 32)
        {
            string str;
            byte[] bytes = new ASCIIEncoding().GetBytes(strSource);
            MD5 md = new MD5CryptoServiceProvider();
            byte[] buffer2 = md.ComputeHash(bytes);
            str = "";
            int num;
            int num2 = Code;
            if (num2 == 0x10)
            {
                num = 4;
                do
                {
                    str = str + Conversion.Hex(buffer2[num]).PadLeft(2, '0').ToLower();
                    num += 1;
                }
                while (num <= 11);
            }
            else if (num2 == 0x20)
            {
                num = 0;
                do
                {
                    str = str + Conversion.Hex(buffer2[num]).PadLeft(2, '0').ToLower();
                    num += 1;
                }
                while (num <= 15);
            }
            else
            {
                num = 0;
                do
                {
                    str = str + Conversion.Hex(buffer2[num]).PadLeft(2, '0').ToLower();
                    num += 1;
                }
                while (num <= 15);
            }
            return str.ToUpper();
        }

        public static string EncodingPassword(string plainText, string password)
        {
            Simple3DES edes = new Simple3DES(password);
            return edes.EncryptData(plainText);
        }

        public static string DecodingPassword(string cipherText, string password)
        {
            if ((cipherText == null) || (cipherText.Length == 0))
            {
                return "Err:解密时异常错误";
            }
            try
            {
                Simple3DES edes = new Simple3DES(password);
                return edes.DecryptData(cipherText);
            }
            catch (FormatException exception)
            {
                ProjectData.SetProjectError(exception);
                string str = "Err:Base64 非法";
                ProjectData.ClearProjectError();
                return str;
            }
            catch (ArgumentException exception3)
            {
                ProjectData.SetProjectError(exception3);
                string str2 = "Err:Base64 长度/内容非法";
                ProjectData.ClearProjectError();
                return str2;
            }
            catch (CryptographicException exception5)
            {
                ProjectData.SetProjectError(exception5);
                string str3 = "Err:解密失败（密钥/填充错误）";
                ProjectData.ClearProjectError();
                return str3;
            }
            catch (Exception exception7)
            {
                ProjectData.SetProjectError(exception7);
                string str4 = "Err:解密时异常错误";
                ProjectData.ClearProjectError();
                return str4;
            }
        }

        public static string NetTime()
        {
            try
            {
                ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12;
                HttpWebRequest request = (HttpWebRequest) WebRequest.Create("https://www.qq.com");
                request.Method = "HEAD";
                request.Timeout = 0xbb8;
                request.ServicePoint.ConnectionLimit = 1;
                using (HttpWebResponse response = (HttpWebResponse) request.GetResponse())
                {
                    string str = response.Headers["Date"];
                    if (str == null)
                    {
                        return "OutTime";
                    }
                    return Conversions.ToDate(str).AddHours(8.0).ToString("yyyyMMdd");
                }
            }
            catch (Exception exception)
            {
                ProjectData.SetProjectError(exception);
                ProjectData.ClearProjectError();
            }
            return "OutTime";
        }

        public class Check
        {
            public bool Right;
            public string Msg;
        }
    }
}
