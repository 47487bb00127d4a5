/*
 * Tests the settings file SwitchTCPIP.xml, the card list in mNetworkAdapter.NetworkAdapters, how
 * BsTCPIPControl writes a setup onto a card, and BsRegex's address check. Card writes are read
 * back from the ManagementObject of the first card, whose properties hold what each SetTCPIP call
 * passed.
 */
using System.Collections.Generic;
using System.IO;
using System.Management;
using System.Net.NetworkInformation;
using Xunit;

namespace SwitchTCPIP.Tests
{
    public class SettingsAndCardTests : TestBase
    {
        [Fact]
        public void SettingsFileRoundTripsChineseSetups()
        {
            SolutionInfo office = Fixed("公司 办公室", FirstCardID);
            SolutionConfiger.WHOLE_CONFIG.Add(office);
            SolutionConfiger.WHOLE_CONFIG.Add(Auto("家里"));
            Assert.True(new SolutionConfiger().Serialize());
            // 写在程序目录中，而不是启动时的工作目录
            Assert.True(File.Exists(SettingsFile));
            // This relative name resolves in the temporary working directory that TestBase set, so
            // the file must not have been written there.
            Assert.False(File.Exists("SwitchTCPIP.xml"));

            // Reload replaces the static list, so WHOLE_CONFIG[1] below is the reread home setup,
            // not the object added above.
            SolutionInfo loaded = Reload()[0];
            Assert.Equal(new string[] { office.SolutionName, office.SettingID, office.IPVersion, office.IPAddress, office.SubnetMask, office.IPGateway, office.DNS1st, office.DNS2nd },
                         new string[] { loaded.SolutionName, loaded.SettingID, loaded.IPVersion, loaded.IPAddress, loaded.SubnetMask, loaded.IPGateway, loaded.DNS1st, loaded.DNS2nd });
            Assert.False(loaded.AutoIP);
            Assert.False(loaded.AutoDNS);
            Assert.Equal("家里", SolutionConfiger.WHOLE_CONFIG[1].SolutionName);
            Assert.True(SolutionConfiger.WHOLE_CONFIG[1].AutoIP);

            // 只能读不能写的文件（别的程序正以只读方式打开着）照样读入
            using (new FileStream(SettingsFile, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                // Reload asserts that Deserialize returns true, so this checks that a read
                // succeeds while another handle holds the file open.
                Assert.Equal(2, Reload().Count);
            }
        }

        [Fact]
        public void MissingOrEmptySettingsFileLeavesList()
        {
            List<SolutionInfo> before = SolutionConfiger.WHOLE_CONFIG;
            // No file exists here, since TestBase deleted it; Deserialize still returns true and
            // keeps the same list object.
            Assert.True(new SolutionConfiger().Deserialize());
            Assert.Same(before, SolutionConfiger.WHOLE_CONFIG);

            // A file with only an empty root element makes Deserialize return false, and the list
            // is still left as it was.
            File.WriteAllText(SettingsFile, "<?xml version=\"1.0\" encoding=\"utf-8\"?><SwitchTCPIP配置 />");
            Assert.False(new SolutionConfiger().Deserialize());
            Assert.Same(before, SolutionConfiger.WHOLE_CONFIG);
        }

        [Fact]
        public void CardsAreThisMachinesEthernetInterfaces()
        {
            List<string> expected = new List<string>();
            NetworkInterface[] nics = NetworkInterface.GetAllNetworkInterfaces();
            for (int i = 0; i < nics.Length; i++)
            {
                // The expected cards are Ethernet interfaces that support IPv4, in the system's
                // order; Equal also checks that order.
                if (nics[i].NetworkInterfaceType == NetworkInterfaceType.Ethernet && nics[i].Supports(NetworkInterfaceComponent.IPv4))
                {
                    expected.Add(nics[i].Id);
                }
            }
            List<string> cards = new List<string>();
            for (int i = 0; i < mNetworkAdapter.NetworkAdapters.Count; i++)
            {
                cards.Add(mNetworkAdapter.NetworkAdapters[i].SettingID);
            }
            // NotEmpty fails on a machine without such a card instead of passing with two empty
            // lists.
            Assert.NotEmpty(cards);
            Assert.Equal(expected, cards);
        }

        [Fact]
        public void SetTCPIPWritesFixedOrAutomaticSettings()
        {
            ManagementObject mo = mNetworkAdapter.NetworkAdapters[0].ManagementObject;
            SolutionInfo office = Fixed("公司", FirstCardID);
            Assert.True(new BsTCPIPControl(office).SetTCPIP());
            Assert.Equal(new string[] { "192.168.5.20" }, mo["IPAddress"]);
            Assert.Equal(new string[] { "255.255.255.0" }, mo["IPSubnet"]);
            Assert.Equal(new string[] { "192.168.5.1" }, mo["DefaultIPGateway"]);
            Assert.Equal(new string[] { "192.168.5.2", "192.168.5.3" }, mo["DNSServerSearchOrder"]);
            Assert.Equal(false, mo["DHCPEnabled"]);

            // 首选DNS为空时，备用DNS成为唯一的DNS
            office.DNS1st = "";
            Assert.True(new BsTCPIPControl(office).SetTCPIP());
            Assert.Equal(new string[] { "192.168.5.3" }, mo["DNSServerSearchOrder"]);

            // The automatic setup turns DHCP on and clears the DNS list to null on the same card
            // object.
            Assert.True(new BsTCPIPControl(Auto("家里")).SetTCPIP());
            Assert.Equal(true, mo["DHCPEnabled"]);
            Assert.Null(mo["DNSServerSearchOrder"]);
        }

        [Fact]
        public void SetupForAbsentCardIsRefused()
        {
            // The constructor throws, so a setup for an absent card cannot even reach SetTCPIP.
            System.Exception ex = Assert.Throws<System.Exception>(() => new BsTCPIPControl(Fixed("旧网卡", "no-such-card")));
            Assert.StartsWith("当前系统查找不到选定方案中对应的网卡", ex.Message);
        }

        [Theory]
        [InlineData("192.168.1.10", true)]
        [InlineData("255.255.255.0", true)]
        [InlineData("0.0.0.0", true)]
        [InlineData("256.1.1.1", false)]
        [InlineData("1.2.3", false)]
        [InlineData("1.2.3.4.5", false)]
        [InlineData("a.b.c.d", false)]
        [InlineData("192.168.1.10x", false)]
        [InlineData("", false)]
        public void IsIPv4AddressAcceptsOnlyFourNumbersUpTo255(string text, bool expected)
        {
            // Cases cover the bounds 0 and 255 against 256, three and five groups, letters,
            // trailing text and the empty string.
            Assert.Equal(expected, new BsRegex().IsIPv4Address(text));
        }
    }
}
