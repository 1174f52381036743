namespace SingleChannelECG
{
    partial class ProcedureForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.elementHost1 = new System.Windows.Forms.Integration.ElementHost();
            this.uc2_25Procedure = new ProcedureLib.uc2_25();
            this.elementHost3 = new System.Windows.Forms.Integration.ElementHost();
            this.uc2_47Procedure = new ProcedureLib.uc2_47();
            this.elementHost2 = new System.Windows.Forms.Integration.ElementHost();
            this.uc2_27Procedure = new ProcedureLib.uc2_27();
            this.tcIEC60601 = new System.Windows.Forms.TabControl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tcIEC60601.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // elementHost1
            // 
            this.elementHost1.Location = new System.Drawing.Point(6, 21);
            this.elementHost1.Name = "elementHost1";
            this.elementHost1.Size = new System.Drawing.Size(929, 477);
            this.elementHost1.TabIndex = 82;
            this.elementHost1.Text = "elementHost1";
            this.elementHost1.Child = this.uc2_25Procedure;
            // 
            // elementHost3
            // 
            this.elementHost3.Location = new System.Drawing.Point(6, 21);
            this.elementHost3.Name = "elementHost3";
            this.elementHost3.Size = new System.Drawing.Size(929, 477);
            this.elementHost3.TabIndex = 88;
            this.elementHost3.Text = "elementHost3";
            this.elementHost3.Child = this.uc2_47Procedure;
            // 
            // elementHost2
            // 
            this.elementHost2.Location = new System.Drawing.Point(6, 21);
            this.elementHost2.Name = "elementHost2";
            this.elementHost2.Size = new System.Drawing.Size(929, 477);
            this.elementHost2.TabIndex = 90;
            this.elementHost2.Text = "elementHost2";
            this.elementHost2.Child = this.uc2_27Procedure;
            // 
            // tcIEC60601
            // 
            this.tcIEC60601.Controls.Add(this.tabPage3);
            this.tcIEC60601.Controls.Add(this.tabPage2);
            this.tcIEC60601.Controls.Add(this.tabPage1);
            this.tcIEC60601.Location = new System.Drawing.Point(12, 46);
            this.tcIEC60601.Name = "tcIEC60601";
            this.tcIEC60601.SelectedIndex = 0;
            this.tcIEC60601.Size = new System.Drawing.Size(990, 525);
            this.tcIEC60601.TabIndex = 91;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.elementHost3);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(942, 500);
            this.tabPage3.TabIndex = 1;
            this.tabPage3.Text = "IEC60601-2-47";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.elementHost2);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(942, 500);
            this.tabPage2.TabIndex = 2;
            this.tabPage2.Text = "IEC60601-2-27";
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.elementHost1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(942, 500);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "IEC60601-2-25";
            // 
            // ProcedureForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1014, 582);
            this.Controls.Add(this.tcIEC60601);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "ProcedureForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "SECG Standard Assist";
            this.Load += new System.EventHandler(this.AddIn_Load);
            this.tcIEC60601.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Integration.ElementHost elementHost1;
        public ProcedureLib.uc2_25 uc2_25Procedure;
        public System.Windows.Forms.Integration.ElementHost elementHost3;
        public ProcedureLib.uc2_47 uc2_47Procedure;
        public System.Windows.Forms.Integration.ElementHost elementHost2;
        public ProcedureLib.uc2_27 uc2_27Procedure;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabControl tcIEC60601;
    }
}
