/*
 * Data classes for one saved network setting and for the file's root element. SolutionInfo names
 * an adapter by SettingID and says whether the address and DNS come automatically or from its
 * static fields. SolutionInfoCollection wraps an array of them so XmlSerializer can write and read
 * the whole set under fixed Chinese element names.
 */
using System;
using System.Xml.Serialization;

namespace SwitchTCPIP
{
    /// <summary>
    /// 单一的一套方案信息
    /// 保存一个网卡的IP地址和DNS配置信息
    /// </summary>
    [Serializable]
    [XmlRoot]
    public class SolutionInfo
    {
        /// <summary>
        /// A new solution starts automatic for both address and DNS, with every text field empty
        /// rather than null.
        /// </summary>
        private string _settingID = string.Empty;
        private string _SolutionName = string.Empty;
        private string _IPVersion = string.Empty;
        private bool _AutoIP = true;
        private string _IPAddress = string.Empty;
        private string _SubnetMask = string.Empty;
        private string _IPGateway = string.Empty;
        private bool _AutoDNS = true;
        private string _DNS1st = string.Empty;
        private string _DNS2nd = string.Empty;

        /// <summary>
        /// Matched against mNetworkAdapter.SettingID, trimmed and ignoring case. The XML names in
        /// these attributes define the file format, so renaming one makes older files load that
        /// value as its default.
        /// </summary>
        [XmlAttribute("网络适配器ID")]
        public string SettingID
        {
            get { return _settingID; }
            set { _settingID = value; }
        }

        [XmlAttribute("名称")]
        public string SolutionName
        {
            get { return _SolutionName; }
            set { _SolutionName = value; }
        }

        [XmlElement("IP版本")]
        public string IPVersion
        {
            get { return _IPVersion; }
            set { _IPVersion = value; }
        }

        [XmlElement("自动IP")]
        public bool AutoIP
        {
            get { return _AutoIP; }
            set { _AutoIP = value; }
        }

        /// <summary>
        /// Static values are plain strings with no format check here. They are passed to WMI as
        /// written.
        /// </summary>
        [XmlElement("IP地址", typeof(string))]
        public string IPAddress
        {
            get { return _IPAddress; }
            set { _IPAddress = value; }
        }


        [XmlElement("掩码", typeof(string))]
        public string SubnetMask
        {
            get { return _SubnetMask; }
            set { _SubnetMask = value; }
        }

        [XmlElement("网关", typeof(string))]
        public string IPGateway
        {
            get { return _IPGateway; }
            set { _IPGateway = value; }
        }

        [XmlElement("自动DNS")]
        public bool AutoDNS
        {
            get { return _AutoDNS; }
            set { _AutoDNS = value; }
        }

        [XmlElement("首选DNS", typeof(string))]
        public string DNS1st
        {
            get { return _DNS1st; }
            set { _DNS1st = value; }
        }

        [XmlElement("备用DNS", typeof(string))]
        public string DNS2nd
        {
            get { return _DNS2nd; }
            set { _DNS2nd = value; }
        }
        /// <summary>
        /// Returns only the name, so anywhere a solution is turned into text shows that name.
        /// </summary>
        public override string ToString()
        {
            return _SolutionName;
        }
    }

    /// <summary>
    /// Root of the file. The array is written as a wrapper element with one item element per
    /// solution. It stays null after reading a file without that wrapper.
    /// </summary>
    [Serializable]
    [XmlRoot("SwitchTCPIP配置")]
    public class SolutionInfoCollection
    {
        /// <summary>
        /// 交给序列化器的队列
        /// </summary>
        [XmlArray("TCPIP方案")]
        [XmlArrayItem("方案")]
        public SolutionInfo[] SolutionInfos;

    }

}
