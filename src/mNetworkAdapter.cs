/*
 * Finds the network adapters the program can configure and pairs two views of each one.
 * GetDealNetworkAdapter queries every Win32_NetworkAdapterConfiguration instance and keeps the
 * IP-enabled ones. It matches each of these to an Ethernet NetworkInterface whose Id equals the
 * WMI SettingID and stores the matched pairs in the static NetworkAdapters list. Callers later
 * find an adapter in that list by SettingID. They use the NetworkInterface for names and the
 * ManagementObject for changes. The list must be filled before GetObject_BySettingID can return
 * anything.
 */
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Management;

namespace SwitchTCPIP
{
    public class mNetworkAdapter
    {
        /// <summary>
        /// Rebuilt from scratch on each GetDealNetworkAdapter call, and empty until the first one.
        /// </summary>
        internal static List<mNetworkAdapter> NetworkAdapters = new List<mNetworkAdapter>();

        private ManagementObject mo;
        private NetworkInterface ni;
        private string settingID = string.Empty;

        /// <summary>
        /// 构造是 一个网卡类的实例
        /// 其中有三个属性非常重要
        /// ManagementObject --MO --管理信息类实体 （用于实现 批量设置计算机 TCPIP）
        /// NetworkInterface --NI -- .NET网络信息类实体 （用于列出网卡列表，节省XML定义的代码）
        /// SettingID -- NI与MO的连接键 --2个类中相同的GUID对象
        /// </summary>
        public mNetworkAdapter(ManagementObject _mo, NetworkInterface _ni)
        {
            mo = _mo;
            ni = _ni;
            // The key comes from the interface Id. The match in IsExistEthernet makes it equal to
            // the WMI SettingID after trimming.
            settingID = _ni.Id;
        }
        public NetworkInterface NetworkInterface
        {
            get { return ni; }
        }
        public ManagementObject ManagementObject
        {
            get { return mo; }
        }
        public string Description
        {
            get
            {
                string desc;
                try
                {
                    // Keeps the trimmed text before the first hyphen, so "Adapter Name - Extra"
                    // gives "Adapter Name". A null Description throws inside the try and yields an
                    // empty string.
                    desc = ni.Description.Split(new char[] { '-' })[0].Trim();
                }
                catch 
                {
                    desc = string.Empty;
                }
                return desc;
            }
        }
        public string SettingID
        {
            get
            {
                return settingID;
            }
        }
        public string Name
        {
            get
            {
                return ni.Name;
            }
        }
        public override string ToString()
        {
            // Gives, for example, "Ethernet | Adapter Name".
            return Name + " | " + Description;
        }
        
        /// <summary>
        /// 获取所有的网卡
        /// 然后在2个不同列表无伤两种类型的WMI MO和NI
        /// </summary>
        internal static void GetDealNetworkAdapter()
        {
            ManagementObject[] ni = GetAllManagementObject();
            NetworkAdapters.Clear();
            for (int i = 0; i < ni.Length; i++)
            {
                // Unboxes IPEnabled as bool. Configurations without an IP stack are skipped.
                if ((bool)ni[i]["IPEnabled"])
                {
                    NetworkInterface net = IsExistEthernet(ni[i]);
                    if (net != null)
                    {
                        NetworkAdapters.Add(new mNetworkAdapter(ni[i], net));
                    }
                }
            }
            
        }

        /// <summary>
        /// 传个一个WMI调用的类。判断是否真实存在物理连接的网卡。
        /// </summary>
        /// <param name="mo"></param>
        /// <returns></returns>
        private static NetworkInterface IsExistEthernet(ManagementObject mo)
        {
            // The interface list is fetched again for every WMI object checked. Only Ethernet
            // interfaces are candidates, so a configuration whose interface has another type, such
            // as wireless, gets no match and is left out.
            NetworkInterface[] nics = GetAllNetworkInterface_Ethernet();
            for (int i = 0; i < nics.Length; i++)
            {
                if (
                        ((mo["SettingID"] != null) && (mo["SettingID"].ToString().Trim() == nics[i].Id.Trim()))
                    )
                {
                    return nics[i];
                }
            }
            return null;
        }

        /// <summary>
        /// 获取所有的WMI类
        /// </summary>
        /// <returns></returns>
        public static ManagementObject[] GetAllManagementObject()
        {
            ManagementClass query_mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
            ManagementObjectCollection queryObject_col = query_mc.GetInstances();
            // Copies the collection into an array sized by its Count, so callers get a fixed array
            // they can index.
            ManagementObject[] queryObject_arr = new ManagementObject[queryObject_col.Count];
            queryObject_col.CopyTo(queryObject_arr, 0);
            return queryObject_arr;
        }

        /// <summary>
        /// 获取所有网络接口
        /// </summary>
        /// <returns></returns>
        private static NetworkInterface[] GetAllNetworkInterface()
        {
            return NetworkInterface.GetAllNetworkInterfaces();
        }
        public static NetworkInterface[] GetAllNetworkInterface_Ethernet()
        {
            NetworkInterface[] adapters = NetworkInterface.GetAllNetworkInterfaces();
            List<NetworkInterface> retAdapters = new List<NetworkInterface>();
            for (int i = 0; i < adapters.Length; i++)
            {
                if (adapters[i].NetworkInterfaceType == NetworkInterfaceType.Ethernet) retAdapters.Add(adapters[i]);
            }
            return retAdapters.ToArray();

        }
        public static mNetworkAdapter GetObject_BySettingID(string settingid)
        {
            for (int i = 0; i < mNetworkAdapter.NetworkAdapters.Count; i++)
            {
                // Both sides are trimmed and lower-cased, so GUID text that differs in case or
                // spacing still matches. The first match wins and null means none was found. A
                // null argument throws.
                if (mNetworkAdapter.NetworkAdapters[i].SettingID.Trim().ToLower() == settingid.Trim().ToLower())
                {
                    return mNetworkAdapter.NetworkAdapters[i];
                }
            }
            return null;
        }
    }
}
