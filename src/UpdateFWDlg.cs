/*
 * Runs a firmware update on the device through the MivozaSECG_COM library and shows its progress.
 * When the dialog is shown it resets the SECG form, wraps ProgressCB as a native function pointer
 * and starts a high-priority thread that calls BurnBinFile with it. Each callback carries a state
 * and a percent; ProgressCB marshals them to the UI thread, where ShowProgress updates the labels
 * and bar, and state 5 ends the run by showing an OK button that exits the application.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.InteropServices;
using MivoZaSECG_COM;


namespace SingleChannelECG
{
    public partial class UpdateFWDlg : Form
    {
        Thread burn_Thread;
        public delegate void ProgressCBDelegate(int State, int Percent);
        /// <summary>
        /// Static so the delegate stays reachable while native code holds the pointer made from it;
        /// a collected delegate would leave that pointer invalid.
        /// </summary>
        private static ProgressCBDelegate fpProgress;
        private IntPtr ipProgress;

        private int _nState;
        /// <summary>
        /// Starting at -1 makes the first report, even 0 percent, update the bar.
        /// </summary>
        private int _nPercent = -1;

        public UpdateFWDlg()
        {
            InitializeComponent();
        }

        private void UpdateFWDlg_Shown(object sender, EventArgs e)
        {
            SingleChannelECG.Get().Reset(true);
            try
            {
                fpProgress = new ProgressCBDelegate(ProgressCB);
                ipProgress = Marshal.GetFunctionPointerForDelegate(fpProgress);

                burn_Thread = new Thread(new ThreadStart(burn_Procedure));
                burn_Thread.Priority = ThreadPriority.Highest;
                burn_Thread.Start();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Update Firmware Failed");
                Close();
            }
        }

        private void ShowProgress(int State, int Percent)
        {
            if (State != _nState)
            {
                // States 1 to 4 only change the text; state 5 is final, and a negative percent
                // there is shown as an error code instead of going on the bar.
                switch (State)
                {
                    case 1: label_State.Text = "Writing Data ..."; break;
                    case 2: label_State.Text = "Verifying Data ..."; break;
                    case 3: label_State.Text = "Updating Data ..."; break;
                    case 4: label_State.Text = "Waiting Device Reconnecting ..."; break;
                    case 5:     // complete
                        if (Percent < 0)
                        {
                            label_Progress.Text = "Error : " + Percent.ToString();
                        }
                        else
                        {
                            label_Progress.Text = "Succeed! -";
                        }
                        label_State.Text ="Please restart the system to complete firmware update process.";
                        label_Percent.Visible = false;
                        button_OK.Visible = true;
                        return;
                }
                _nState = State;
            }

            if (_nPercent != Percent)
            {
                progressBar1.Value = Percent;
                label_Percent.Text = Percent.ToString() + " %";
                _nPercent = Percent;
            }
        }

        private void ProgressCB(int State, int Percent)
        {
            if (label_State.InvokeRequired)
            {
                // Invoke blocks the burn thread until the UI has applied each update, so reports
                // are shown in the order they arrive.
                this.Invoke(new ProgressCBDelegate(ShowProgress), new Object[] { State, Percent });
            }
            else
            {
                ShowProgress(State, Percent);
            }
        }

        private void burn_Procedure()
        {
            MivoZaSECG_COM.MivozaSECG_COM.BurnBinFile(ipProgress);
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            // The caller ends the program on OK too: under Mono, Exit ends only this dialog's loop.
            DialogResult = DialogResult.OK;
            Application.Exit();
        }
    }
}
