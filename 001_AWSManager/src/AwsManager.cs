/*
 * Adds, swaps and revokes TCP ingress rules on one EC2 security group, named by the id given to
 * the constructor. The constructor sets process-wide TLS and SDK collection options and registers
 * a shared credential profile. After that, each public call opens its own EC2 client, finds the
 * group by listing all groups, and sends authorize or revoke requests. UpdateIngressRule revokes
 * the permissions holding the old address, then delegates to AddNewIngressRule for the new one.
 * EC2 errors come back as AwsReply objects with accumulated messages rather than as exceptions,
 * and GetExternalIP supplies the caller's public address as a single-host CIDR.
 */
using Amazon;
using Amazon.EC2;
using Amazon.EC2.Model;
using System;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Amazon.Runtime.CredentialManagement;
using System.Collections.Generic;

namespace AWSManager
{
    public class AwsManager
    {
        /// <summary>
        /// Group id that every lookup and message uses; it is set once and is never null or empty.
        /// </summary>
        private readonly string _groupID;

        private const string CHECK_IP_SERVICE = "http://checkip.dyndns.org/";
        private const string PROTOCOL = "tcp";
        private const string IP_RANGE = "/32";

        /// <summary>
        /// Region written into the registered profile; no client here names a region itself.
        /// </summary>
        private static readonly RegionEndpoint _region = RegionEndpoint.EUWest1;

        public AwsManager(string groupId)
        {
            // These process-wide settings run before the id check, so they take effect even when
            // the constructor then throws.
            SetupSecurityProtocol();
            AWSConfigs.InitializeCollections = true; // AWSSDK v4 leaves request/response lists null otherwise
            if (string.IsNullOrEmpty(groupId))
            {
                throw new ArgumentNullException($"AwsManager: Group id cannot be empty or null");
            }

            _groupID = groupId;
            // Registering the profile only after validation means an empty id never touches the
            // shared credentials file.
            CreateSharedProfile();
        }

        /// <summary>
        /// ServicePointManager.SecurityProtocol is static, so this affects every web request in the
        /// process. Each rejected assignment drops the newest version and retries.
        /// </summary>
        private void SetupSecurityProtocol()
        {
            // Set only the enabled protocols, falling back when the machine doesn't support them

            try
            {
                // Tls 1.3 and below
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls13 | SecurityProtocolType.Tls12 | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls;
            }
            catch (NotSupportedException)

            {
                // Will get here if the machine doesn't support Tls 1.3

                try
                {
                    // Tls 1.2 and below
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                }
                catch (NotSupportedException)
                {
                    try
                    {
                        // Tls 1.1 and below
                        ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11;
                    }
                    catch (NotSupportedException)
                    {
                        // Last resort; if this assignment also throws, the exception leaves the
                        // constructor.
                        ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls;
                    }
                }

            }
        }

        /// <summary>
        /// Builds a profile named default from the application settings keys and the fixed region.
        /// The parameterless EC2 clients below resolve credentials through the SDK default chain,
        /// which can read this profile.
        /// </summary>
        private void CreateSharedProfile()
        {
            CredentialProfileOptions options = new CredentialProfileOptions()
            {
                AccessKey = Properties.Settings.Default.AccessKey,
                SecretKey = Properties.Settings.Default.SecretKey
            };
            CredentialProfile profile = new CredentialProfile("default", options);
            profile.Region = _region;
            var netSDKFile = new SharedCredentialsFile();
            // The user's own default profile is kept; this one is registered only where there is none
            if (!netSDKFile.TryGetProfile(profile.Name, out _))
            {
                netSDKFile.RegisterProfile(profile);
            }
        }

