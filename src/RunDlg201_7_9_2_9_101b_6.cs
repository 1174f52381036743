/*
 * Runs a timed dialog for a special-waveform ECG test, under one of two parent forms. A one-second
 * timer counts the seconds text box down while the start/resume button is disabled. When it
 * reaches zero, the button is enabled, a half-second timer starts blinking the waveform label, and
 * an eJet parent is told to apply the waveform. After that the count rises each second, and under
 * a ProcedureForm parent the main output is switched off near the parent's test period. The
 * resolution radio buttons forward the chosen resolution to whichever parent is set. The
 * start/resume button stops both timers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ProcedureLib;
using System.Threading;
using System.Runtime.CompilerServices;


namespace SingleChannelECG
{
    /// <summary>
    /// At most one of m_Parent and m_Parent_eJet is set, by whichever constructor runs. Every
    /// handler checks both for null and acts only on the one present.
    /// </summary>
    public class RunDlg201_7_9_2_9_101b_6 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Waveform name kept for the eJet parent's SpecialWaveformSetting call at the end of the
        /// countdown.
        /// </summary>
        private string selected_special_wave_form_passing = "";
        private ProcedureForm m_Parent;  // parent Form object for displaying inforemation
        private ProcedureForm_eJet m_Parent_eJet;  // parent Form object for displaying inforemation
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.RadioButton rnd_display;
        private System.Windows.Forms.GroupBox groupBox_Timer;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txt_current_second;
        private System.Windows.Forms.Timer timer_countdown;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label labelPass;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Button btnCancel;
        public System.Windows.Forms.RadioButton rbtnDisplay4;
        public System.Windows.Forms.RadioButton rbtnDisplay10;
        public System.Windows.Forms.RadioButton rbtnDisplay20;
        private System.ComponentModel.IContainer components;
        private Button btn_start_resume;
        private Label label1;
        /// <summary>
        /// Tick counter for the blink; only its parity is used.
        /// </summary>
        private int m_nBlink = 0;
        private System.Windows.Forms.Timer timer_display_color_change;

        /// <summary>
        /// InitializeComponent runs first because every later step writes to controls. m_Parent is
        /// assigned before the switch because checking a resolution button raises CheckedChanged,
        /// and rbtnDisplay_Change then already sends that resolution to the parent. A DISPLAY value
        /// outside the three cases leaves the buttons as the resources set them.
        /// </summary>
        public RunDlg201_7_9_2_9_101b_6(ProcedureForm p_Parent, string selected_special_waveform,
                              DISPLAY p_eDisplay)
        {
            InitializeComponent();

            m_Parent = p_Parent;
            selected_special_wave_form_passing = selected_special_waveform;
            // An empty name keeps the radio button's resource caption.
            if (selected_special_waveform != "")
            {
                rnd_display.Text = selected_special_waveform;
            }

            display_selected_labelPass(selected_special_waveform);
            switch (p_eDisplay)
            {
                case DISPLAY.RESOLUTION20:
                    rbtnDisplay20.Checked = true;
                    break;

                case DISPLAY.RESOLUTION10:
                    rbtnDisplay10.Checked = true;
                    break;

                case DISPLAY.RESOLUTION4:
                    rbtnDisplay4.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// Same steps as the other constructor, but for an eJet parent. m_Parent stays null, so
        /// ProcedureForm-only paths such as ParentOutputOff and the test-period cut are skipped.
        /// </summary>
        public RunDlg201_7_9_2_9_101b_6(ProcedureForm_eJet p_Parent, string selected_special_waveform,
                              DISPLAY p_eDisplay)
        {
            InitializeComponent();

            m_Parent_eJet = p_Parent;
            selected_special_wave_form_passing = selected_special_waveform;
            if (selected_special_waveform != "")
            {
                rnd_display.Text = selected_special_waveform;
            }

            display_selected_labelPass(selected_special_waveform);
            switch (p_eDisplay)
            {
                case DISPLAY.RESOLUTION20:
                    rbtnDisplay20.Checked = true;
                    break;

                case DISPLAY.RESOLUTION10:
                    rbtnDisplay10.Checked = true;
                    break;

                case DISPLAY.RESOLUTION4:
                    rbtnDisplay4.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// Sets labelPass only for four exact waveform names; any other name leaves the resource
        /// text. Both language branches write the same English text. load_language_text runs last,
        /// so under zh-CN it replaces this text with the Chinese pass criterion, along with the
        /// other captions.
        /// </summary>
        private void display_selected_labelPass(string selected_special_waveform)
        {
            if (selected_special_waveform == "AAMI 3A / IEC A1")
            {
                string lang = LanguageSet.GetLang();

                if (lang == "en")
                {
                    labelPass.Text = "measure lead I: Ventricular bigeminy, the rate is 80 BPM if all QRS complexes are counted and 40 BPM if only the larger R waves or S waves are counted.";
                }
                else
                {
                    labelPass.Text = "measure lead I: Ventricular bigeminy, the rate is 80 BPM if all QRS complexes are counted and 40 BPM if only the larger R waves or S waves are counted.";
                }

            }

            if (selected_special_waveform == "AAMI 3B - IEC A2")
            {
                string lang = LanguageSet.GetLang();

                if (lang == "en")
                {
                    labelPass.Text = "measure lead I: Slow alternating ventricular bigeminy, the rate is 60 BPM if all QRS complexes are counted and 30 BPM if only the large complexes are counted.";
                }
                else
                {
                    labelPass.Text = "measure lead I: Slow alternating ventricular bigeminy, the rate is 60 BPM if all QRS complexes are counted and 30 BPM if only the large complexes are counted.";
                }

            }

            if (selected_special_waveform == "AAMI 3C - IEC A3")
            {
                string lang = LanguageSet.GetLang();

                if (lang == "en")
                {
                    labelPass.Text = "measure lead I: Rapid alternating ventricular bigeminy, the rate is 120 BPM if all QRS complexes are counted.";
                }
                else
                {
                    labelPass.Text = "measure lead I: Rapid alternating ventricular bigeminy, the rate is 120 BPM if all QRS complexes are counted.";
                }

            }

            if (selected_special_waveform == "AAMI 3D - IEC A4")
            {
                string lang = LanguageSet.GetLang();

                if (lang == "en")
                {
                    labelPass.Text = "measure lead I: Bidirectional systoles, the heart rate is 90 BPM if all QRS complexes are counted and 45 BPM if only large complexes are counted.";
                }
                else
                {
                    labelPass.Text = "measure lead I: Bidirectional systoles, the heart rate is 90 BPM if all QRS complexes are counted and 45 BPM if only large complexes are counted.";
                }

            }
            load_language_text();
        }

        /// <summary>
        /// Wired to CheckedChanged of all three resolution buttons, so it can run for a button
        /// losing its check as well as one gaining it. It ignores sender and forwards whichever
        /// button is checked at that moment. ProcedureForm calls go through ParentDisplayResChange,
        /// while the eJet parent is called directly.
        /// </summary>
        private void rbtnDisplay_Change(Object sender, EventArgs e)
        {
            if (m_Parent != null)
            {
                if (rbtnDisplay20.Checked)
                {
                    ParentDisplayResChange(DISPLAY.RESOLUTION20);
                }
                else if (rbtnDisplay10.Checked)
                {
                    ParentDisplayResChange(DISPLAY.RESOLUTION10);
                }
                else if (rbtnDisplay4.Checked)
                {
                    ParentDisplayResChange(DISPLAY.RESOLUTION4);
                }
            }

            if (m_Parent_eJet != null)
            {
                if (rbtnDisplay20.Checked)
                {
                    m_Parent_eJet.DisplayResChange(DISPLAY.RESOLUTION20);
                }
                else if (rbtnDisplay10.Checked)
                {
                    m_Parent_eJet.DisplayResChange(DISPLAY.RESOLUTION10);
                }
                else if (rbtnDisplay4.Checked)
                {
                    m_Parent_eJet.DisplayResChange(DISPLAY.RESOLUTION4);
                }
            }
        }

        /// <summary>
        /// Restores an eJet parent's window to Normal, then sets DialogResult. When the dialog was
        /// shown modally, this closes it and so raises FormClosed.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (m_Parent_eJet != null)
            {
                m_Parent_eJet.WindowState = FormWindowState.Normal;
            }
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Handler for btn_start_resume. Stops the count and the blink, and disabling the button
        /// also blocks further clicks. Switches the main output off only under a ProcedureForm
        /// parent; an eJet parent gets no output call here.
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            timer_countdown.Enabled = false;
            timer_display_color_change.Enabled = false;
            this.btn_start_resume.Enabled = false;
            if (m_Parent != null)
            {
                ParentOutputOff();
            }
        }

        // ProcedureForm can't be loaded under Mono (it holds WPF hosts), so its members are
        // reached only through these methods, which are compiled only when that parent is set.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ParentDisplayResChange(DISPLAY eDisplay)
        {
            m_Parent.DisplayResChange(eDisplay);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ParentOutputOff()
        {
            m_Parent.SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);
        }

        /// <summary>
        /// Read on every count-up tick, so a change to TestPeriod takes effect on the next second.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int ParentTestPeriod()
        {
            return m_Parent.formSECG.TestPeriod;
        }

        /// <summary>
        /// The text box is the only store of the count: each tick parses it, changes it by one and
        /// writes it back. The button's Enabled state selects the direction. With a start value of
        /// 3, ticks show 2, 1, 0; the tick that reaches 0 enables the button, so the next tick
        /// shows 1 and counts up.
        /// </summary>
        private void timer_countdown_Tick(object sender, EventArgs e)
        {
            int secondCount = Convert.ToInt32(this.txt_current_second.Text);

            if (this.btn_start_resume.Enabled == false)
            {
                secondCount--;
                this.txt_current_second.Text = secondCount.ToString();
                if (secondCount <= 0)
                {
                    // Enabling the button here is what moves later ticks to the count-up branch,
                    // so the steps below run once per countdown.
                    this.btn_start_resume.Enabled = true;
                    this.timer_display_color_change.Enabled = true;
                    // The caption language comes from general.get_current_language_code_for_db,
                    // the same source load_language_text uses.
                    if (("zh-CN").Equals(general.get_current_language_code_for_db()))
                    {
                        groupBox_Timer.Text = "计时报警被激活时间";
                    }
                    else
                    {
                        groupBox_Timer.Text = "Count the Alarm Triggered Time";
                    }
                    if (m_Parent_eJet != null)
                    {
                        m_Parent_eJet.SpecialWaveformSetting(this.selected_special_wave_form_passing);
                    }
                }
            }
            else
            {
                secondCount++;
                this.txt_current_second.Text = secondCount.ToString();
                // The output is cut 31 seconds before formSECG.TestPeriod. For example, with TestPeriod = 60 it
                // goes off once the count reaches 30, since 30 + 31 = 61 > 60. It is then switched
                // off again on every later tick. This applies only under a ProcedureForm parent.
                if (m_Parent != null && secondCount + 31 > ParentTestPeriod())
                {
                    ParentOutputOff();
                }
            }
        }

        /// <summary>
        /// m_nBlink rises every 500 ms. Odd values set the back colour to Color.Empty and even
        /// values set pink, so one full cycle takes a second.
        /// </summary>
        private void timer_display_color_change_Tick(object sender, EventArgs e)
        {
            this.m_nBlink++;
            if (this.m_nBlink % 2 == 0)
            {
                this.rnd_display.BackColor = System.Drawing.Color.Pink;
            }
            else
            {
                this.rnd_display.BackColor = System.Drawing.Color.Empty;
            }
        }

        /// <summary>
        /// Only zh-CN changes anything; other languages keep the resource captions. It also
        /// overwrites labelPass, so it must stay after the waveform text in
        /// display_selected_labelPass. Its groupBox_Timer caption is replaced again when the
        /// countdown ends.
        /// </summary>
        private void load_language_text()
        {
            string lang = general.get_current_language_code_for_db();

            if (lang == "zh-CN")
            {
                groupBox1.Text = "参数设定";
                groupBox_Timer.Text = "倒数计时不正常讯号开始";
                groupBox4.Text = "选择的特殊波形";
                label3.Text = "秒";
                groupBox2.Text = "通过准则";
                groupBox5.Text = "显示";
                btnCancel.Text = "结束";
                btn_start_resume.Text = "停止";
                labelPass.Text = "測量室速信号报警被激活之前的时间间隔，" +
                    "這個間隔時間應與製造商公布的一致。";
                return;
            }
        }

        /// <summary>
        /// Runs however the dialog closes, including through btnCancel_Click.
        /// </summary>
        private void RunDlg201_7_9_2_9_101b_6_FormClosed(object sender, FormClosedEventArgs e)
        {
            // This stops the countdown and the blink so that no tick touches the controls after
            // the dialog has closed.
            this.timer_countdown.Enabled = false;
            this.timer_display_color_change.Enabled = false;
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Disposing components also disposes both timers, because InitializeComponent created them
        /// with that container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Most captions and layout come from the form's resources through ApplyResources.
        /// timer_countdown is enabled here, so counting begins once the form's message loop runs,
        /// while the blink timer stays off until the countdown ends.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RunDlg201_7_9_2_9_101b_6));
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox_Timer = new System.Windows.Forms.GroupBox();
            this.btn_start_resume = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_current_second = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.rnd_display = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.labelPass = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.rbtnDisplay4 = new System.Windows.Forms.RadioButton();
            this.rbtnDisplay10 = new System.Windows.Forms.RadioButton();
            this.rbtnDisplay20 = new System.Windows.Forms.RadioButton();
            this.btnCancel = new System.Windows.Forms.Button();
            this.timer_countdown = new System.Windows.Forms.Timer(this.components);
            this.timer_display_color_change = new System.Windows.Forms.Timer(this.components);
            this.groupBox1.SuspendLayout();
            this.groupBox_Timer.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Name = "label1";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.groupBox_Timer);
            this.groupBox1.Controls.Add(this.groupBox4);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // groupBox_Timer
            // 
            this.groupBox_Timer.Controls.Add(this.btn_start_resume);
            this.groupBox_Timer.Controls.Add(this.label3);
            this.groupBox_Timer.Controls.Add(this.txt_current_second);
            resources.ApplyResources(this.groupBox_Timer, "groupBox_Timer");
            this.groupBox_Timer.Name = "groupBox_Timer";
            this.groupBox_Timer.TabStop = false;
            // 
            // btn_start_resume
            // 
            resources.ApplyResources(this.btn_start_resume, "btn_start_resume");
            this.btn_start_resume.Name = "btn_start_resume";
            this.btn_start_resume.UseVisualStyleBackColor = true;
            this.btn_start_resume.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // txt_current_second
            // 
            this.txt_current_second.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            resources.ApplyResources(this.txt_current_second, "txt_current_second");
            this.txt_current_second.ForeColor = System.Drawing.Color.Red;
            this.txt_current_second.Name = "txt_current_second";
            this.txt_current_second.ReadOnly = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.rnd_display);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // rnd_display
            // 
            resources.ApplyResources(this.rnd_display, "rnd_display");
            this.rnd_display.Checked = true;
            this.rnd_display.Name = "rnd_display";
            this.rnd_display.TabStop = true;
            this.rnd_display.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.labelPass);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.ForeColor = System.Drawing.Color.Blue;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // labelPass
            // 
            this.labelPass.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.labelPass, "labelPass");
            this.labelPass.Name = "labelPass";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.rbtnDisplay4);
            this.groupBox5.Controls.Add(this.rbtnDisplay10);
            this.groupBox5.Controls.Add(this.rbtnDisplay20);
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // rbtnDisplay4
            // 
            resources.ApplyResources(this.rbtnDisplay4, "rbtnDisplay4");
            this.rbtnDisplay4.Name = "rbtnDisplay4";
            this.rbtnDisplay4.UseVisualStyleBackColor = true;
            this.rbtnDisplay4.CheckedChanged += new System.EventHandler(this.rbtnDisplay_Change);
            // 
            // rbtnDisplay10
            // 
            resources.ApplyResources(this.rbtnDisplay10, "rbtnDisplay10");
            this.rbtnDisplay10.Name = "rbtnDisplay10";
            this.rbtnDisplay10.UseVisualStyleBackColor = true;
            this.rbtnDisplay10.CheckedChanged += new System.EventHandler(this.rbtnDisplay_Change);
            // 
            // rbtnDisplay20
            // 
            resources.ApplyResources(this.rbtnDisplay20, "rbtnDisplay20");
            this.rbtnDisplay20.Name = "rbtnDisplay20";
            this.rbtnDisplay20.UseVisualStyleBackColor = true;
            this.rbtnDisplay20.CheckedChanged += new System.EventHandler(this.rbtnDisplay_Change);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // timer_countdown
            // 
            this.timer_countdown.Enabled = true;
            this.timer_countdown.Interval = 1000;
            this.timer_countdown.Tick += new System.EventHandler(this.timer_countdown_Tick);
            // 
            // timer_display_color_change
            // 
            this.timer_display_color_change.Interval = 500;
            this.timer_display_color_change.Tick += new System.EventHandler(this.timer_display_color_change_Tick);
            // 
            // RunDlg201_7_9_2_9_101b_6
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label1);
            this.Name = "RunDlg201_7_9_2_9_101b_6";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.RunDlg201_7_9_2_9_101b_6_FormClosed);
            this.groupBox1.ResumeLayout(false);
            this.groupBox_Timer.ResumeLayout(false);
            this.groupBox_Timer.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
