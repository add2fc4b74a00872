namespace AWSManager
{
    partial class frmAwsManager
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox txbFromPort;
        private System.Windows.Forms.TextBox txbToPort;
        private System.Windows.Forms.Label lblFromPort;
        private System.Windows.Forms.Label lblToPort;
        private System.Windows.Forms.Button btnUpdateIP;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.TextBox txbGroupId;
        private System.Windows.Forms.Label lblGroupID;
        private System.Windows.Forms.Button btnAddIP;
        private System.Windows.Forms.Label lblIP;
        private System.Windows.Forms.TextBox txbIP;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txbFromPort = new System.Windows.Forms.TextBox();
            this.txbToPort = new System.Windows.Forms.TextBox();
            this.lblFromPort = new System.Windows.Forms.Label();
            this.lblToPort = new System.Windows.Forms.Label();
            this.btnUpdateIP = new System.Windows.Forms.Button();
            this.lblMessage = new System.Windows.Forms.Label();
            this.txbGroupId = new System.Windows.Forms.TextBox();
            this.lblGroupID = new System.Windows.Forms.Label();
            this.btnAddIP = new System.Windows.Forms.Button();
            this.lblIP = new System.Windows.Forms.Label();
            this.txbIP = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // txbFromPort
            // 
            this.txbFromPort.Location = new System.Drawing.Point(84, 56);
            this.txbFromPort.Name = "txbFromPort";
            this.txbFromPort.Size = new System.Drawing.Size(150, 20);
            this.txbFromPort.TabIndex = 0;
            this.txbFromPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txbToPort
            // 
            this.txbToPort.Location = new System.Drawing.Point(84, 94);
            this.txbToPort.Name = "txbToPort";
            this.txbToPort.Size = new System.Drawing.Size(150, 20);
            this.txbToPort.TabIndex = 1;
            this.txbToPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblFromPort
            // 
            this.lblFromPort.AutoSize = true;
            this.lblFromPort.Location = new System.Drawing.Point(23, 62);
            this.lblFromPort.Name = "lblFromPort";
            this.lblFromPort.Size = new System.Drawing.Size(52, 13);
            this.lblFromPort.TabIndex = 2;
            this.lblFromPort.Text = "From Port";
            // 
            // lblToPort
            // 
            this.lblToPort.AutoSize = true;
            this.lblToPort.Location = new System.Drawing.Point(23, 97);
            this.lblToPort.Name = "lblToPort";
            this.lblToPort.Size = new System.Drawing.Size(45, 13);
            this.lblToPort.TabIndex = 3;
            this.lblToPort.Text = "To Port:";
            // 
            // btnUpdateIP
            // 
            this.btnUpdateIP.Location = new System.Drawing.Point(12, 165);
            this.btnUpdateIP.Name = "btnUpdateIP";
            this.btnUpdateIP.Size = new System.Drawing.Size(75, 23);
            this.btnUpdateIP.TabIndex = 4;
            this.btnUpdateIP.Text = "Update Rule";
            this.btnUpdateIP.UseVisualStyleBackColor = true;
            this.btnUpdateIP.Click += new System.EventHandler(this.btnUpdateRule_Click);
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.Location = new System.Drawing.Point(15, 238);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(50, 13);
            this.lblMessage.TabIndex = 5;
            this.lblMessage.Text = "Message";
            // 
            // txbGroupId
            // 
            this.txbGroupId.Location = new System.Drawing.Point(84, 21);
            this.txbGroupId.Name = "txbGroupId";
            this.txbGroupId.Size = new System.Drawing.Size(150, 20);
            this.txbGroupId.TabIndex = 6;
            this.txbGroupId.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblGroupID
            // 
            this.lblGroupID.AutoSize = true;
            this.lblGroupID.Location = new System.Drawing.Point(23, 24);
            this.lblGroupID.Name = "lblGroupID";
            this.lblGroupID.Size = new System.Drawing.Size(50, 13);
            this.lblGroupID.TabIndex = 7;
            this.lblGroupID.Text = "Group ID";
            // 
            // btnAddIP
            // 
            this.btnAddIP.Location = new System.Drawing.Point(12, 201);
            this.btnAddIP.Name = "btnAddIP";
            this.btnAddIP.Size = new System.Drawing.Size(75, 23);
            this.btnAddIP.TabIndex = 10;
            this.btnAddIP.Text = "Add Rule";
            this.btnAddIP.UseVisualStyleBackColor = true;
            this.btnAddIP.Click += new System.EventHandler(this.btnAddIP_Click);
            // 
            // lblIP
            // 
            this.lblIP.AutoSize = true;
            this.lblIP.Location = new System.Drawing.Point(23, 134);
            this.lblIP.Name = "lblIP";
            this.lblIP.Size = new System.Drawing.Size(42, 13);
            this.lblIP.TabIndex = 11;
            this.lblIP.Text = "New IP";
            // 
            // txbIP
            // 
            this.txbIP.Location = new System.Drawing.Point(84, 126);
            this.txbIP.Name = "txbIP";
            this.txbIP.Size = new System.Drawing.Size(150, 20);
            this.txbIP.TabIndex = 12;
            this.txbIP.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // frmAwsManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(386, 336);
            this.Controls.Add(this.txbIP);
            this.Controls.Add(this.lblIP);
            this.Controls.Add(this.btnAddIP);
            this.Controls.Add(this.lblGroupID);
            this.Controls.Add(this.txbGroupId);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnUpdateIP);
            this.Controls.Add(this.lblToPort);
            this.Controls.Add(this.lblFromPort);
            this.Controls.Add(this.txbToPort);
            this.Controls.Add(this.txbFromPort);
            this.Name = "frmAwsManager";
            this.Text = "AWS IP Manager";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion


    }
}
