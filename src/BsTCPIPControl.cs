/*
 * Applies one saved solution to a network adapter through WMI. The constructor looks up the
 * solution's SettingID in the adapter list that mNetworkAdapter.GetDealNetworkAdapter must already
 * have filled, and keeps that adapter's Win32_NetworkAdapterConfiguration object. SetTCPIP then
 * calls SetIP and then SetDns. Each of them either switches the adapter to automatic configuration
 * or writes the static values from the solution.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace SwitchTCPIP
{
    public class BsTCPIPControl
    {

        SolutionInfo Solution;
        /// <summary>
        /// WMI configuration object of the matched adapter. It is set once in the constructor and
        /// used by both setters.
        /// </summary>
        ManagementObject mo;

        /// <summary>
        /// 构造时传入一个方案，然后初始化mo这个WMI对象
        /// </summary>
        /// <param name="_Si"></param>
        public BsTCPIPControl(SolutionInfo _Si)
        {
            Solution = _Si;

            // The lookup trims both IDs and ignores case. It only finds adapters that are in the
            // list at this moment, so if the list is empty the constructor always throws.
            mNetworkAdapter na = mNetworkAdapter.GetObject_BySettingID(Solution.SettingID);
            if (na != null)
            {
                mo = na.ManagementObject;
            }
            else
            {
                throw new Exception("当前系统查找不到选定方案中对应的网卡。\n如果近期您更换过网卡，请先重新设置该方案。");
            }
        }

        

         /// <summary>
        /// 设置DNS
        /// </summary>
        public void SetDns()
        {
            // Automatic DNS calls SetDNSServerSearchOrder without parameters, which clears any
            // static server list.
            if (Solution.AutoDNS)
            {
                mo.InvokeMethod("SetDNSServerSearchOrder", null);
            }
            else
            {
                ManagementBaseObject setDns = null;
                //设置域名服务器DNS地址

                //以List为载入DNS地址的容器
                List<string> dnsList = new List<string>();
                // Empty entries are skipped. With only DNS1st set, the array holds one server.
                // With both set, DNS1st comes first and stays the preferred server.
                if (!string.IsNullOrEmpty(Solution.DNS1st))
                {
                    dnsList.Add(Solution.DNS1st);
                }
                if (!string.IsNullOrEmpty(Solution.DNS2nd))
                {
                    dnsList.Add(Solution.DNS2nd);
                }
                string[] dnsArray = dnsList.ToArray();

                //判断文本框列表中是否输入有效IP地址
                if (dnsList.Count > 0 && dnsArray != null)
                {
                    setDns = mo.GetMethodParameters("SetDNSServerSearchOrder");
                    setDns["DNSServerSearchOrder"] = dnsArray;
                    mo.InvokeMethod("SetDNSServerSearchOrder", setDns, null);
                }
                else
                {
                    //否则设置为自动获取DNS
                    mo.InvokeMethod("SetDNSServerSearchOrder", null);
                }
            }
        }
        /// <summary>
        /// 设置IP地址
        /// </summary>
        public void SetIP()
        {
            if (Solution.AutoIP)
            {
                // This only switches the address to DHCP. DNS is handled separately by SetDns.
                mo.InvokeMethod("EnableDHCP", null);
            }
            else
            {
                ManagementBaseObject setIP = null;

                //获取文本框中的IP地址列表
                string[] ipAddress = new string[] { Solution.IPAddress };

                //获取文本框中的子网掩码列表
                string[] subnetMask = new string[] { Solution.SubnetMask };

                //获取文本框中的网关地址
                string[] gateway = new string[] { Solution.IPGateway };

                
                //动态设置指定网卡的一个或多个IP地址和子网掩码
                if (ipAddress != null && subnetMask != null)
                {
                    setIP = mo.GetMethodParameters("EnableStatic");
                    setIP["IPAddress"] = ipAddress;
                    setIP["SubnetMask"] = subnetMask;
                    // EnableStatic runs first and SetGateways second, so the gateway is written
                    // after the address and mask.
                    mo.InvokeMethod("EnableStatic", setIP, null);
                }
                //动态设置网关
                if (gateway != null)
                {
                    setIP = mo.GetMethodParameters("SetGateways");
                    setIP["DefaultIPGateway"] = gateway;
                    mo.InvokeMethod("SetGateways", setIP, null);
                }

            }
        }

        public bool SetTCPIP()
        {
            // Any exception from either step becomes false. If SetIP throws, SetDns does not run.
            // The WMI return values are not read, so only a thrown error changes the result.
            bool bSuc = true;
            try
            {
                SetIP();
                SetDns();
            }
            catch
            {
                bSuc = false;
            }
            return bSuc;
        }
    }
}
