/*
 * Drives the frmAwsManager form without showing it, against the moto EC2 server and the checkip
 * server. Each test makes a fresh security group through its own EC2 client, sets the form's
 * private text boxes by reflection, calls a private click handler by reflection, and reads back
 * lblMessage. Afterwards it checks the group's rules with DescribeSecurityGroups. The only state
 * that survives from one form to the next is the saved settings (PreviousRuleIP and the field
 * values) and the groups in moto, so the tests seed or reset the settings before they click.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Amazon.EC2;
using Amazon.EC2.Model;
using AWSManager;
using Xunit;

namespace Tests
{
    // Against the stand-ins from stubs/servers/env.sh (./test.sh starts them): moto_server for EC2 (AWS_ENDPOINT_URL)
    // and stubserver.py for checkip (http_proxy), which answers this machine's loopback address.
    public class FrmAwsManagerTests
    {
        /// <summary>
        /// This is the single-host range the form is expected to write, since checkip replies with
        /// the loopback address.
        /// </summary>
        private const string ThisIp = "127.0.0.1/32";
        // signs for the program's region (its profile's eu-west-1): moto keeps each region apart
        private static readonly AmazonEC2Client Ec2 = new AmazonEC2Client(new AmazonEC2Config { AuthenticationRegion = "eu-west-1" });
        /// <summary>
        /// Reaches the program's Settings.Default by reflection, so tests read and write saved
        /// values through the ApplicationSettingsBase indexer.
        /// </summary>
        private static ApplicationSettingsBase Settings => (ApplicationSettingsBase)typeof(frmAwsManager).Assembly
            .GetType("AWSManager.Properties.Settings").GetProperty("Default").GetValue(null);

        /// <summary>
        /// xUnit builds a new instance for each test, so this reset runs before every test.
        /// </summary>
        public FrmAwsManagerTests() => Settings["PreviousRuleIP"] = "";   // settings saved by an earlier run must not leak in

        /// <summary>
        /// The Guid in the name keeps groups from clashing across tests and runs. With no cidrs the
        /// group has no ingress rules; otherwise it gets one tcp 3389–3389 permission holding all
        /// the given ranges.
        /// </summary>
        private static string NewGroup(params string[] cidrs)
        {
            var id = Ec2.CreateSecurityGroup(new CreateSecurityGroupRequest { GroupName = "rdp-" + Guid.NewGuid(), Description = "test" }).GroupId;
            if (cidrs.Length > 0)
                Ec2.AuthorizeSecurityGroupIngress(new AuthorizeSecurityGroupIngressRequest
                {
                    GroupId = id,
                    IpPermissions = new List<IpPermission> { new IpPermission { IpProtocol = "tcp", FromPort = 3389, ToPort = 3389,
                        Ipv4Ranges = cidrs.Select(c => new IpRange { CidrIp = c }).ToList() } }
                });
            return id;
        }

        /// <summary>
        /// Gathers IPv4 ranges from every permission whose ports match exactly, whatever its
        /// protocol, and sorts them so the tests can compare whole arrays in a fixed order.
        /// </summary>
        private static string[] Cidrs(string groupId, int from, int to) => Ec2.DescribeSecurityGroups(new DescribeSecurityGroupsRequest { GroupIds = new List<string> { groupId } })
            .SecurityGroups[0].IpPermissions.Where(p => p.FromPort == from && p.ToPort == to).SelectMany(p => p.Ipv4Ranges).Select(r => r.CidrIp).OrderBy(c => c).ToArray();

        /// <summary>
        /// Reads a private instance field of the form; a name that does not exist makes GetField
        /// return null, so the call then fails.
        /// </summary>
        private static Control Field(Form form, string name) => (Control)typeof(frmAwsManager).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        /// <summary>
        /// Passing true to CreateInstance lets a non-public constructor be used too; the form is
        /// built but never shown.
        /// </summary>
        private static frmAwsManager NewForm() => (frmAwsManager)Activator.CreateInstance(typeof(frmAwsManager), true);

        /// <summary>
        /// Each call builds and disposes its own form, so a second call only sees what the first
        /// saved in settings or in moto. The handler gets a null sender.
        /// </summary>
        private static string Click(string handler, string groupId, string from, string to)
        {
            using (var form = NewForm())
            {
                Field(form, "txbGroupId").Text = groupId;
                Field(form, "txbFromPort").Text = from;
                Field(form, "txbToPort").Text = to;
                typeof(frmAwsManager).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
                return Field(form, "lblMessage").Text;
            }
        }

        [Fact]
        public void AddRuleOpensThePortsForThisAddressAndRepliesAlreadyExistsTheSecondTime()
        {
            var group = NewGroup();

            // The first click opens ports 3389–3390 for this address, and the reply names both
            // ports and the range. The same click again must report the existing rule rather than
            // add a duplicate.
            Assert.Contains($"New RDP rule for sec group {group} from port 3389 to port 3390 with new ip: {ThisIp}", Click("btnAddIP_Click", group, "3389", "3390"));
            Assert.Equal(new[] { ThisIp }, Cidrs(group, 3389, 3390));
            Assert.Contains("already exists", Click("btnAddIP_Click", group, "3389", "3390"));
        }

        [Fact]
        public void AddRuleKeepsTheUsersOwnDefaultProfile()
        {
            // Puts the tester's own default profile in the shared credentials file and checks,
            // byte for byte, that adding a rule left it as it was. The finally block puts the old
            // file back even when the test fails.
            var file = Environment.GetEnvironmentVariable("AWS_SHARED_CREDENTIALS_FILE");
            var before = File.ReadAllText(file);
            var mine = "[default]\naws_access_key_id=MYKEY\naws_secret_access_key=MYSECRET\nregion=eu-west-1\n";
            File.WriteAllText(file, mine);
            try
            {
                var group = NewGroup();
                Assert.Contains("New RDP rule", Click("btnAddIP_Click", group, "3389", "3389"));
                Assert.Equal(mine, File.ReadAllText(file));
            }
            finally
            {
                File.WriteAllText(file, before);
            }
        }

        [Fact]
        public void UpdateRuleReplacesThePreviousAddressOnlyAndSavesTheForm()
        {
            var group = NewGroup("10.9.8.7/32", "10.1.1.1/32");
            // a second rule on the same ports holds the old address beside another one and an IPv6 range
            Ec2.AuthorizeSecurityGroupIngress(new AuthorizeSecurityGroupIngressRequest { GroupId = group, IpPermissions = new List<IpPermission> {
                new IpPermission { IpProtocol = "udp", FromPort = 3389, ToPort = 3389, Ipv6Ranges = new List<Ipv6Range> { new Ipv6Range { CidrIpv6 = "2001:db8::/64" } },
                    Ipv4Ranges = new List<IpRange> { new IpRange { CidrIp = "10.9.8.7/32" }, new IpRange { CidrIp = "10.2.2.2/32" } } } } });
            Settings["PreviousRuleIP"] = "10.9.8.7/32";

            var reply = Click("btnUpdateRule_Click", group, "3389", "3389");

            Assert.Contains("Successfully removed old ingress rule with ip: 10.9.8.7/32", reply);
            Assert.Equal(new[] { "10.1.1.1/32", "10.2.2.2/32", ThisIp }, Cidrs(group, 3389, 3389));
            Assert.Equal("2001:db8::/64", Ec2.DescribeSecurityGroups(new DescribeSecurityGroupsRequest { GroupIds = new List<string> { group } })
                .SecurityGroups[0].IpPermissions.SelectMany(p => p.Ipv6Ranges).Single().CidrIpv6);
            // A new form shows the group, the ports and the new IP it loaded, which proves the
            // update saved them.
            using (var next = NewForm())
            {
                Assert.Equal(new[] { group, "3389", "3389", ThisIp }, new[] { "txbGroupId", "txbFromPort", "txbToPort", "txbIP" }.Select(n => Field(next, n).Text));
            }
            // The update stored this address as the previous one, so adding it again must give
            // exactly this reply.
            Assert.Equal("IP already in use", Click("btnAddIP_Click", group, "3389", "3389"));
        }

        [Fact]
        public void AFailedUpdateKeepsThePreviousAddressForTheNextUpdate()
        {
            var group = NewGroup("10.9.8.7/32");
            Settings["PreviousRuleIP"] = "10.9.8.7/32";

            Assert.Equal("Sequence contains no matching element", Click("btnUpdateRule_Click", "sg-0123456789abcdef0", "3389", "3389"));
            Click("btnUpdateRule_Click", group, "3389", "3389");

            Assert.Equal(new[] { ThisIp }, Cidrs(group, 3389, 3389));
        }

        [Fact]
        public void AddRuleOnAnUnknownGroupRepliesTheError()
        {
            // An unknown group on add gives back the same LINQ error text as the reply.
            Assert.Equal("Sequence contains no matching element", Click("btnAddIP_Click", "sg-0123456789abcdef0", "1", "2"));
        }

        /// <summary>
        /// An empty port field on either side gives the fill message, and text that is not a number
        /// gives the format message. Both handlers are checked the same way.
        /// </summary>
        [Theory]
        [InlineData("btnAddIP_Click", "", "3389", "Please fill Port fields.")]
        [InlineData("btnUpdateRule_Click", "3389", "", "Please fill Port fields.")]
        [InlineData("btnAddIP_Click", "3389", "rdp", "Port is in incorrect format")]
        [InlineData("btnUpdateRule_Click", "x", "3389", "Port is in incorrect format")]
        public void PortsMustBeFilledAndNumeric(string handler, string from, string to, string message)
        {
            Assert.Equal(message, Click(handler, "sg-00000000", from, to));
        }
    }
}
