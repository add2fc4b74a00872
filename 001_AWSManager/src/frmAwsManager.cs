/*
 * Drives the AWS IP manager window: it restores saved fields on start. Either button validates the
 * port boxes, fetches the current public address into the IP box, and hands it to an AwsManager
 * built from the group-id box. Update revokes the rule at the stored previous address, adds the
 * new one, then saves the fields, storing the new address as previous only on success. Add
 * authorizes the new address alone and saves nothing. Results and errors are shown in lblMessage
 * rather than thrown.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace AWSManager
{
    public partial class frmAwsManager : Form
    {
        #region Constructor 

        internal frmAwsManager()
        {
            InitializeComponent();
            // Must run after InitializeComponent, since it writes into the text boxes that method
            // creates.
            RestoreUserSettings();
        }

        #endregion

        #region Event Handling

        private void btnUpdateRule_Click(object sender, EventArgs e)
        {
            lblMessage.Text = string.Empty; // Clear the label on button click
            
            // Check if port values are not empty
            if (string.IsNullOrEmpty(txbFromPort.Text) || string.IsNullOrEmpty(txbToPort.Text))
            {
                lblMessage.Text = "Please fill Port fields.";
                return;
            }

            // Check if port values are numbers
            if (!Int32.TryParse(txbFromPort.Text.Trim(), out int fromPort) || !Int32.TryParse(txbToPort.Text.Trim(), out int toPort))
            {
                // Whitespace-only input passes the emptiness check and ends here, because TryParse
                // fails on it.
                lblMessage.Text = "Port is in incorrect format";
                return;
            }

            var newIP = string.Empty;
            // Try to get new IP 
            try
            {
                newIP = AwsManager.GetExternalIP();
                // SaveUserSettings later reads the address back from this box, so it must be
                // filled before saving.
                txbIP.Text = newIP;
            }
            catch (Exception exception)
            {
                lblMessage.Text = $"Unable to get external ip: {exception.Message}";
                return;
            }

            // Check if old IP exists, if it does, replace it
            var isRuleUpdated = false;
            try
            {
                // Empty on a first run, in which case nothing is revoked.
                var oldIp = Properties.Settings.Default.PreviousRuleIP;

                lblMessage.Text = UpdateIP(fromPort, toPort, newIP, oldIp, txbGroupId.Text.Trim(), out isRuleUpdated);
                
            }
            catch (Exception ex)
            {
                lblMessage.Text = ex.Message;
            }

            // Runs even when the update threw, with isRuleUpdated false, so the ports and group id
            // are still saved.
            SaveUserSettings(isRuleUpdated);
        }

        private void btnAddIP_Click(object sender, EventArgs e)
        {
            lblMessage.Text = string.Empty; // Clear the label on button click

            // Check if port values are not empty
            if (string.IsNullOrEmpty(txbFromPort.Text) || string.IsNullOrEmpty(txbToPort.Text))
            {
                lblMessage.Text = "Please fill Port fields.";
                return;
            }

            // Check if port values are numbers
            if (!Int32.TryParse(txbFromPort.Text.Trim(), out int fromPort) || !Int32.TryParse(txbToPort.Text.Trim(), out int toPort))
            {
                lblMessage.Text = "Port is in incorrect format";
                return;
            }

            var newIP = string.Empty;
            // Try to get new IP 
            try
            {
                newIP = AwsManager.GetExternalIP();
                txbIP.Text = newIP;
            }
            catch (Exception exception)
            {
                lblMessage.Text = $"Unable to get external ip: {exception.Message}";
                return;
            }

            try
            {
                lblMessage.Text = AddIP(fromPort, toPort, newIP, txbGroupId.Text.Trim());
            }
            catch (Exception ex)
            {
                lblMessage.Text = ex.Message;
            }
        }
        #endregion

        #region Private Methods 

        /// <summary>
        /// Skips AWS and reports the address as in use when it equals the stored previous one;
        /// otherwise returns the add reply's message. The add path never saves settings, so
        /// PreviousRuleIP is unchanged afterwards.
        /// </summary>
        private string AddIP(int fromPort, int toPort, string newIP, string groupID)
        {
            var response = string.Empty;

            try
            {
                if (newIP != Properties.Settings.Default.PreviousRuleIP)
                {
                    var awsManager = new AwsManager(groupID);
                    response = awsManager.AddNewIngressRule(fromPort, toPort, newIP).Message;
                }
                else
                {
                    response = "IP already in use";
                }
            }
            catch (Exception ex)
            {
                Debugger.Log(1, "Exception", $"\nAddIP(): {ex.Message}\n");
                response = ex.Message;
            }

            return response;
        }

        /// <summary>
        /// Builds a new AwsManager on every call, so an empty group id throws in its constructor
        /// and that message is returned instead.
        /// </summary>
        private string UpdateIP(int fromPort, int toPort, string newIP, string oldIP, string groupID, out bool isRuleUpdated)
        {
            var response = string.Empty;
            isRuleUpdated = false;

            try
            {
                var awsManager = new AwsManager(groupID);
                var reply = awsManager.UpdateIngressRule(fromPort, toPort, newIP, oldIP);
                response = reply.Message;
                // The new IP holds the rule only when AWS accepted it or already had it
                isRuleUpdated = reply.Success || reply.newIpAlreadyExists;
            }
            catch (Exception ex)
            {
                Debugger.Log(1, "Exception", $"\nUpdateIP(): {ex.Message}\n");
                response = ex.Message;
            }

            return response;
        }

        /// <summary>
        /// Fetches the public address itself and calls the update only when it differs from the
        /// stored one. The updated flag is discarded, so settings are not touched.
        /// </summary>
        private string UpdateIP(int fromPort, int toPort, string groupID)
        {
            var response = string.Empty;

            var oldIp = Properties.Settings.Default.PreviousRuleIP;
            var newIP = string.Empty;

            try
            {
                newIP = AwsManager.GetExternalIP();
            }
            catch (Exception ex)
            {
                return ex.Message;
            }

            if (!newIP.Equals(oldIp))
            {
                response = UpdateIP(fromPort, toPort, newIP, oldIp, groupID, out _);
            }
            else
            {
                response = "IP already in use";
            }

            return response;
        }

        #region Save User Settings

        /// <summary>
        /// The port boxes are stored under FromIP and ToIP without trimming, unlike the group id.
        /// </summary>
        private void SaveUserSettings(bool isRuleUpdated)
        {
            Properties.Settings.Default.DefaultGroupID = txbGroupId.Text.Trim();
            Properties.Settings.Default.FromIP = txbFromPort.Text;
            Properties.Settings.Default.ToIP = txbToPort.Text;
            // A failed update keeps the previous rule IP, so that rule is still revoked on the next update
            if (isRuleUpdated)
            {
                Properties.Settings.Default.PreviousRuleIP = txbIP.Text.Trim();
            }
            // Save Settings
            Properties.Settings.Default.Save();

        }

        private void RestoreUserSettings()
        {
            // Restore settings
            txbGroupId.Text = Properties.Settings.Default.DefaultGroupID;
            txbFromPort.Text = Properties.Settings.Default.FromIP;
            txbToPort.Text = Properties.Settings.Default.ToIP;
            // Shows the last stored rule address until a button replaces it with the fetched one.
            txbIP.Text = Properties.Settings.Default.PreviousRuleIP;
        }

        #endregion

        #endregion
    }
}
