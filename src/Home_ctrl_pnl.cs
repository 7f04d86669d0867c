/*
 * Part of the Home form that runs the control-panel actions for two motor axes through the ximc
 * API, using the azimuth and elevation device ids held in _800R.Limits. The preset button loads
 * stored motion values, rebases each axis's calibrated position by removing its last stored
 * offset, and applies border settings. The rename button writes a name built from a six-digit
 * serial to each axis and saves it, and the summary button reads names and home settings back for
 * display. Every ximc call stores its result in the shared field this.res, which is checked
 * against ximc.Result.ok; a failure becomes an exception that is shown on the error labels and
 * appended to the log file at _800R.Limits.file_path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace _800R_Application
{
    public partial class Home : Form
    {
        /// <summary>
        /// Runs two independent try blocks: first the elevation motion settings plus the position
        /// and border work for both axes, then the azimuth motion settings. An exception in the
        /// first block stops only its remaining steps; anything already sent to a controller stays
        /// applied, and the azimuth block still runs.
        /// </summary>
        private void btnpreset_Click(object sender, EventArgs e)
        {
            try
            {
                // stage settings load for elevation
                ximc.move_settings_t mvsets = new ximc.move_settings_t();
                // Stored preset values are scaled before being sent: velocity is multiplied by 33
                // and acceleration and deceleration divided by 6, then cast to uint. For example,
                // a velocity of 10 gives Speed 330 and an acceleration of 600 gives Accel 100.
                mvsets.Speed = (uint)(_800R.Limits.ele_PRES_Velo * 33);
                mvsets.Accel = (uint)(_800R.Limits.ele_PRES_Acce / 6);
                mvsets.Decel = (uint)(_800R.Limits.ele_PRES_Dece / 6);
                this.res = ximc.API.set_move_settings(_800R.Limits.elevation_device_id, ref mvsets);
                if (this.res != ximc.Result.ok)
                {
                    throw new Exception("Unable to set predefined values to \nelevation axis");
                }
                // The preset step size is shown in both step-size controls so they stay in
                // agreement.
                btnEleStep.Text = _800R.Limits.ele_PRES_stepsize.ToString();
                ElevationStepSize.Text = _800R.Limits.ele_PRES_stepsize.ToString();

                // get and set position for azimuth
                ximc.get_position_calb_t azi_read_pos = default(ximc.get_position_calb_t);
                // This calibration is also used to read and write the elevation position further
                // down, so positions read and positions written agree.
                ximc.calibration_t calb = new ximc.calibration_t();
                calb.MicrostepMode = 9;
                calb.A = 1;
                // Reads the azimuth position in the units of calb, so the value written back below
                // can be computed in the same units.
                this.res = ximc.API.get_position_calb(_800R.Limits.azimuth_device_id, ref azi_read_pos, ref calb);
                if (this.res != ximc.Result.ok)
                {
                    throw new Exception("Unable to get positional settings setting ");
                }
                ximc.set_position_calb_t azi_setpos = new ximc.set_position_calb_t();
                // Both the encoder and the step position are shifted back by the stored offset
                // times 2000. For example, an offset of 3 removes 6000, so a Position of 10000
                // becomes 4000. The long cast makes the encoder product use 64-bit arithmetic.
                azi_setpos.EncPosition = azi_read_pos.EncPosition - ((long)_800R.Limits.azimuth_last_offset * 2000);
                azi_setpos.Position = azi_read_pos.Position - (_800R.Limits.azimuth_last_offset * 2000);
                this.res = ximc.API.set_position_calb(_800R.Limits.azimuth_device_id, ref azi_setpos, ref calb);
                if (this.res != ximc.Result.ok)
                {
                    throw new Exception("Unable to set positional settings setting ");
                }
                // The offset is cleared as soon as the position no longer holds it, so a later
                // preset, after a failure below, doesn't subtract it again.
                _800R.Limits.azimuth_last_offset = 0;
                // The text box is reset to match the cleared offset.
                txt_azimuth_offset.Text = "0";
                // set border parameters
                ximc.edges_settings_t edgSets = new ximc.edges_settings_t();
                edgSets.BorderFlags = 15;
                // The borders are symmetric around zero. The same edgSets structure is sent to the
                // elevation axis further down, so both axes receive identical border values.
                edgSets.RightBorder = 364000;
                edgSets.LeftBorder = -364000;

                this.res = ximc.API.set_edges_settings(_800R.Limits.azimuth_device_id, ref edgSets);
                if (this.res != ximc.Result.ok)
                {
                    throw new Exception("Unable to set border parameters for elevation axis");
                }
                ximc.get_position_calb_t ele_read_pos = default(ximc.get_position_calb_t);
                // Reuses calb from the azimuth read, so the elevation is read and written in the
                // same units.
                this.res = ximc.API.get_position_calb(_800R.Limits.elevation_device_id, ref ele_read_pos, ref calb);
                if (this.res != ximc.Result.ok)
                {
                    throw new Exception("Unable to get positional settings setting ");
                }
                ximc.set_position_calb_t ele_setpos = new ximc.set_position_calb_t();
                // Same rebasing as the azimuth: for example, an elevation offset of -2 adds 4000
                // to both positions.
                ele_setpos.EncPosition = ele_read_pos.EncPosition - ((long)_800R.Limits.elevation_last_offset * 2000);
                ele_setpos.Position = ele_read_pos.Position - (_800R.Limits.elevation_last_offset * 2000);
                this.res = ximc.API.set_position_calb(_800R.Limits.elevation_device_id, ref ele_setpos, ref calb);
                if (this.res != ximc.Result.ok)
                {
                    throw new Exception("Unable to set positional settings setting ");
                }
                // Cleared only after set_position_calb succeeds, so if that call fails the offset
                // is still stored for the next attempt.
                _800R.Limits.elevation_last_offset = 0;
                txt_elevation_offset.Text = "0";

                // set border parameters
                this.res = ximc.API.set_edges_settings(_800R.Limits.elevation_device_id, ref edgSets);
                if (this.res != ximc.Result.ok)
                {
                    throw new Exception("Unable to set border parameters for elevation axis");
                }
            }
            catch (System.Exception ex)
            {
                // All four error indicators are made visible whatever the message. The label text
                // is then routed with a case-sensitive Contains, so a message holding only
                // lowercase "elevation" or "azimuth" matches neither test and is written to both
                // labels.
                errorCode_Azi.Visible = true;
                azi_error.Visible = true;
                errorCode_Elev.Visible = true;
                Ele_error.Visible = true;
                if (ex.Message.Contains("Azimuth"))
                {
                    errorCode_Azi.Text = ex.Message;
                }
                else if (ex.Message.Contains("Elevation"))
                {
                    errorCode_Elev.Text = ex.Message;
                }
                else
                {
                    errorCode_Azi.Text = ex.Message;
                    errorCode_Elev.Text = ex.Message;
                }
                //logout - exit
                btnlogout.Click -= new EventHandler(this.btnlogout_Click);
                // Removing the handler before adding it keeps exactly one btnlogout_Click
                // subscription, however many errors occur; adding alone would stack another call
                // per error.
                btnlogout.Click += new EventHandler(this.btnlogout_Click);

                errorImage.Visible = true;
                ErrorIdenticator.Visible = true;

                // Opening the StreamWriter with append set to true adds to the log file, creating
                // it if needed. The using block closes the file after each entry, and every entry
                // ends with a separator line.
                using (System.IO.StreamWriter sw = new System.IO.StreamWriter(_800R.Limits.file_path, true))
                {
                    sw.WriteLine("DATE AND TIME\t\t: " + System.DateTime.Now.ToString() +
                        "\nERROR DESCRIPTION\t: " + ex.Message +
                        "\nTRACE(SERVICE PRESONNEL):" + ex.StackTrace.ToString() +
                        "\n" + "______________");
                }
            }

            // Reached whether or not the first block failed, so the azimuth speed preset is still
            // attempted after an elevation error.
            try
            {
                /// Velocity
                ximc.move_settings_t mvsets = new ximc.move_settings_t();
                // Uses the same scaling as the elevation preset (×33 for speed, ÷6 for
                // acceleration and deceleration), applied to the azimuth preset values.
                mvsets.Speed = (uint)(_800R.Limits.azi_PRES_Velo * 33);
                mvsets.Accel = (uint)(_800R.Limits.azi_PRES_Acce / 6);
                mvsets.Decel = (uint)(_800R.Limits.azi_PRES_Dece / 6);
                this.res = ximc.API.set_move_settings(_800R.Limits.azimuth_device_id, ref mvsets);
                if (this.res != ximc.Result.ok)
                {
                    throw new Exception("Unable to set predefined values to \nazimuth axis");
                }

                // Step size
                btnAziStepSize.Text = _800R.Limits.azi_PRES_stepsize.ToString();
                // Both azimuth step-size controls get the preset value, as on the elevation side.
                AzimuthStepSize.Text = _800R.Limits.azi_PRES_stepsize.ToString();
            }
            catch (System.Exception ex)
            {
                // Error handling here matches the first block: the labels, the logout handler, the
                // indicator and the log entry.
                errorCode_Azi.Visible = true;
                azi_error.Visible = true;
                errorCode_Elev.Visible = true;
                Ele_error.Visible = true;
                if (ex.Message.Contains("Azimuth"))
                {
                    errorCode_Azi.Text = ex.Message;
                }
                else if (ex.Message.Contains("Elevation"))
                {
                    errorCode_Elev.Text = ex.Message;
                }
                else
                {
                    errorCode_Azi.Text = ex.Message;
                    errorCode_Elev.Text = ex.Message;
                }
                //logout - exit
                btnlogout.Click -= new EventHandler(this.btnlogout_Click);
                btnlogout.Click += new EventHandler(this.btnlogout_Click);

                errorImage.Visible = true;
                ErrorIdenticator.Visible = true;

                using (System.IO.StreamWriter sw = new System.IO.StreamWriter(_800R.Limits.file_path, true))
                {
                    sw.WriteLine("DATE AND TIME\t\t: " + System.DateTime.Now.ToString() +
                        "\nERROR DESCRIPTION\t: " + ex.Message +
                        "\nTRACE(SERVICE PRESONNEL):" + ex.StackTrace.ToString() +
                        "\n" + "______________");
                }
            }
        }

        /// <summary>
        /// Names both controllers from the six-character serial: elevation first, then azimuth,
        /// each in its own try block so one failure does not prevent the other.
        /// </summary>
        private void btnaxis_1_Rename_Click(object sender, EventArgs e)
        {
            // For a length other than six, this warning is shown and then the else branch at the
            // end shows a second one.
            if (PositionerSerial.Text.Length != 6)
            {
                MessageBox.Show("Please enter 6 number", "Warning!");
            }
            if (PositionerSerial.Text.Length == 6)
            {
                try
                {
                    ximc.controller_name_t controller_name = new ximc.controller_name_t();
                    // The name is a fixed prefix plus the serial, so 123456 gives
                    // "P3DR-EL-123456".
                    controller_name.ControllerName = "P3DR-EL-" + PositionerSerial.Text;
                    this.res = ximc.API.set_controller_name(_800R.Limits.elevation_device_id, ref controller_name);
                    if (this.res != ximc.Result.ok)
                    {
                        throw new Exception("Unable to set Axis name");
                    }
                    // Saving comes after the name is set so the stored settings include the new
                    // name. If set_controller_name fails, the save is skipped.
                    this.res = ximc.API.command_save_settings(_800R.Limits.elevation_device_id);
                    if (this.res != ximc.Result.ok)
                    {
                        throw new Exception("Unable to save setting for elevation axis");
                    }
                }
                catch (System.Exception ex)
                {
                    // Same error reporting as the preset handler: labels, single logout
                    // subscription, indicator and log entry.
                    errorCode_Azi.Visible = true;
                    azi_error.Visible = true;
                    errorCode_Elev.Visible = true;
                    Ele_error.Visible = true;
                    if (ex.Message.Contains("Azimuth"))
                    {
                        errorCode_Azi.Text = ex.Message;
                    }
                    else if (ex.Message.Contains("Elevation"))
                    {
                        errorCode_Elev.Text = ex.Message;
                    }
                    else
                    {
                        errorCode_Azi.Text = ex.Message;
                        errorCode_Elev.Text = ex.Message;
                    }
                    //logout - exit
                    btnlogout.Click -= new EventHandler(this.btnlogout_Click);
                    btnlogout.Click += new EventHandler(this.btnlogout_Click);

                    errorImage.Visible = true;
                    ErrorIdenticator.Visible = true;

                    using (System.IO.StreamWriter sw = new System.IO.StreamWriter(_800R.Limits.file_path, true))
                    {
                        sw.WriteLine("DATE AND TIME\t\t: " + System.DateTime.Now.ToString() +
                            "\nERROR DESCRIPTION\t: " + ex.Message +
                            "\nTRACE(SERVICE PRESONNEL):" + ex.StackTrace.ToString() +
                            "\n" + "______________");
                    }
                }

                // Runs even if the elevation rename failed, so the azimuth axis can be named on
                // its own.
                try
                {
                    ximc.controller_name_t controller_name = new ximc.controller_name_t();
                    // Uses the same serial with the azimuth prefix, giving for example
                    // "P3DR-AZ-123456".
                    controller_name.ControllerName = "P3DR-AZ-" + PositionerSerial.Text;
                    this.res = ximc.API.set_controller_name(_800R.Limits.azimuth_device_id, ref controller_name);
                    if (this.res != ximc.Result.ok)
                    {
                        throw new Exception("Unable to set axis name");
                    }
                    // Saves the azimuth settings after its name change, as for the elevation axis.
                    this.res = ximc.API.command_save_settings(_800R.Limits.azimuth_device_id);
                    if (this.res != ximc.Result.ok)
                    {
                        throw new Exception("Unable to save setting for azimuth axis");
                    }
                }
                catch (System.Exception ex)
                {
                    // Identical reporting to the elevation rename catch above.
                    errorCode_Azi.Visible = true;
                    azi_error.Visible = true;
                    errorCode_Elev.Visible = true;
                    Ele_error.Visible = true;
                    if (ex.Message.Contains("Azimuth"))
                    {
                        errorCode_Azi.Text = ex.Message;
                    }
                    else if (ex.Message.Contains("Elevation"))
                    {
                        errorCode_Elev.Text = ex.Message;
                    }
                    else
                    {
                        errorCode_Azi.Text = ex.Message;
                        errorCode_Elev.Text = ex.Message;
                    }
                    //logout - exit
                    btnlogout.Click -= new EventHandler(this.btnlogout_Click);
                    btnlogout.Click += new EventHandler(this.btnlogout_Click);

                    errorImage.Visible = true;
                    ErrorIdenticator.Visible = true;

                    using (System.IO.StreamWriter sw = new System.IO.StreamWriter(_800R.Limits.file_path, true))
                    {
                        sw.WriteLine("DATE AND TIME\t\t: " + System.DateTime.Now.ToString() +
                            "\nERROR DESCRIPTION\t: " + ex.Message +
                            "\nTRACE(SERVICE PRESONNEL):" + ex.StackTrace.ToString() +
                            "\n" + "______________");
                    }
                }
            }
            else
            {
                MessageBox.Show("Please use a valid number. Example : 123456", "Warning!");
            }
        }

        /// <summary>
        /// Keeps the serial box numeric. When any non-digit is present, the last character is
        /// dropped and a warning is shown.
        /// </summary>
        private void PositionerSerial_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (System.Text.RegularExpressions.Regex.IsMatch(PositionerSerial.Text, "[^0-9]"))
                {
                    MessageBox.Show("Please enter only numbers.", "Warning!");
                    // Changing Text raises TextChanged again, so the handler repeats and drops
                    // further trailing characters until no non-digit is left. A non-digit that is
                    // not at the end causes every character after it to be removed, along with it.
                    PositionerSerial.Text = PositionerSerial.Text.Remove(PositionerSerial.Text.Length - 1);
                }
            }
            catch
            {
                // Any exception here leaves the box empty.
                PositionerSerial.Text = "";
            }
        }

        /// <summary>
        /// Reads both controller names and both home settings, then shows them in one message box.
        /// A failure on any read skips the box, and the error is written only to the log, without
        /// showing the error labels.
        /// </summary>
        private void btnsummary_Click(object sender, EventArgs e)
        {
            try
            {
                ximc.controller_name_t azi_controller_name = new ximc.controller_name_t();
                this.res = ximc.API.get_controller_name(_800R.Limits.azimuth_device_id, ref azi_controller_name);
                if (this.res != ximc.Result.ok)
                {
                    throw new Exception("Unable to retreive axis name");
                }
                ximc.controller_name_t ele_controller_name = new ximc.controller_name_t();
                this.res = ximc.API.get_controller_name(_800R.Limits.elevation_device_id, ref ele_controller_name);
                if (this.res != ximc.Result.ok)
                {
                    throw new Exception("Unable to retreive axis name");
                }
                ximc.home_settings_t azi_home_settings = new ximc.home_settings_t();
                this.res = ximc.API.get_home_settings(_800R.Limits.azimuth_device_id, ref azi_home_settings);
                if (this.res != ximc.Result.ok)
                {
                    throw new Exception("Unable to get azimuth home parameter");
                }
                ximc.home_settings_t ele_home_settings = new ximc.home_settings_t();
                this.res = ximc.API.get_home_settings(_800R.Limits.elevation_device_id, ref ele_home_settings);
                if (this.res != ximc.Result.ok)
                {
                    throw new Exception("Unable to retreive home setting for elevation");
                }
                String azi_stand_off;
                // HomeDelta is divided by 2000 for display. A negative value has its minus
                // stripped, is divided, and then has the minus put back: -3000 becomes "3000",
                // then 1.5, then "-1.5". A positive 4000 takes the else branch and gives "2".
                if (azi_home_settings.HomeDelta.ToString().Contains("-"))
                {
                    float new_value = float.Parse(azi_home_settings.HomeDelta.ToString().Trim(new char[] { '-' })) / 2000;
                    azi_stand_off = "-" + new_value;
                }
                else
                {
                    azi_stand_off = (azi_home_settings.HomeDelta / 2000f).ToString();
                }

                String ele_stand_off;
                // Same conversion for the elevation home delta: -1000 is shown as "-0.5".
                if (ele_home_settings.HomeDelta.ToString().Contains("-"))
                {
                    float new_value = float.Parse(ele_home_settings.HomeDelta.ToString().Trim(new char[] { '-' })) / 2000;
                    ele_stand_off = "-" + new_value;
                }
                else
                {
                    ele_stand_off = (ele_home_settings.HomeDelta / 2000f).ToString();
                }
                // Names and stand-off values are laid out with tabs in a single summary box, with
                // the stand-offs labelled in degrees.
                System.Windows.Forms.MessageBox.Show("\tElevation\t\t\t:\t" + ele_controller_name.ControllerName.ToString() + "\n" +
                                                            "\tAzimuth\t\t\t:\t" + azi_controller_name.ControllerName.ToString() + "\n" +
                                                            "\tElevation stand-off value\t:\t" + ele_stand_off + " ° \n" +
                                                            "\tAzimuth stand-off value\t:\t" + azi_stand_off + " ° ", "Summary");
            }
            catch (System.Exception ex)
            {
                // Only logs the error: unlike the other handlers, no labels or indicators are
                // changed.
                using (System.IO.StreamWriter sw = new System.IO.StreamWriter(_800R.Limits.file_path, true))
                {
                    sw.WriteLine("DATE AND TIME\t\t: " + System.DateTime.Now.ToString() +
                        "\nERROR DESCRIPTION\t: " + ex.Message +
                        "\nTRACE(SERVICE PRESONNEL):" + ex.StackTrace.ToString() +
                        "\n" + "______________");
                }
            }

        }

        /// <summary>
        /// Limits the elevation offset box to digits, commas and minus signs; the hyphen at the end
        /// of the character class is literal.
        /// </summary>
        private void txt_elevation_offset_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (System.Text.RegularExpressions.Regex.IsMatch(txt_elevation_offset.Text, "[^0-9,-]"))
                {
                    MessageBox.Show("Please enter only numbers.", "Warning!");
                    // As with the serial box, setting Text re-raises this event, so trailing
                    // characters are dropped until the text matches.
                    txt_elevation_offset.Text = txt_elevation_offset.Text.Remove(txt_elevation_offset.Text.Length - 1);
                }
            }
            catch
            {
                txt_elevation_offset.Text = "";
            }
        }

        /// <summary>
        /// Same filter as the elevation offset box, applied to the azimuth offset.
        /// </summary>
        private void txt_azimuth_offset_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (System.Text.RegularExpressions.Regex.IsMatch(txt_azimuth_offset.Text, "[^0-9,-]"))
                {
                    MessageBox.Show("Please enter only numbers.", "Warning!");
                    // Drops the last character and re-triggers this handler until only allowed
                    // characters remain.
                    txt_azimuth_offset.Text = txt_azimuth_offset.Text.Remove(txt_azimuth_offset.Text.Length - 1);
                }
            }
            catch
            {
                txt_azimuth_offset.Text = "";
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when called with disposing true; the base
            // form's Dispose runs in either case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
