namespace SingleChannelECG
{
    partial class ProcedureForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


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
