/*
 * Shows a dialog that reports, without letting the user change it, which lead checkboxes and
 * instruction labels apply to a given LEAD_E value. It also lets the user pick a display setting.
 * The constructor ticks the checkboxes for the lead, sets the label texts and visibility, and then
 * ticks the radio button for the given DISPLAY value. Any display change, including the one made
 * in the constructor, is passed on to the parent ProcedureForm through DisplayResChange. The
 * cancel button closes the dialog with DialogResult.Cancel.
 */
using System;
using System.Windows.Forms;
using ProcedureLib;

namespace SingleChannelECG
{
    public partial class RunDlg2_25_4_106_2 : Form
    {
        //=========================================================================================================================
        // Declaration
        //=========================================================================================================================
        private ProcedureForm m_Parent;
        //=========================================================================================================================
        // Constructor and Destructor
        //=========================================================================================================================
        public RunDlg2_25_4_106_2(ProcedureForm p_Parent, LEAD_E p_eLead, DISPLAY p_eDisplay)
        {
            // InitializeComponent has to run first, because both switches below set properties on
            // controls that it creates.
            InitializeComponent();

            //---------------------------------------------
            m_Parent = p_Parent;

            //---------------------------------------------
            switch(p_eLead)
            {
                // Each limb-lead case ticks its own box plus V1, shows labelLead and labelMeasure,
                // and hides the labelExcept and labelMeasureAll pair. For example, Lead_LL ticks
                // LL and V1 and sets labelLead to "I,". AutoCheck is off on these checkboxes, so
                // these assignments are the only way they get ticked.
                case LEAD_E.Lead_LL:
                    cbtnLeadLL.Checked = true;
                    cbtnLeadV1.Checked = true;
                    labelLead.Text = "I,";
                    labelLead.Visible = true;
                    labelMeasure.Visible = true;
                    labelMeasureAll.Visible = false;
                    labelExcept.Visible = false;
                    break;

                case LEAD_E.Lead_RA:
                    cbtnLeadRA.Checked = true;
                    cbtnLeadV1.Checked = true;
                    labelLead.Text = "III,";
                    labelLead.Visible = true;
                    labelMeasure.Visible = true;
                    labelMeasureAll.Visible = false;
                    labelExcept.Visible = false;
                    break;
                
                case LEAD_E.Lead_LA:
                    cbtnLeadLA.Checked = true;
                    cbtnLeadV1.Checked = true;
                    labelLead.Text = "II,";
                    labelLead.Visible = true;
                    labelMeasure.Visible = true;
                    labelMeasureAll.Visible = false;
                    labelExcept.Visible = false;
                    break;
                    
                 // Each chest-lead case ticks only that lead's box and shows labelExcept and
                 // labelMeasureAll instead, with labelExcept naming the lead; for example, Lead_V3
                 // gives "V3,". A lead value that matches no case leaves every box unticked and
                 // the labels as the designer set them.
                 case LEAD_E.Lead_V1:
                    cbtnLeadV1.Checked = true;
                    
                    labelLead.Visible = false;
                    labelMeasure.Visible = false;
                    labelExcept.Text = "V1,";
                    labelExcept.Visible = true;
                    labelMeasureAll.Visible = true;
                    break;

                case LEAD_E.Lead_V2:
                    cbtnLeadV2.Checked = true;

                    labelLead.Visible = false;
                    labelMeasure.Visible = false;
                    labelExcept.Text = "V2,";
                    labelExcept.Visible = true;
                    labelMeasureAll.Visible = true;
                    break;
 
                case LEAD_E.Lead_V3:
                    cbtnLeadV3.Checked = true;

                    labelLead.Visible = false;
                    labelMeasure.Visible = false;
                    labelExcept.Text = "V3,";
                    labelExcept.Visible = true;
                    labelMeasureAll.Visible = true;
                    break;
                                
                case LEAD_E.Lead_V4:
                    cbtnLeadV4.Checked = true;

                    labelLead.Visible = false;
                    labelMeasure.Visible = false;
                    labelExcept.Text = "V4,";
                    labelExcept.Visible = true;
                    labelMeasureAll.Visible = true;
                    break;

                case LEAD_E.Lead_V5:
                    cbtnLeadV5.Checked = true;

                    labelLead.Visible = false;
                    labelMeasure.Visible = false;
                    labelExcept.Text = "V5,";
                    labelExcept.Visible = true;
                    labelMeasureAll.Visible = true;
                    break;

                case LEAD_E.Lead_V6:
                    cbtnLeadV6.Checked = true;

                    labelLead.Visible = false;
                    labelMeasure.Visible = false;
                    labelExcept.Text = "V6,";
                    labelExcept.Visible = true;
                    labelMeasureAll.Visible = true;
                    break;
            }

            //---------------------------------------------
            switch (p_eDisplay)
            {
                // Setting Checked here raises CheckedChanged, so rbtnDisplay_Change already calls
                // m_Parent.DisplayResChange while the dialog is being built. For that reason
                // m_Parent must be assigned before this switch. A DISPLAY value that matches no
                // case leaves no button ticked and makes no call.
                case DISPLAY.Display_20:
                    rbtnDisplay20.Checked = true;
                    break;

                case DISPLAY.Display_10:
                    rbtnDisplay10.Checked = true;
                    break;

                case DISPLAY.Display_4:
                    rbtnDisplay4.Checked = true;
                    break;                                      
                    
            }
        }
        //=========================================================================================================================
        // Event Handlers
        //=========================================================================================================================
        private void btnFinish_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the form when it was opened with ShowDialog and returns
            // Cancel to the caller. This is the only result the form ever sets.
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// All three display radio buttons share this handler. It ignores the sender and reads
        /// which button is checked right now. So when one selection change raises events on both
        /// the old and the new button, every call forwards the current selection.
        /// </summary>
        private void rbtnDisplay_Change(object sender, EventArgs e)
        {
            // Buttons are checked in the order 20, 10, 4. If none is checked, nothing is forwarded
            // to the parent.
            if (rbtnDisplay20.Checked)
                m_Parent.DisplayResChange(DISPLAY.Display_20);
            else if (rbtnDisplay10.Checked)
                m_Parent.DisplayResChange(DISPLAY.Display_10);
            else if (rbtnDisplay4.Checked)
                m_Parent.DisplayResChange(DISPLAY.Display_4);                
        }        
    }
}