        /// <summary>
        /// Revokes every rule whose port pair matches exactly and whose IPv4 ranges contain oldIp,
        /// then adds newIp for the same ports. Revoke failures are recorded but neither stop the
        /// loop nor change Success, which comes only from the add. With oldIp empty, as on a first
        /// run, nothing matches and the call is just an add.
        /// </summary>
        public AwsReply UpdateIngressRule(int fromPort, int toPort, string newIp, string oldIp)
        {
            //Update security group ingress rules
            using AmazonEC2Client ec2Client = new AmazonEC2Client();

            var rdpSecGroup = LocateSecurityGroup(ec2Client);

            var awsReply = new AwsReply();

            // Both ports must match, so a rule for 3389-3389 is not found when 3389 and 3390 are
            // passed.
            var oldRules = rdpSecGroup.IpPermissions.Where(x => x.FromPort == fromPort && x.ToPort == toPort
                    && x.Ipv4Ranges.Any(y => y.CidrIp.Equals(oldIp))).ToList();
            // Each matching rule is revoked with the old address only, so other addresses keep their access
            foreach (var rule in oldRules)
            {
                // These permission objects come from the describe response. Trimming each to the
                // single old CIDR and clearing the other sources makes the revoke remove only that
                // entry. RemoveAll and Clear rely on the non-null lists from
                // InitializeCollections.
                rule.Ipv4Ranges.RemoveAll(x => !x.CidrIp.Equals(oldIp));
                rule.Ipv6Ranges.Clear();
                rule.PrefixListIds.Clear();
                rule.UserIdGroupPairs.Clear();
            }

            // One request per rule, so a failure on one does not block the others.
            foreach (var rule in oldRules)
            {
                try
                {
                    RevokeSecurityGroupIngressRequest revokeSecurityGroupIngressRequest = new RevokeSecurityGroupIngressRequest
                    {
                        GroupId = rdpSecGroup.GroupId,
                        IpPermissions = new List<IpPermission> { rule }
                    };
                    ec2Client.RevokeSecurityGroupIngress(revokeSecurityGroupIngressRequest);
                    awsReply.Message += $"\nSuccessfully removed old ingress rule with ip: {oldIp}\n";
                }
                catch (AmazonEC2Exception ex)
                {
                    awsReply.Message += $"\nFailed to remove old ingress rule with ip: {oldIp}\n";
                    awsReply.exceptions.Add(ex);
                }
            }

            // Non-EC2 exceptions from the add, such as no group matching in LocateSecurityGroup,
            // are caught here and turned into a failed reply.
            try
            {
                var addReply = AddNewIngressRule(fromPort, toPort, newIp);

                awsReply.Success = addReply.Success;
                awsReply.Message += addReply.Message;
                awsReply.newIpAlreadyExists = addReply.newIpAlreadyExists;
            }
            catch (Exception excep)
            {
                awsReply.Success = false;
                awsReply.Message += excep.Message;
                awsReply.exceptions.Add(excep);
            }
            return awsReply;
        }

        /// <summary>
        /// Authorizes one TCP permission for newIp on the given port range. Success is true only
        /// when AWS accepts it. A duplicate gives Success false with newIpAlreadyExists true, and
        /// any other EC2 error leaves both false. Non-EC2 exceptions, including a missing group,
        /// propagate to the caller.
        /// </summary>
        public AwsReply AddNewIngressRule(int fromPort, int toPort, string newIp)
        {
            var rdpReply = new AwsReply();

            using AmazonEC2Client ec2Client = new AmazonEC2Client();

            var rdpSecGroup = LocateSecurityGroup(ec2Client);

            IpRange newIpRange = new IpRange
            {
                CidrIp = newIp
            };

            var ipRanges = new List<IpRange> { newIpRange };

            var rdpIpPermission = new IpPermission
            {
                IpProtocol = PROTOCOL,
                FromPort = fromPort,
                ToPort = toPort,
                Ipv4Ranges = ipRanges
            };

            var updSecGroupIngressRequest = new AuthorizeSecurityGroupIngressRequest
            {
                GroupId = rdpSecGroup.GroupId
            };


            // The request's list is non-null only because of the collection setting made in the
            // constructor.
            updSecGroupIngressRequest.IpPermissions.Add(rdpIpPermission);

            try
            {
                ec2Client.AuthorizeSecurityGroupIngress(updSecGroupIngressRequest);
                rdpReply.Success = true;
                rdpReply.Message += $"\nNew RDP rule for sec group {_groupID} from port {fromPort} to port {toPort} with new ip: {newIpRange.CidrIp}\n";
            }
            catch (AmazonEC2Exception ex)
            {
                // Check to see if the error is specific to an ingress rule already existing
                if ("InvalidPermission.Duplicate".Equals(ex.ErrorCode))
                {
                    rdpReply.Message += $"\nRDP rule for sec group {_groupID} from port {fromPort} to port {toPort} with ip: {newIpRange.CidrIp} already exists\n";
                    rdpReply.newIpAlreadyExists = true;
                }
                else
                {
                    rdpReply.Message += $"\nAdding new rule for sec group {_groupID} from port {fromPort} to port {toPort} with ip: {newIpRange.CidrIp}\n" +
                    $"Threw AmazonEC2Exception: {ex.ErrorCode}\n";
                    // Else, something happened that we couldn't expect.
                }
                // Reached for both the duplicate and the unexpected error, so callers must read
                // newIpAlreadyExists to tell them apart.
                rdpReply.Success = false;
                rdpReply.exceptions.Add(ex);
            }
            return rdpReply;
        }

