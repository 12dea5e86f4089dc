// 替身 (stand-in)：Mono 的 System.Management (WMI) 没有实现。这里只有 frmMain 调用的成员，
// 读本机的 /sys：Win32_DiskDrive 的 SerialNumber 取自 /sys/block/*/serial(没有序列号的盘为 null)，
// Win32_NetworkAdapterConfiguration 的 MacAddress、IPEnabled 取自 /sys/class/net。只在非 Windows 上编入。
using System.Collections.Generic;
using System.IO;

namespace System.Management
{
    public class ManagementClass : IDisposable
    {
        private readonly string _className;

        public ManagementClass(string path)
        {
            _className = path;
        }

        public ManagementObjectCollection GetInstances()
        {
            ManagementObjectCollection result = new ManagementObjectCollection();
            if (_className == "Win32_DiskDrive")
            {
                //有 device 的才是实际的盘(loop、zram 没有)
                foreach (string disk in Directory.GetDirectories("/sys/block"))
                {
                    if (!Directory.Exists(Path.Combine(disk, "device"))) continue;
                    ManagementObject mo = new ManagementObject();
                    mo.Add("SerialNumber", ReadValue(Path.Combine(disk, "serial")) ?? ReadValue(Path.Combine(disk, "device/serial")));
                    result.Add(mo);
                }
            }
            else if (_className == "Win32_NetworkAdapterConfiguration")
            {
                foreach (string adapter in Directory.GetDirectories("/sys/class/net"))
                {
                    ManagementObject mo = new ManagementObject();
                    mo.Add("MacAddress", (ReadValue(Path.Combine(adapter, "address")) ?? "").ToUpper());
                    mo.Add("IPEnabled", ReadValue(Path.Combine(adapter, "operstate")) == "up");
                    result.Add(mo);
                }
            }
            return result;
        }

        //读一个 /sys 文件，不存在或为空时返回 null
        private static string ReadValue(string path)
        {
            string value = File.Exists(path) ? File.ReadAllText(path).Trim() : "";
            return value.Length > 0 ? value : null;
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// The real ManagementObjectCollection has no Add or indexer; this one is a List and has both.
    /// </summary>
    public class ManagementObjectCollection : List<ManagementObject>
    {
    }

    public class ManagementObject : IDisposable
    {
        public readonly Dictionary<string, PropertyData> Properties = new Dictionary<string, PropertyData>();

        internal void Add(string name, object value)
        {
            PropertyData data = new PropertyData();
            data.Value = value;
            Properties[name] = data;
        }

        public object this[string propertyName]
        {
            // An unknown property name throws KeyNotFoundException here, where WMI throws
            // ManagementException.
            get { return Properties[propertyName].Value; }
        }

        public void Dispose()
        {
        }
    }

    public class PropertyData
    {
        public object Value;
    }
}
