namespace Sydevex.UrlTemplateTiles
{
    partial class frmMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.pnlMap = new System.Windows.Forms.Panel();
            this.btnUrlManagement = new System.Windows.Forms.Button();
            this.urlManager = new Sydevex.UrlTemplateTiles.UrlManagerControl(false, "");
            this.SuspendLayout();
            // 
            // pnlMap
            // 
            this.pnlMap.Location = new System.Drawing.Point(12, 12);
            this.pnlMap.Name = "pnlMap";
            this.pnlMap.Size = new System.Drawing.Size(518, 463);
            this.pnlMap.TabIndex = 0;
            // 
            // btnUrlManagement
            // 
            this.btnUrlManagement.Location = new System.Drawing.Point(536, 12);
            this.btnUrlManagement.Name = "btnUrlManagement";
            this.btnUrlManagement.Size = new System.Drawing.Size(75, 23);
            this.btnUrlManagement.TabIndex = 1;
            this.btnUrlManagement.Text = "button1";
            this.btnUrlManagement.UseVisualStyleBackColor = true;
            this.btnUrlManagement.Click += new System.EventHandler(this.btnUrlManagement_Click);
            // 
            // urlManager
            // 
            this.urlManager.Location = new System.Drawing.Point(536, 41);
            this.urlManager.MinimumSize = new System.Drawing.Size(723, 218);
            this.urlManager.Name = "urlManager";
            this.urlManager.Size = new System.Drawing.Size(723, 218);
            this.urlManager.TabIndex = 2;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1388, 691);
            this.Controls.Add(this.urlManager);
            this.Controls.Add(this.btnUrlManagement);
            this.Controls.Add(this.pnlMap);
            this.Name = "frmMain";
            this.Text = "Form1";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlMap;
        private System.Windows.Forms.Button btnUrlManagement;
        private Sydevex.UrlTemplateTiles.UrlManagerControl urlManager;
    }
}
