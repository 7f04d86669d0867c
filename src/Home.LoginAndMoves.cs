/*
 * Handles login, panel switching and two-axis motion for a form that drives an azimuth and an
 * elevation stage through the ximc API. Login compares the typed user and password against the
 * Admin, Service and Init pairs and shows the matching set of controls, filling labels from the
 * controllers and from the shared _800R.Limits; any other pair drops the form back to the operator
 * view. The settings screen reads move and edge settings and stores edge-derived angle offsets in
 * _800R.Limits, and move-to later uses those offsets to set its allowed range. Failures are
 * written to the azimuth or elevation error label, chosen by the words in their message, and
 * appended to the log at _800R.Limits.file_path. Angles typed in degrees are scaled by 2000 to
 * controller positions.
 */
namespace _800R_Application
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Threading;
    using System.Windows.Forms;

    public partial class Home : Form
    {
        /// <summary>
        /// Runs the login. It reads the elevation controller's name for the serial label, then
        /// tests the credentials in four passes in this order: Admin, no known pair, Service, Init.
        /// The no-known-pair pass rewrites the username to "Operator", so the later passes cannot
        /// match on that click. Failures inside the Admin and Service blocks are caught there and
        /// only reach labels and the log. Failures outside those blocks reach the outer catch,
        /// which also raises the error indicators.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                ximc.controller_name_t controller_name = new ximc.controller_name_t();
                // The name is read from the elevation device id only. A non-ok result throws
                // before any credential is checked, so an unreachable controller sends every
                // login, valid or not, to the outer catch.
                res = ximc.API.get_controller_name(_800R.Limits.elevation_device_id, ref controller_name);

                if (res != ximc.Result.ok)
                {
                    // This message contains neither "azimuth" nor "elevation" (the test is
                    // case-sensitive), so the outer catch writes it to both error labels.
                    throw new System.Exception("unable to update Axis name");
                }
                // Prepending inside the loop below builds the label from the last six entries of
                // ControllerName, kept in their own order. With i = 0 it adds entry Length-1, and
                // with i = 5 it puts entry Length-6 at the front. Fewer than six entries gives a
                // negative index, which throws into the outer catch.
                AxisSerialnumber.Text = null;
                for (int i = 0; i < 6; i++)
                {
                    AxisSerialnumber.Text = controller_name.ControllerName[(controller_name.ControllerName.Length - i) - 1].ToString() + AxisSerialnumber.Text;
                }
                // Admin view. It keeps whichever of the control or setting panel is showing and
                // offers the button to switch to the other one. It also shows the version and
                // serial labels and the home buttons, fills the limit labels, and reads both home
                // deltas. The delta, standoff and degree labels stay hidden, although their text
                // is still set.
                if (btnUsername.Text == "Admin" && btnPassword.Text == "<ADMIN_PASSWORD>")
                {
                    try
                    {
                        // Both panel tests run in turn. If both panels were visible, the second
                        // test wins and the setting button ends up shown.
                        if (panel_SettingPanel.Visible == true)
                        {
                            btngotocontrol.Visible = true;
                            btngotocontrol.Enabled = true;
                            btngotoSetting.Visible = false;
                            btngotoSetting.Enabled = false;
                        }
                        if (panel_ControlPanel.Visible == true)
                        {
                            btngotoSetting.Visible = true;
                            btngotoSetting.Enabled = true;
                            btngotocontrol.Visible = false;
                            btngotocontrol.Enabled = false;
                        }
                        softwareVersion1.Visible = true;
                        softwareVersion2.Visible = true;
                        serialnumber.Visible = true;
                        AxisSerialnumber.Visible = true;
                        softwareVersion2.Text = _800R.Limits.Version_No;
                        btnAziHome.Enabled = true;
                        btnAziHome.Visible = true;
                        btnEleHome.Enabled = true;
                        btnEleHome.Visible = true;
                        panel_HomePanel.Visible = false;
                        panel_HomePanel.Enabled = false;
                        AziDelta.Visible = false;
                        EleDelta.Visible = false;
                        standoff.Visible = false;
                        standoff2.Visible = false;
                        azidegree.Visible = false;
                        eledegree.Visible = false;
                        this.AutoSize = true;
                        // The limit labels are filled before the home settings are read, so for
                        // Admin they stay filled even when a later read throws.
                        aziLimitVelo.Text = _800R.Limits.azi_Maxi_Velo.ToString();
                        aziLimitAcce.Text = _800R.Limits.azi_Maxi_Acce.ToString();
                        aziLimitDece.Text = _800R.Limits.azi_Maxi_Dece.ToString();
                        aziLimitStep.Text = _800R.Limits.azi_Maxi_Step.ToString();

                        eleLimitvelo.Text = _800R.Limits.ele_Maxi_Velo.ToString();
                        eleLimitAcce.Text = _800R.Limits.ele_Maxi_Acce.ToString();
                        eleLimitDece.Text = _800R.Limits.ele_Maxi_Dece.ToString();
                        eleLimitStep.Text = _800R.Limits.ele_Maxi_Step.ToString();

                        // Azimuth is read before elevation. A failed azimuth read throws before
                        // the elevation delta label is touched, so that label keeps its previous
                        // text.
                        ximc.home_settings_t aziHomeSettings = new ximc.home_settings_t();
                        res = ximc.API.get_home_settings(_800R.Limits.azimuth_device_id, ref aziHomeSettings);
                        if (res != ximc.Result.ok)
                        {
                            throw new System.Exception("Unable to retreive azimuth setting");
                        }
                        // HomeDelta is turned into degrees by dividing by 2000. A negative value
                        // goes through its text: the "-" is trimmed, the rest is parsed and
                        // divided, and the "-" is put back. For example, -3000 becomes "3000",
                        // then 1.5, and is shown as "-1.5". A positive 4000 takes the else branch
                        // and shows 2.
                        if (aziHomeSettings.HomeDelta.ToString().Contains("-"))
                        {
                            AziDelta.Text = "-" + ((float.Parse(aziHomeSettings.HomeDelta.ToString().Trim(new char[] { '-' }))) / 2000).ToString();
                        }
                        else
                        {
                            AziDelta.Text = ((aziHomeSettings.HomeDelta) / 2000.00f).ToString();
                        }

                        ximc.home_settings_t eleHomeSettings = new ximc.home_settings_t();
                        res = ximc.API.get_home_settings(_800R.Limits.elevation_device_id, ref eleHomeSettings);
                        if (res != ximc.Result.ok)
                        {
                            throw new System.Exception("Unable to retreive elevation setting");
                        }
                        if (eleHomeSettings.HomeDelta.ToString().Contains("-"))
                        {
                            EleDelta.Text = "-" + ((float.Parse(eleHomeSettings.HomeDelta.ToString().Trim(new char[] { '-' }))) / 2000).ToString();
                        }
                        else
                        {
                            EleDelta.Text = ((eleHomeSettings.HomeDelta) / 2000.00f).ToString();
                        }
                    }
                    catch (System.Exception ex1)
                    {
                        // Routing uses a case-sensitive substring test on the message. Text
                        // containing "azimuth" goes to the azimuth label only. Text containing
                        // "elevation" but not "azimuth" goes to the elevation label only. Anything
                        // else, such as a runtime exception's own message, goes to both labels.
                        if (ex1.Message.Contains("azimuth") == true)
                        {
                            errorCode_Azi.Text = ex1.Message;
                            errorCode_Azi.AutoSize = true;
                        }
                        else
                        {
                            if (ex1.Message.Contains("elevation") == true)
                            {
                                errorCode_Elev.Text = ex1.Message;
                                errorCode_Elev.AutoSize = true;
                            }
                            else
                            {
                                errorCode_Azi.Text = ex1.Message;
                                errorCode_Elev.Text = ex1.Message;
                                errorCode_Elev.AutoSize = true;
                            }
                        }
                        // The log file is opened in append mode for each entry and closed by the
                        // using block. Each entry holds the local date and time, the message, the
                        // stack trace and a separator line.
                        using (StreamWriter writer = new StreamWriter(_800R.Limits.file_path, true))
                        {
                            writer.WriteLine("DATE AND TIME\t\t: " + System.DateTime.Now.ToString() + "\nERROR DESCRIPTION\t: " + ex1.Message.ToString() + "\nTRACE(SERVICE PRESONNEL):" + ex1.StackTrace.ToString() + "\n______________");
                        }
                    }
                }
                // This check runs for every login, including a successful Admin one. Together, the
                // three nested tests mean that none of the Service, Admin or Init pairs matched.
                if (!(btnUsername.Text == "Service" && btnPassword.Text == "<SERVICE_PASSWORD>"))
                {
                    if (!(btnUsername.Text == "Admin") || !(btnPassword.Text == "<ADMIN_PASSWORD>"))
                    {
                        if (!((btnUsername.Text == "Init") && (btnPassword.Text == "<INIT_PASSWORD>")))
                        {
                            // On a failed login the form returns to the operator view, resets the
                            // username to "Operator" and clears the password. Because the username
                            // changes here, the Service and Init tests below are false for this
                            // click.
                            MessageBox.Show("Please Enter Correct Username and Password", "Warning!");
                            panel_ControlPanel.Enabled = true;
                            panel_ControlPanel.Visible = true;
                            panel_SettingPanel.Enabled = false;
                            panel_SettingPanel.Visible = false;
                            btnAziHome.Enabled = false;
                            btnAziHome.Visible = false;
                            btnEleHome.Enabled = false;
                            btnEleHome.Visible = false;
                            panel_HomePanel.Visible = false;
                            panel_HomePanel.Enabled = false;
                            AziDelta.Visible = false;
                            EleDelta.Visible = false;
                            standoff.Visible = false;
                            standoff2.Visible = false;
                            btngotocontrol.Visible = false;
                            btngotocontrol.Enabled = false;
                            btngotoSetting.Enabled = false;
                            btngotoSetting.Visible = false;
                            btnUsername.Text = "Operator";
                            btnPassword.Text = "";
                            softwareVersion1.Visible = false;
                            softwareVersion2.Visible = false;
                            softwareVersion2.Text = _800R.Limits.Version_No;
                            serialnumber.Visible = false;
                            AxisSerialnumber.Visible = false;
                        }
                    }
                }
                // Service view. It works like the Admin view but also shows the delta, standoff
                // and degree labels, so the home deltas read below are visible to the user.
                if (btnUsername.Text == "Service" && btnPassword.Text == "<SERVICE_PASSWORD>")
                {
                    try
                    {
                        // The same panel rule as the Admin view decides which switch button is
                        // offered.
                        if (panel_SettingPanel.Visible == true)
                        {
                            btngotocontrol.Visible = true;
                            btngotocontrol.Enabled = true;
                            btngotoSetting.Visible = false;
                            btngotoSetting.Enabled = false;
                        }
                        if (panel_ControlPanel.Visible == true)
                        {
                            btngotoSetting.Visible = true;
                            btngotoSetting.Enabled = true;
                            btngotocontrol.Visible = false;
                            btngotocontrol.Enabled = false;
                        }
                        btnAziHome.Enabled = true;
                        btnAziHome.Visible = true;
                        btnEleHome.Enabled = true;
                        btnEleHome.Visible = true;
                        AziDelta.Visible = true;
                        EleDelta.Visible = true;
                        standoff.Visible = true;
                        standoff2.Visible = true;
                        panel_HomePanel.Visible = false;
                        panel_HomePanel.Enabled = false;
                        azidegree.Visible = true;
                        eledegree.Visible = true;
                        softwareVersion1.Visible = true;
                        softwareVersion2.Visible = true;
                        softwareVersion2.Text = _800R.Limits.Version_No;
                        serialnumber.Visible = true;
                        AxisSerialnumber.Visible = true;

                        // The azimuth delta uses the same negative-text handling and the same
                        // divide-by-2000 scaling as the Admin block.
                        ximc.home_settings_t aziHomeSettings = new ximc.home_settings_t();
                        res = ximc.API.get_home_settings(_800R.Limits.azimuth_device_id, ref aziHomeSettings);
                        if (res != ximc.Result.ok)
                        {
                            throw new System.Exception("Unable to retreive azimuth setting");
                        }
                        if (aziHomeSettings.HomeDelta.ToString().Contains("-"))
                        {
                            AziDelta.Text = "-" + ((float.Parse(aziHomeSettings.HomeDelta.ToString().Trim(new char[] { '-' }))) / 2000).ToString();
                        }
                        else
                        {
                            AziDelta.Text = ((aziHomeSettings.HomeDelta) / 2000.00f).ToString();
                        }
                        ximc.home_settings_t eleHomeSettings = new ximc.home_settings_t();
                        res = ximc.API.get_home_settings(_800R.Limits.elevation_device_id, ref eleHomeSettings);
                        if (res != ximc.Result.ok)
                        {
                            throw new System.Exception("Unable to retreive elevation setting");
                        }
                        if (eleHomeSettings.HomeDelta.ToString().Contains("-"))
                        {
                            EleDelta.Text = "-" + ((float.Parse(eleHomeSettings.HomeDelta.ToString().Trim(new char[] { '-' }))) / 2000).ToString();
                        }
                        else
                        {
                            EleDelta.Text = ((eleHomeSettings.HomeDelta) / 2000.00f).ToString();
                        }
                        // AutoSize is only set after both home reads succeed; a throw above skips
                        // it.
                        this.AutoSize = true;
                    }
                    catch (System.Exception ex2)
                    {
                        if (ex2.Message.Contains("azimuth") == true)
                        {
                            errorCode_Azi.Text = ex2.Message;
                            errorCode_Azi.AutoSize = true;
                        }
                        else
                        {
                            if (ex2.Message.Contains("elevation") == true)
                            {
                                errorCode_Elev.Text = ex2.Message;
                                errorCode_Elev.AutoSize = true;
                            }
                            else
                            {
                                errorCode_Azi.Text = ex2.Message;
                                errorCode_Elev.Text = ex2.Message;
                                errorCode_Elev.AutoSize = true;
                            }
                        }
                        using (StreamWriter writer = new StreamWriter(_800R.Limits.file_path, true))
                        {
                            writer.WriteLine("DATE AND TIME\t\t: " + System.DateTime.Now.ToString() + "\nERROR DESCRIPTION\t: " + ex2.Message.ToString() + "\nTRACE(SERVICE PRESONNEL):" + ex2.StackTrace.ToString() + "\n______________");
                        }
                    }
                    // These limit labels sit after the catch, so for Service they are filled
                    // whether or not the home-settings reads succeeded.
                    aziLimitVelo.Text = _800R.Limits.azi_Maxi_Velo.ToString();
                    aziLimitAcce.Text = _800R.Limits.azi_Maxi_Acce.ToString();
                    aziLimitDece.Text = _800R.Limits.azi_Maxi_Dece.ToString();
                    aziLimitStep.Text = _800R.Limits.azi_Maxi_Step.ToString();

                    eleLimitvelo.Text = _800R.Limits.ele_Maxi_Velo.ToString();
                    eleLimitAcce.Text = _800R.Limits.ele_Maxi_Acce.ToString();
                    eleLimitDece.Text = _800R.Limits.ele_Maxi_Dece.ToString();
                    eleLimitStep.Text = _800R.Limits.ele_Maxi_Step.ToString();
                }
                // Init view. It hides both the control and setting panels and their switch
                // buttons, and shows only the home panel and the version and serial labels. It
                // also disables the login button; only btnlogout_Click enables it again.
                if (btnUsername.Text == "Init" && btnPassword.Text == "<INIT_PASSWORD>")
                {
                    btngotoSetting.Visible = false;
                    btngotoSetting.Enabled = false;
                    btngotocontrol.Visible = false;
                    btngotocontrol.Enabled = false;
                    panel_ControlPanel.Enabled = false;
                    panel_ControlPanel.Visible = false;
                    panel_SettingPanel.Enabled = false;
                    panel_SettingPanel.Visible = false;
                    panel_HomePanel.Visible = true;
                    panel_HomePanel.Enabled = true;
                    softwareVersion1.Visible = true;
                    softwareVersion2.Visible = true;
                    softwareVersion2.Text = _800R.Limits.Version_No;
                    serialnumber.Visible = true;
                    AxisSerialnumber.Visible = true;
                    this.AutoSize = true;
                    btnLogin.Enabled = false;
                }
            }
            catch (System.Exception ex3)
            {
                // Every catch in this form joins btnlogout_Click to the logout button, once.
                btnlogout.Click -= new EventHandler(btnlogout_Click);
                btnlogout.Click += new EventHandler(btnlogout_Click);
                // The error image, the indicator and both axis markers stay visible until
                // btnReset_Click hides them after a successful azimuth stop.
                errorImage.Visible = true;
                ErrorIdenticator.Visible = true;
                azi_error.Visible = true;
                Ele_error.Visible = true;
                if (ex3.Message.Contains("azimuth") == true)
                {
                    errorCode_Azi.Text = ex3.Message;
                    errorCode_Azi.AutoSize = true;
                }
                else if (ex3.Message.Contains("elevation") == true)
                {
                    errorCode_Elev.Text = ex3.Message;
                    errorCode_Elev.AutoSize = true;
                }
                else
                {
                    errorCode_Azi.Text = ex3.Message;
                    errorCode_Elev.Text = ex3.Message;
                    errorCode_Elev.AutoSize = true;
                }
                using (StreamWriter writer = new StreamWriter(_800R.Limits.file_path, true))
                {
                    writer.WriteLine("DATE AND TIME\t\t: " + System.DateTime.Now.ToString() + "\nERROR DESCRIPTION\t: " + ex3.Message.ToString() + "\nTRACE(SERVICE PRESONNEL):" + ex3.StackTrace.ToString() + "\n______________");
                }
            }
        }
        /// <summary>
        /// Returns the form to the same operator view that a failed login sets, and re-enables
        /// btnLogin, which the Init login disables. The error labels and indicators are left as
        /// they are.
        /// </summary>
        private void btnlogout_Click(object sender, EventArgs e)
        {
            try
            {
                panel_ControlPanel.Enabled = true;
                panel_ControlPanel.Visible = true;
                panel_SettingPanel.Enabled = false;
                panel_SettingPanel.Visible = false;
                btnAziHome.Enabled = false;
                btnAziHome.Visible = false;
                btnEleHome.Enabled = false;
                btnEleHome.Visible = false;
                AziDelta.Visible = false;
                EleDelta.Visible = false;
                standoff.Visible = false;
                standoff2.Visible = false;
                btngotocontrol.Visible = false;
                btngotocontrol.Enabled = false;
                btngotoSetting.Enabled = false;
                btngotoSetting.Visible = false;
                btnUsername.Text = "Operator";
                btnPassword.Text = "";
                panel_HomePanel.Visible = false;
                panel_HomePanel.Enabled = false;
                softwareVersion1.Visible = false;
                softwareVersion2.Visible = false;
                AxisSerialnumber.Visible = false;
                serialnumber.Visible = false;
                this.AutoSize = true;
                btnLogin.Enabled = true;
            }
            catch (System.Exception ex)
            {
                btnlogout.Click -= new EventHandler(btnlogout_Click);
                btnlogout.Click += new EventHandler(btnlogout_Click);
                // This catch writes no message to the error labels. Only the indicators and the
                // log entry record the failure.
                errorImage.Visible = true;
                ErrorIdenticator.Visible = true;
                azi_error.Visible = true;
                Ele_error.Visible = true;
                using (StreamWriter writer = new StreamWriter(_800R.Limits.file_path, true))
                {
                    writer.WriteLine("DATE AND TIME\t\t: " + System.DateTime.Now.ToString() + "\nERROR DESCRIPTION\t: " + ex.Message.ToString() + "\nTRACE(SERVICE PRESONNEL):" + ex.StackTrace.ToString() + "\n______________");
                }
            }
        }
        /// <summary>
        /// Shows the control panel, hides the setting panel and swaps which switch button is
        /// offered. It sends nothing to either controller.
        /// </summary>
        private void btngotocontrol_Click(object sender, EventArgs e)
        {
            try
            {
                panel_ControlPanel.Enabled = true;
                panel_ControlPanel.Visible = true;
                panel_SettingPanel.Enabled = false;
                panel_SettingPanel.Visible = false;
                btngotocontrol.Visible = false;
                btngotocontrol.Enabled = false;
                btngotoSetting.Visible = true;
                btngotoSetting.Enabled = true;
                this.AutoSize = true;
            }
            catch (System.Exception ex)
            {
                // As in logout, a failure here reaches only the indicators and the log, not the
                // error labels.
                btnlogout.Click -= new EventHandler(btnlogout_Click);
                btnlogout.Click += new EventHandler(btnlogout_Click);
                errorImage.Visible = true;
                ErrorIdenticator.Visible = true;
                azi_error.Visible = true;
                Ele_error.Visible = true;
                using (StreamWriter writer = new StreamWriter(_800R.Limits.file_path, true))
                {
                    writer.WriteLine("DATE AND TIME\t\t: " + System.DateTime.Now.ToString() + "\nERROR DESCRIPTION\t: " + ex.Message.ToString() + "\nTRACE(SERVICE PRESONNEL):" + ex.StackTrace.ToString() + "\n______________");
                }
            }
        }
        /// <summary>
        /// Shows the setting panel first, then reads move and edge settings from both controllers
        /// into the setting fields. Because the panel switch comes first, it holds even when a
        /// later read throws. A throw stops the remaining reads and leaves the later fields with
        /// their previous text.
        /// </summary>
        private void btngotoSetting_Click(object sender, EventArgs e)
        {
            ximc.move_settings_t aziMoveSettings = new ximc.move_settings_t();
            ximc.move_settings_t eleMoveSettings = new ximc.move_settings_t();
            try
            {
                panel_SettingPanel.Enabled = true;
                panel_SettingPanel.Visible = true;
                panel_ControlPanel.Enabled = false;
                panel_ControlPanel.Visible = false;
                btngotocontrol.Visible = true;
                btngotocontrol.Enabled = true;
                btngotoSetting.Visible = false;
                btngotoSetting.Enabled = false;
                this.AutoSize = true;

                res = ximc.API.get_move_settings(_800R.Limits.azimuth_device_id, ref aziMoveSettings);
                if (res != ximc.Result.ok)
                {
                    throw new System.Exception("Retreiving azimuth settings failed");
                }
                // Controller values are scaled for display: Speed is divided by 33, and Accel and
                // Decel are multiplied by 6. For example, Speed 3300 shows 100 and Accel 50 shows
                // 300. The step-size field is copied from the step-size box on the control panel,
                // not read from the controller.
                btnAziVelo.Text = (aziMoveSettings.Speed / 33).ToString();
                btnAziAcce.Text = (aziMoveSettings.Accel * 6).ToString();
                btnAziDece.Text = (aziMoveSettings.Decel * 6).ToString();
                btnAziStepSize.Text = AzimuthStepSize.Text;

                // Elevation move settings are shown with the same scaling as azimuth.
                res = ximc.API.get_move_settings(_800R.Limits.elevation_device_id, ref eleMoveSettings);
                if (res != ximc.Result.ok)
                {
                    throw new System.Exception("Retreiving elevation settings failed");
                }
                btn_Elevelocity.Text = (eleMoveSettings.Speed / 33).ToString();
                btn_EleAcce.Text = (eleMoveSettings.Accel * 6).ToString();
                btnEleDece.Text = (eleMoveSettings.Decel * 6).ToString();
                btnEleStep.Text = ElevationStepSize.Text;

                // Both edge settings are read before either offset is computed, so a failed read
                // on either axis leaves both stored offsets unchanged.
                ximc.edges_settings_t eleBorder = new ximc.edges_settings_t();
                res = ximc.API.get_edges_settings(_800R.Limits.elevation_device_id, ref eleBorder);

                if (res != ximc.Result.ok)
                {
                    throw new System.Exception("Unable to set border parameters for elevation axis");
                }

                ximc.edges_settings_t aziBorder = new ximc.edges_settings_t();
                res = ximc.API.get_edges_settings(_800R.Limits.azimuth_device_id, ref aziBorder);

                if (res != ximc.Result.ok)
                {
                    throw new System.Exception("Unable to set border parameters for azimuth axis");
                }

                // An offset is taken only when some border flag is set and the right border
                // differs from 364000. It is the difference in degrees at 2000 units per degree;
                // for example, RightBorder 384000 gives (384000 - 364000) / 2000 = 10. Otherwise
                // the value already stored in _800R.Limits is kept.
                if ((eleBorder.BorderFlags != 0) && (eleBorder.RightBorder != 364000))
                {
                    _800R.Limits.elevation_last_offset = (eleBorder.RightBorder - (364000)) / 2000;
                }

                if ((aziBorder.BorderFlags != 0) && (aziBorder.RightBorder != 364000))
                {
                    _800R.Limits.azimuth_last_offset = (aziBorder.RightBorder - (364000)) / 2000;
                }

                // These are the same shared offsets that btnMoveTo_Click adds to both ends of its
                // allowed range. Opening the settings screen therefore refreshes the range that
                // move-to checks.
                txt_azimuth_offset.Text = _800R.Limits.azimuth_last_offset.ToString();
                txt_elevation_offset.Text = _800R.Limits.elevation_last_offset.ToString();

            }
            catch (System.Exception ex)
            {
                btnlogout.Click -= new EventHandler(btnlogout_Click);
                btnlogout.Click += new EventHandler(btnlogout_Click);
                errorImage.Visible = true;
                ErrorIdenticator.Visible = true;
                azi_error.Visible = true;
                Ele_error.Visible = true;
                if (ex.Message.Contains("azimuth") == true)
                {
                    errorCode_Azi.Text = ex.Message;
                    errorCode_Azi.AutoSize = true;
                }
                else
                {
                    if (ex.Message.Contains("elevation") == true)
                    {
                        errorCode_Elev.Text = ex.Message;
                        errorCode_Elev.AutoSize = true;
                    }
                    else
                    {
                        errorCode_Azi.Text = ex.Message;
                        errorCode_Elev.Text = ex.Message;
                        errorCode_Elev.AutoSize = true;
                    }
                }
                using (StreamWriter writer = new StreamWriter(_800R.Limits.file_path, true))
                {
                    writer.WriteLine("DATE AND TIME\t\t: " + System.DateTime.Now.ToString() + "\nERROR DESCRIPTION\t: " + ex.Message.ToString() + "\nTRACE(SERVICE PRESONNEL):" + ex.StackTrace.ToString() + "\n______________");
                }
            }
        }
        /// <summary>
        /// Sends absolute moves to both axes from the two position boxes, azimuth first. Each axis
        /// has its own try block, so a parse error, range refusal or failed command on azimuth does
        /// not stop the elevation move.
        /// </summary>
        private void btnMoveTo_Click(object sender, EventArgs e)
        {
            // An empty box is written back as "0", so a blank box sends that axis to 0 whenever 0
            // lies in its range.
            if (Azimuthposition.Text == "")
            {
                Azimuthposition.Text = "0";
            }
            if (ElevationPosition.Text == "")
            {
                ElevationPosition.Text = "0";
            }
            try
            {
                // Sets the thread culture to en-US so the typed angle is parsed with "." as the
                // decimal separator, whatever the Windows regional setting is. A "," throws
                // rather than being read as a thousands separator.
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
                // The allowed range is 360 degrees, shifted by the axis offset. With an offset of
                // 10 the range is -170 to 190: 185 passes, while -175 is refused with the message
                // box below and no move is sent.
                if ((float.Parse(Azimuthposition.Text, System.Globalization.NumberStyles.Float) >= (-180 + _800R.Limits.azimuth_last_offset)) && (float.Parse(Azimuthposition.Text, System.Globalization.NumberStyles.Float) <= (180 + _800R.Limits.azimuth_last_offset)))
                {
                    // The angle is scaled by 2000 and parsed back to an int through its text; for
                    // example, 45.5 gives "91000". A product that still prints with a fraction,
                    // such as 0.0001 giving "0.2", makes int.Parse throw, and the catch below
                    // handles it.
                    Position = int.Parse((float.Parse(Azimuthposition.Text) * 2000).ToString());

                    // command_move receives Position with 0 as its last argument. Position is a
                    // form field shared by both axes and is set back to 0 only after a successful
                    // command. A throw leaves it holding the last value.
                    res = ximc.API.command_move(_800R.Limits.azimuth_device_id, Position, 0);
                    if (res != ximc.Result.ok)
                    {
                        throw new System.Exception("Unable to move azimuth axis");
                    }
                    Position = 0;
                }
                else
                {
                    MessageBox.Show(string.Format("Please enter within {0}° to {1}° for Azimuth axis ", -180 + _800R.Limits.azimuth_last_offset, 180 + _800R.Limits.azimuth_last_offset), "Warning!");
                }

            }
            catch (System.Exception ex)
            {
                // Here the message always goes to the azimuth label, whatever its text, rather
                // than being routed by its words as in the login handler.
                errorCode_Azi.Text = ex.Message;
                btnlogout.Click -= new EventHandler(btnlogout_Click);
                btnlogout.Click += new EventHandler(btnlogout_Click);
                errorImage.Visible = true;
                ErrorIdenticator.Visible = true;
                azi_error.Visible = true;
                Ele_error.Visible = true;
                using (StreamWriter writer = new StreamWriter(_800R.Limits.file_path, true))
                {
                    writer.WriteLine("DATE AND TIME\t\t: " + System.DateTime.Now.ToString() + "\nERROR DESCRIPTION\t: " + ex.Message.ToString() + "\nTRACE(SERVICE PRESONNEL):" + ex.StackTrace.ToString() + "\n______________");
                }
            }
            try
            {
                // The culture is set again on the same thread before parsing the elevation box.
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
                // Elevation uses its own offset, taken from the elevation edge settings, with the
                // same -180 to 180 base range.
                if ((float.Parse(ElevationPosition.Text, System.Globalization.NumberStyles.Float) >= (-180 + _800R.Limits.elevation_last_offset)) && (float.Parse(ElevationPosition.Text, System.Globalization.NumberStyles.Float) <= (180 + _800R.Limits.elevation_last_offset)))
                {
                    Position = int.Parse((float.Parse(ElevationPosition.Text) * 2000).ToString());
                    res = ximc.API.command_move(_800R.Limits.elevation_device_id, Position, 0);
                    if (res != ximc.Result.ok)
                    {
                        throw new System.Exception("Unable to move elevation axis");
                    }
                    Position = 0;
                }
                else
                {
                    MessageBox.Show(string.Format("Please enter within{0}° to {1}°  for Elevation axis", -180 + _800R.Limits.elevation_last_offset, 180 + _800R.Limits.elevation_last_offset), "Warning");
                }
            }
            catch (System.Exception ex)
            {
                errorCode_Elev.Text = ex.Message;
                btnlogout.Click -= new EventHandler(btnlogout_Click);
                btnlogout.Click += new EventHandler(btnlogout_Click);
                errorImage.Visible = true;
                ErrorIdenticator.Visible = true;
                azi_error.Visible = true;
                Ele_error.Visible = true;
                using (StreamWriter writer = new StreamWriter(_800R.Limits.file_path, true))
                {
                    writer.WriteLine("DATE AND TIME\t\t: " + System.DateTime.Now.ToString() + "\nERROR DESCRIPTION\t: " + ex.Message.ToString() + "\nTRACE(SERVICE PRESONNEL):" + ex.StackTrace.ToString() + "\n______________");
                }
            }
        }
        /// <summary>
        /// Shows a note pointing to the error log, then stops both axes in turn and unchecks the
        /// four jog toggles. The error indicators are hidden only when the azimuth stop succeeds;
        /// the elevation stop runs in either case.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            try
            {
                MessageBox.Show("Check Errorlog.txt for common errors", "Note");
                res = ximc.API.command_stop(_800R.Limits.azimuth_device_id);
                if (res != ximc.Result.ok)
                {
                    throw new System.Exception("Unable to stop the azimuth axis");
                }
                // If the azimuth stop throws, control skips these lines, and the catch turns the
                // indicators back on.
                errorImage.Visible = false;
                ErrorIdenticator.Visible = false;
                azi_error.Visible = false;
                Ele_error.Visible = false;
            }
            catch (System.Exception ex)
            {
                errorCode_Azi.Text = ex.Message;
                btnlogout.Click -= new EventHandler(btnlogout_Click);
                btnlogout.Click += new EventHandler(btnlogout_Click);
                errorImage.Visible = true;
                ErrorIdenticator.Visible = true;
                azi_error.Visible = true;
                Ele_error.Visible = true;
                using (StreamWriter writer = new StreamWriter(_800R.Limits.file_path, true))
                {
                    writer.WriteLine("DATE AND TIME\t\t: " + System.DateTime.Now.ToString() + "\nERROR DESCRIPTION\t: " + ex.Message.ToString() + "\nTRACE(SERVICE PRESONNEL):" + ex.StackTrace.ToString() + "\n______________");
                }
            }
            // Clearing the azimuth label here also removes any message the catch just wrote. After
            // Reset, an azimuth stop failure remains visible only through the indicators and the
            // log.
            errorCode_Azi.Text = "";
            try
            {
                res = ximc.API.command_stop(_800R.Limits.elevation_device_id);
                if (res != ximc.Result.ok)
                {
                    throw new System.Exception("unable to stop elevation axis");
                }
            }
            catch (System.Exception ex)
            {
                errorCode_Elev.Text = ex.Message;
                btnlogout.Click -= new EventHandler(btnlogout_Click);
                btnlogout.Click += new EventHandler(btnlogout_Click);
                errorImage.Visible = true;
                ErrorIdenticator.Visible = true;
                azi_error.Visible = true;
                Ele_error.Visible = true;
                using (StreamWriter writer = new StreamWriter(_800R.Limits.file_path, true))
                {
                    writer.WriteLine("DATE AND TIME\t\t: " + System.DateTime.Now.ToString() + "\nERROR DESCRIPTION\t: " + ex.Message.ToString() + "\nTRACE(SERVICE PRESONNEL):" + ex.StackTrace.ToString() + "\n______________");
                }
            }
            // The elevation label is cleared the same way after its stop attempt.
            errorCode_Elev.Text = "";
            // Setting Checked to false on a checked toggle raises its CheckedChanged event. The
            // CheckedChanged handlers in this file answer an unchecked toggle with command_stop,
            // so an axis that was jogging receives a second stop.
            btnAziLeftMove.Checked = false;
            btnAziRightMove.Checked = false;
            btnEleLeftMove.Checked = false;
            btnEleRightMove.Checked = false;
        }
        /// <summary>
        /// Stops both axes, each in its own try block so that an azimuth failure does not skip the
        /// elevation stop, then unchecks the jog toggles. Unlike Reset, it neither hides the error
        /// indicators nor clears the labels.
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            try
            {
                res = ximc.API.command_stop(_800R.Limits.azimuth_device_id);
                if (res != ximc.Result.ok)
                {
                    throw new System.Exception("Unable to stop azimuth axis");
                }
            }
            catch (System.Exception ex)
            {
                // Prefixing an empty string leaves the message text unchanged.
                errorCode_Azi.Text = ("" + ex.Message);
                btnlogout.Click -= new EventHandler(btnlogout_Click);
                btnlogout.Click += new EventHandler(btnlogout_Click);
                errorImage.Visible = true;
                ErrorIdenticator.Visible = true;
                azi_error.Visible = true;
                Ele_error.Visible = true;
                using (StreamWriter writer = new StreamWriter(_800R.Limits.file_path, true))
                {
                    writer.WriteLine("DATE AND TIME\t\t: " + System.DateTime.Now.ToString() + "\nERROR DESCRIPTION\t: " + ex.Message.ToString() + "\nTRACE(SERVICE PRESONNEL):" + ex.StackTrace.ToString() + "\n______________");
                }
            }
            try
            {
                res = ximc.API.command_stop(_800R.Limits.elevation_device_id);
                if (res != ximc.Result.ok)
                {
                    throw new System.Exception("Unable to stop elevation axis");
                }
            }
            catch (System.Exception ex)
            {
                errorCode_Elev.Text = ex.Message;
                btnlogout.Click -= new EventHandler(btnlogout_Click);
                btnlogout.Click += new EventHandler(btnlogout_Click);
                errorImage.Visible = true;
                ErrorIdenticator.Visible = true;
                azi_error.Visible = true;
                Ele_error.Visible = true;
                using (StreamWriter writer = new StreamWriter(_800R.Limits.file_path, true))
                {
                    writer.WriteLine("DATE AND TIME\t\t: " + System.DateTime.Now.ToString() + "\nERROR DESCRIPTION\t: " + ex.Message.ToString() + "\nTRACE(SERVICE PRESONNEL):" + ex.StackTrace.ToString() + "\n______________");
                }
            }
            btnAziLeftMove.Checked = false;
            btnAziRightMove.Checked = false;
            btnEleLeftMove.Checked = false;
            btnEleRightMove.Checked = false;
        }
        /// <summary>
        /// Jog toggle for azimuth. When checked, it sends command_left, which takes only the device
        /// id and so sets no target position; when unchecked, it sends command_stop. The right
        /// toggle drives the same device, so unchecking either toggle stops azimuth motion started
        /// by the other.
        /// </summary>
        private void btnAziLeftMove_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (btnAziLeftMove.Checked == true)
                {
                    res = ximc.API.command_left(_800R.Limits.azimuth_device_id);
                    if (res != ximc.Result.ok)
                    {
                        throw new System.Exception("Unable to move azimuth axis");
                    }
                }
                else
                {
                    res = ximc.API.command_stop(_800R.Limits.azimuth_device_id);
                    if (res != ximc.Result.ok)
                    {
                        throw new System.Exception("Unable to stop azimuth axis ");
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Jog failures are always written to the azimuth label, then the indicators are
                // raised and a log entry is appended.
                errorCode_Azi.Text = ex.Message;
                btnlogout.Click -= new EventHandler(btnlogout_Click);
                btnlogout.Click += new EventHandler(btnlogout_Click);
                errorImage.Visible = true;
                ErrorIdenticator.Visible = true;
                azi_error.Visible = true;
                Ele_error.Visible = true;
                using (StreamWriter writer = new StreamWriter(_800R.Limits.file_path, true))
                {
                    writer.WriteLine("DATE AND TIME\t\t: " + System.DateTime.Now.ToString() + "\nERROR DESCRIPTION\t: " + ex.Message.ToString() + "\nTRACE(SERVICE PRESONNEL):" + ex.StackTrace.ToString() + "\n______________");
                }
            }
        }
        /// <summary>
        /// Mirror of the left toggle, using command_right. If both azimuth toggles are checked, the
        /// device gets whichever direction command was sent last.
        /// </summary>
        private void btnAziRightMove_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (btnAziRightMove.Checked == true)
                {
                    res = ximc.API.command_right(_800R.Limits.azimuth_device_id);
                    if (res != ximc.Result.ok)
                    {
                        throw new System.Exception("Unable to move azimuth axis");
                    }
                }
                else
                {
                    res = ximc.API.command_stop(_800R.Limits.azimuth_device_id);
                    if (res != ximc.Result.ok)
                    {
                        throw new System.Exception("Unable to stop azimuth axis");
                    }
                }
            }
            catch (System.Exception ex)
            {
                errorCode_Azi.Text = ex.Message;
                btnlogout.Click -= new EventHandler(btnlogout_Click);
                btnlogout.Click += new EventHandler(btnlogout_Click);
                errorImage.Visible = true;
                ErrorIdenticator.Visible = true;
                azi_error.Visible = true;
                Ele_error.Visible = true;
                using (StreamWriter writer = new StreamWriter(_800R.Limits.file_path, true))
                {
                    writer.WriteLine("DATE AND TIME\t\t: " + System.DateTime.Now.ToString() + "\nERROR DESCRIPTION\t: " + ex.Message.ToString() + "\nTRACE(SERVICE PRESONNEL):" + ex.StackTrace.ToString() + "\n______________");
                }
            }
        }
        /// <summary>
        /// Elevation version of the left jog toggle, using the elevation device id. Its failures go
        /// only to the elevation label.
        /// </summary>
        private void btnEleLeftMove_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (btnEleLeftMove.Checked == true)
                {
                    res = ximc.API.command_left(_800R.Limits.elevation_device_id);
                    if (res != ximc.Result.ok)
                    {
                        throw new System.Exception("Unable to move elevation axis");
                    }
                }
                else
                {
                    res = ximc.API.command_stop(_800R.Limits.elevation_device_id);
                    if (res != ximc.Result.ok)
                    {
                        throw new System.Exception("unable to stop elevation axis ");
                    }
                }
            }
            catch (System.Exception ex)
            {
                errorCode_Elev.Text = ex.Message;
                btnlogout.Click -= new EventHandler(btnlogout_Click);
                btnlogout.Click += new EventHandler(btnlogout_Click);
                errorImage.Visible = true;
                ErrorIdenticator.Visible = true;
                azi_error.Visible = true;
                Ele_error.Visible = true;
                using (StreamWriter writer = new StreamWriter(_800R.Limits.file_path, true))
                {
                    writer.WriteLine("DATE AND TIME\t\t: " + System.DateTime.Now.ToString() + "\nERROR DESCRIPTION\t: " + ex.Message.ToString() + "\nTRACE(SERVICE PRESONNEL):" + ex.StackTrace.ToString() + "\n______________");
                }
            }
        }
    }
}
