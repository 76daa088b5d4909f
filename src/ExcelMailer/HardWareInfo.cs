using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections;
using System.Management;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
namespace ExcelMailer
{
    /// <summary>
    /// StandardModule lets VB callers use these members without the class name.
    /// </summary>
    [StandardModule]
    internal sealed class HardWareInfo
    {
        public static string computerInfo = "";

        public struct diskInfo
        {
            public string DiskId;
            public string DiskSerialNumber;
            public string DiskModel;
            public string DiskSize;
        }

        public struct baseBoard
        {
            public string Manufacturer;
            public string Product;
            public string SerialNumber;
        }

        public static HardWareInfo.diskInfo getDiskInfo()
        {
            HardWareInfo.diskInfo result;
            HardWareInfo.diskInfo diskInfo2 = default(HardWareInfo.diskInfo);
            try
            {
                ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_DiskDrive");
                foreach (ManagementObject managementObject in searcher.Get())
                {
                    // Keeps the disk with the largest Size. The first row always wins because
                    // DiskSize starts null, and VB CompareString treats null as equal to "". The
                    // non-short-circuit | evaluates both sides, and Val of null is 0. Ties keep
                    // the earlier disk because the comparison is strict; for example, sizes
                    // "250059350016" then "250059350016" leave the first.
                    if (Operators.CompareString(diskInfo2.DiskSize, "", false) == 0 | Conversion.Val(RuntimeHelpers.GetObjectValue(managementObject["Size"])) > Conversion.Val(diskInfo2.DiskSize))
                    {
                        diskInfo2.DiskId = Strings.Trim(Conversions.ToString(managementObject["signature"]));
                        diskInfo2.DiskSerialNumber = Strings.Trim(Conversions.ToString(managementObject["serialnumber"]));
                        diskInfo2.DiskModel = Strings.Trim(Conversions.ToString(managementObject["Model"]));
                        diskInfo2.DiskSize = Strings.Trim(Conversions.ToString(managementObject["Size"]));
                    }
                }
            }
            catch (Exception ex)
            {
                // Mirrors VB's Err object so VB-style error state is set and then cleared. Callers
                // see the exception only as "unknow" values.
                ProjectData.SetProjectError(ex);
                // All fields are overwritten, even if a disk was already chosen before the
                // exception.
                diskInfo2.DiskId = "unknow";
                diskInfo2.DiskSerialNumber = "unknow";
                diskInfo2.DiskModel = "unknow";
                diskInfo2.DiskSize = "unknow";
                ProjectData.ClearProjectError();
            }
            result = diskInfo2;
            return result;
        }

        public static string getCPUID()
        {
            ManagementObjectSearcher expr_0E = new ManagementObjectSearcher("SELECT * FROM Win32_Processor");
            string result = "";
            // With several processors, the last row's ProcessorId wins. With no rows, the result
            // is "".
            foreach (ManagementObject managementObject in expr_0E.Get())
            {
                result = Conversions.ToString(managementObject["ProcessorId"]);
            }
            return result;
        }

        public static string getMacIP()
        {
            string macAddress = "";
            string text = "";
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("select * from win32_NetworkAdapterConfiguration");
            ManagementObjectCollection instances = searcher.Get();
            IEnumerator enumerator = null;
            try
            {
                enumerator = instances.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    ManagementObject managementObject2 = (ManagementObject)enumerator.Current;
                    if (Conversions.ToBoolean(managementObject2["IPEnabled"]))
                    {
                        macAddress = Conversions.ToString(managementObject2["MACAddress"]);
                        // IpAddress is an array, so index 0 takes only the adapter's first
                        // address, which may be IPv4 or IPv6 depending on the WMI order.
                        text = Conversions.ToString(NewLateBinding.LateIndexGet(managementObject2["IpAddress"], new object[]		{
					0
				}, null));
                        // Stops at the first IP-enabled adapter, so the result depends on
                        // enumeration order. If none is enabled, both parts stay empty and the
                        // result is "|".
                        break;
                    }
                }
            }
            finally
            {
                // The enumerator is disposed even when the loop exits through break or an
                // exception.
                if (enumerator is IDisposable)
                {
                    (enumerator as IDisposable).Dispose();
                }
            }
            // Format is "MAC|IP". There is no try/catch here, so WMI failures propagate to the
            // caller instead of giving "unknow".
            return macAddress + "|" + text;
        }

        public static string getSystemMem()
        {
            ManagementObjectSearcher expr_0B = new ManagementObjectSearcher("select * from Win32_ComputerSystem");
            string text = "";
            string text2 = "";
            // Takes the last Win32_ComputerSystem row. TotalPhysicalMemory is a byte count in text
            // form.
            foreach (ManagementObject managementObject in expr_0B.Get())
            {
                text = Conversions.ToString(NewLateBinding.LateIndexGet(managementObject, new object[]		{
				"SystemType"
			}, null));
                text2 = Conversions.ToString(NewLateBinding.LateIndexGet(managementObject, new object[]		{
				"TotalPhysicalMemory"
			}, null));
            }
            // Format is "SystemType|TotalPhysicalMemory". Empty results give "|". Exceptions are
            // not caught.
            return text + "|" + text2;
        }

