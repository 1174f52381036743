using System;
using System.Windows.Forms;
using ProcedureLib;

namespace SingleChannelECG
{
    /// <summary>
    /// YY1079 window of the eJet online tests: starts the YY1079 auto cycle (built-in, or online
    /// for a testing master) and the 201.7.9.2.9.101 b) 6 run, and sets the main window for them
    /// as ProcedureForm does. It minimizes itself while one runs; the run restores it.
    /// </summary>
    public partial class ProcedureForm_eJet : Form
    {
        public SingleChannelECG formSECG;

        public ProcedureForm_eJet(SingleChannelECG form)
        {
            InitializeComponent();
            formSECG = form;
            cboWaveform.SelectedIndex = 0;

            RunDlgText.Translate(this);
            groupAutoCycle.Text = RunDlgText.Pick("YY1079 Auto Cycle", "YY1079 自动循环", "YY1079 自動循環");
            labelMasterAid.Text = RunDlgText.Pick("Master ID (0: built-in)", "主档编号 (0: 内建)", "主檔編號 (0: 內建)");
            btnAutoCycle.Text = RunDlgText.Pick("Start", "开始", "開始");
            btnRun101b6.Text = RunDlgText.Pick("Run", "执行", "執行");
        }

        /// <summary>Sets the main window's display scale; values not listed leave it unchanged.</summary>
        public void DisplayResChange(DISPLAY enumDisplaySetting)
        {
            switch (enumDisplaySetting)
            {
                case DISPLAY.uV_PER_20MM:
                    formSECG.Graph4.Checked = true;
                    formSECG.UpdateGraphScale(formSECG, null);
                    break;
                case DISPLAY.mm_PER_25V:
                    formSECG.Graph10.Checked = true;
                    formSECG.UpdateGraphScale(formSECG, null);
                    break;
                case DISPLAY.mm_PER_5MV:
                    formSECG.Graph20.Checked = true;
                    formSECG.UpdateGraphScale(formSECG, null);
                    break;
            }
        }

        /// <summary>
        /// Plays a special waveform by name on the main window's output 8. The list holds
        /// ProcedureForm's table in its order: entries 1 to 10 are IEC227W 0 to 9, entries after
        /// the 2-51 heading at 11 are IEC251W from 0; a name not in it sets no waveform number.
        /// </summary>
        public void SpecialWaveformSetting(string strSpecialWaveform)
        {
            int nIndex = Array.LastIndexOf(Utils.LoadRescFileLines("SingleChannelECG.SpecialWaveFormsList.txt"), strSpecialWaveform);
            if ((nIndex > 0) && (nIndex < 11))
            {
                formSECG.SpecialWaveFormNo = nIndex - 1;
                formSECG.SpecialWaveForm = "IEC227W";
            }
            if (nIndex > 11)
            {
                formSECG.SpecialWaveFormNo = nIndex - 12;
                formSECG.SpecialWaveForm = "IEC251W";
            }
            formSECG.SelectedSpecialWaveform.Text = strSpecialWaveform;
            formSECG.MainOutput[8].Checked = true;
            formSECG.Change();
        }

        private void btnAutoCycle_Click(object sender, EventArgs e)
        {
            // Master ID 0 runs the built-in YY1079 selection; any other reads the stored one.
            AutocyclePacing form = numMasterAid.Value == 0 ? new AutocyclePacing("YY1079_2008_4_1_4", this)
                : new AutocyclePacing((int)numMasterAid.Value, this);
            form.SECG = formSECG;
            WindowState = FormWindowState.Minimized;
            form.Show();
        }

        private void btnRun101b6_Click(object sender, EventArgs e)
        {
            DISPLAY eDisplay = formSECG.Graph4.Checked ? DISPLAY.RESOLUTION4 : formSECG.Graph20.Checked ? DISPLAY.RESOLUTION20 : DISPLAY.RESOLUTION10;
            using (RunDlg201_7_9_2_9_101b_6 dlg = new RunDlg201_7_9_2_9_101b_6(this, cboWaveform.Text, eDisplay))
            {
                WindowState = FormWindowState.Minimized;
                dlg.ShowDialog();
            }
            WindowState = FormWindowState.Normal;
        }
    }
}
