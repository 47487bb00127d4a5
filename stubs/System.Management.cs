// 替身：Windows 的 WMI 服务（System.Management，类 Win32_NetworkAdapterConfiguration）的简单代替品。
// WMI 只在 Windows 上存在，Mono 下 System.Management 会抛出 NotImplementedException。
// 这里每个网络接口对应一个对象，方法调用只改写该对象自己的属性，并在标准输出打印一行，
// 绝不改动本机真实的网卡设置。只含 src/ 调用到的成员。
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;

namespace System.Management
{
    public class InvokeMethodOptions
    {
    }

    public class ManagementBaseObject
    {
        private Dictionary<string, object> properties = new Dictionary<string, object>();

        /// <summary>
        /// Reading a property that was never set gives null here, while System.Management throws
        /// ManagementException for a name the object lacks.
        /// </summary>
        public object this[string propertyName]
        {
            get
            {
                object value;
                this.properties.TryGetValue(propertyName, out value);
                return value;
            }
            set { this.properties[propertyName] = value; }
        }
    }

    public class ManagementObject : ManagementBaseObject
    {
        public ManagementBaseObject GetMethodParameters(string methodName)
        {
            return new ManagementBaseObject();
        }

        /// <summary>
        /// 不带参数对象的调用：EnableDHCP，或不带服务器列表的 SetDNSServerSearchOrder（清空 DNS 列表）
        /// </summary>
        public void InvokeMethod(string methodName, object[] args)
        {
            // args is ignored and nothing is returned, unlike System.Management, where args are
            // the method's inputs and the call returns the method's result.
            this.InvokeMethod(methodName, null, null);
        }

        public void InvokeMethod(string methodName, ManagementBaseObject inParameters, InvokeMethodOptions options)
        {
            string values = string.Empty;
            if (methodName == "EnableStatic")
            {
                this["IPAddress"] = inParameters["IPAddress"];
                this["IPSubnet"] = inParameters["SubnetMask"];
                this["DHCPEnabled"] = false;
                values = " IPAddress=" + Join(this["IPAddress"]) + " SubnetMask=" + Join(this["IPSubnet"]);
            }
            else if (methodName == "SetGateways")
            {
                this["DefaultIPGateway"] = inParameters["DefaultIPGateway"];
                values = " DefaultIPGateway=" + Join(this["DefaultIPGateway"]);
            }
            else if (methodName == "EnableDHCP")
            {
                this["DHCPEnabled"] = true;
            }
            else if (methodName == "SetDNSServerSearchOrder")
            {
                this["DNSServerSearchOrder"] = inParameters == null ? null : inParameters["DNSServerSearchOrder"];
                if (this["DNSServerSearchOrder"] != null)
                {
                    values = " DNSServerSearchOrder=" + Join(this["DNSServerSearchOrder"]);
                }
            }
            Console.WriteLine(this["SettingID"] + " " + methodName + values);
        }

        private static string Join(object value)
        {
            return string.Join(",", (string[])value);
        }
    }

    public class ManagementObjectCollection
    {
        private List<ManagementObject> objects;

        internal ManagementObjectCollection(List<ManagementObject> objects)
        {
            this.objects = objects;
        }

        public int Count
        {
            get { return this.objects.Count; }
        }

        public void CopyTo(ManagementObject[] array, int index)
        {
            this.objects.CopyTo(array, index);
        }
    }

    public class ManagementClass
    {
        /// <summary>
        /// The path is ignored: GetInstances lists this machine's network interfaces, not instances
        /// of a WMI class.
        /// </summary>
        public ManagementClass(string path)
        {
        }

        /// <summary>
        /// 本机每个网络接口一个网卡配置对象：SettingID 为接口的 Id，IPEnabled 为接口是否支持 IPv4
        /// </summary>
        public ManagementObjectCollection GetInstances()
        {
            NetworkInterface[] nics = NetworkInterface.GetAllNetworkInterfaces();
            List<ManagementObject> objects = new List<ManagementObject>();
            for (int i = 0; i < nics.Length; i++)
            {
                ManagementObject mo = new ManagementObject();
                mo["SettingID"] = nics[i].Id;
                mo["IPEnabled"] = nics[i].Supports(NetworkInterfaceComponent.IPv4);
                objects.Add(mo);
            }
            return new ManagementObjectCollection(objects);
        }
    }
}