        public static string getBoardStr()
        {
            string result;
            try
            {
                ManagementObjectSearcher managementObjectSearcher = new ManagementObjectSearcher("SELECT * FROM Win32_BaseBoard");
                string str = "";
                string str2 = "";
                string str3 = "";
                // With several boards, the last row overwrites the earlier ones.
                foreach (ManagementObject managementObject in managementObjectSearcher.Get())
                {
                    str = Strings.Trim(Conversions.ToString(managementObject["Manufacturer"]));
                    str2 = Strings.Trim(Conversions.ToString(managementObject["Product"]));
                    str3 = Strings.Trim(Conversions.ToString(managementObject["SerialNumber"]));
                }
                // Format is "Manufacturer|Product|SerialNumber". With no rows the result is "||".
                result = str + "|" + str2 + "|" + str3;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                // On failure the whole string is a single "unknow", not three pipe-separated
                // fields, so callers splitting on "|" get one element.
                result = "unknow";
                ProjectData.ClearProjectError();
            }
            return result;
        }

        public static string getDiskStr()
        {
            string result;
            try
            {
                ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_DiskDrive");
                HardWareInfo.diskInfo diskInfo2 = default(HardWareInfo.diskInfo);
                foreach (ManagementObject managementObject in searcher.Get())
                {
                    // Same largest-disk rule as getDiskInfo, so both methods report the same drive
                    // for the same WMI results.
                    if (Operators.CompareString(diskInfo2.DiskSize, "", false) == 0 | Conversion.Val(RuntimeHelpers.GetObjectValue(managementObject["Size"])) > Conversion.Val(diskInfo2.DiskSize))
                    {
                        diskInfo2.DiskId = Strings.Trim(Conversions.ToString(managementObject["signature"]));
                        diskInfo2.DiskSerialNumber = Strings.Trim(Conversions.ToString(managementObject["serialnumber"]));
                        diskInfo2.DiskModel = Strings.Trim(Conversions.ToString(managementObject["Model"]));
                        diskInfo2.DiskSize = Strings.Trim(Conversions.ToString(managementObject["Size"]));
                    }
                }
                // Format is "Id|Serial|Model|Size". With no disks every field is null and the
                // result is "|||".
                result = diskInfo2.DiskId + "|" + diskInfo2.DiskSerialNumber + "|" + diskInfo2.DiskModel + "|" + diskInfo2.DiskSize;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                // On failure this is a single "unknow" token, unlike getDiskInfo, which fills
                // every field.
                result = "unknow";
                ProjectData.ClearProjectError();
            }
            return result;
        }

        public static HardWareInfo.baseBoard getBaseBoard()
        {
            HardWareInfo.baseBoard result;
            HardWareInfo.baseBoard baseBoard2 = default(HardWareInfo.baseBoard);
            try
            {
                ManagementObjectSearcher managementObjectSearcher = new ManagementObjectSearcher("SELECT * FROM Win32_BaseBoard");
                foreach (ManagementObject managementObject in managementObjectSearcher.Get())
                {
                    baseBoard2.Manufacturer = Strings.Trim(Conversions.ToString(managementObject["Manufacturer"]));
                    baseBoard2.Product = Strings.Trim(Conversions.ToString(managementObject["Product"]));
                    baseBoard2.SerialNumber = Strings.Trim(Conversions.ToString(managementObject["SerialNumber"]));
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                // All three fields become "unknow", discarding any values read before the failure.
                baseBoard2.Manufacturer = "unknow";
                baseBoard2.Product = "unknow";
                baseBoard2.SerialNumber = "unknow";
                ProjectData.ClearProjectError();
            }
            result = baseBoard2;
            return result;
        }

        public static string GetUserComputerInfo()
        {
            HardWareInfo.diskInfo diskInfo2 = default(HardWareInfo.diskInfo);
            diskInfo2 = HardWareInfo.getDiskInfo();
            HardWareInfo.baseBoard baseBoard2 = default(HardWareInfo.baseBoard);
            baseBoard2 = HardWareInfo.getBaseBoard();
            // Lines are separated by a bare carriage return, not CR LF. Fields can be "unknow" or
            // empty if WMI returned nothing.
            return string.Concat(new string[]
            {
                "Disk Id:",
                diskInfo2.DiskId,
                "\rDisk Model:",
                diskInfo2.DiskModel,
                "\rDisk SerialNumber:",
                diskInfo2.DiskSerialNumber,
                "\rDisk Size:",
                diskInfo2.DiskSize,
                "\rBoard Manufacturer:",
                baseBoard2.Manufacturer,
                "\rBoard Product:",
                baseBoard2.Product,
                "\rBoard SerialNumber:",
                baseBoard2.SerialNumber,
                "\r"
            });
        }
    }
}