        /// <summary>
        /// Sends every ingress permission of the given group in one revoke request, so the group
        /// object must carry its current permissions. EC2 errors become a failed reply; null
        /// arguments throw.
        /// </summary>
        public AwsReply RevokeAllRules(AmazonEC2Client ec2Client, SecurityGroup secGroup)
        {
            if (ec2Client == null)
            {
                throw new ArgumentNullException("AmazonEC2Client cannot be null");
            }

            if (secGroup == null)
            {
                throw new ArgumentNullException("Security group cannot be null");
            }


            var reply = new AwsReply();
            // Create the revoke request and set the ID and ingress rules that we want to revoke for our security group.
            try
            {
                RevokeSecurityGroupIngressRequest revokeSecurityGroupIngressRequest = new RevokeSecurityGroupIngressRequest
                {
                    GroupId = secGroup.GroupId,
                    IpPermissions = secGroup.IpPermissions
                };
                ec2Client.RevokeSecurityGroupIngress(revokeSecurityGroupIngressRequest);

                reply.Success = true;

                reply.Message = $"\nAll Rules from security group {secGroup.GroupId} revoked successfuly";
            }
            catch (AmazonEC2Exception ex)
            {
                reply.Success = false;
                reply.exceptions.Add(ex);
                reply.Message += $"\nRevoking all RDP rules from sec group {secGroup.GroupId} threw AmazonEC2Exception: " + ex.Message;
            }
            return reply;
        }

        /// <summary>
        /// Describes all groups without a filter and picks the one whose id equals the stored id.
        /// First throws InvalidOperationException when none matches.
        /// </summary>
        private SecurityGroup LocateSecurityGroup(AmazonEC2Client ec2Client)
        {
            DescribeSecurityGroupsRequest describeSecurityGroupsRequest = new DescribeSecurityGroupsRequest();

            var rdpSecGroup = ec2Client.DescribeSecurityGroups(describeSecurityGroupsRequest)
                .SecurityGroups.First(x => x.GroupId.Equals(_groupID));

            return rdpSecGroup;
        }

        /// <summary>
        /// Downloads the service page and returns its first dotted quad with /32 appended. A page
        /// showing a.b.c.d yields a.b.c.d/32, the form the rules store.
        /// </summary>
        public static string GetExternalIP()
        {
            try
            {
                // Connects to a site, that shows current external ip
                string externalIp = new WebClient().DownloadString(CHECK_IP_SERVICE);
                // When the page holds no dotted quad, indexing the empty match collection throws
                // ArgumentOutOfRangeException, which the WebException catch does not handle.
                externalIp = new Regex(@"\d{1,3}\.\d{1,3}\.\d{1,3}\.\d{1,3}").Matches(externalIp)[0].ToString();
                return externalIp + IP_RANGE;
            }
            catch (WebException exception)
            {
                throw exception;
            }
        }
    }
}
