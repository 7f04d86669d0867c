/*
 * Handles the homing, factory-setup, jog and stop buttons for two motor axes, azimuth and
 * elevation, each addressed through the ximc API by a device id held in Limits. Offsets typed into
 * the inclinometer boxes are checked as they change and copied into the determined-delta boxes.
 * The homing buttons pass either those boxes or the AziDelta/EleDelta boxes to azimuthHoming or
 * elevationHoming. Those methods scale the text by 2000 into controller position units, may first
 * drive the axis to a fixed position, home with that offset, zero the controller there and store
 * ±364000 borders. Every handler writes each API result into the shared res field and turns any
 * non-ok result into an exception. All failures then share one catch pattern: show the message,
 * hook the logout button, show the error indicators and append a timestamped entry with stack
 * trace to Limits.file_path.
 */
using System;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Text.RegularExpressions;
using System.IO.Ports;
using ximc;
using _800R_Application._800R;
using System.IO;

namespace _800R_Application
{
    public partial class Home : Form
    {
        /// <summary>
        /// Runs on every edit of the elevation offset box and keeps eledetermineddelta mirroring
        /// it, after the checks below. This means btnEledeterminedHome_Click homes with whatever
        /// was last typed.
        /// </summary>
        private void EleInclinometer_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Matches any character other than a digit, '-', '.' or ','. Only the final
                // character is then removed; for text typed at the end, that is the character just
                // entered.
                if (Regex.IsMatch(EleInclinometer.Text, @"[^0-9-.,]"))
                {
                    MessageBox.Show("Please enter only numbers.", "Warning!");
                    // Assigning Text raises TextChanged again, so this handler re-enters with the
                    // shortened text and checks it once more before the outer call carries on to
                    // the copy. The regex match guarantees at least one character here, so Remove
                    // is never given -1.
                    EleInclinometer.Text = EleInclinometer.Text.Remove(EleInclinometer.Text.Length - 1);
                }
                
                // A comma passes the first check and is only warned about. The text is kept as
                // typed and is still copied into eledetermineddelta below.
                if (EleInclinometer.Text.Contains(","))
                {
                    MessageBox.Show("Please Use '.' instead of ','", "Warning!");

                }
                // Copying here means the determined-delta box always holds the same text as this
                // box, including '-' signs and any comma.
                eledetermineddelta.Text = EleInclinometer.Text;
            }
            catch
            {
                // Any exception in the checks or the copy clears the box, which raises TextChanged
                // again with empty text. Empty text matches neither check and is copied through,
                // and elevationHoming treats an empty value as 0.
                EleInclinometer.Text = "";
            }
            
        }

        /// <summary>
        /// Same checks as the elevation handler, but this one feeds azideterminedDelta and
        /// therefore azimuthHoming through btnAzideterminedHome_Click.
        /// </summary>
        private void aziInclinometer_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (Regex.IsMatch(aziInclinometer.Text, @"[^0-9-.,]"))
                {
                    MessageBox.Show("Please enter only numbers.", "Warning!");
                    // As on the elevation side, setting Text re-enters this handler with the
                    // shortened text.
                    aziInclinometer.Text = aziInclinometer.Text.Remove(aziInclinometer.Text.Length - 1);
                }

                if (aziInclinometer.Text.Contains(","))
                {
                    MessageBox.Show("Please Use '.' instead of ','", "Warning!");

                }
                azideterminedDelta.Text = aziInclinometer.Text;
            }
            catch
            {
                // Clearing the box re-raises TextChanged, which copies the empty text on;
                // azimuthHoming reads empty text as a zero offset.
                aziInclinometer.Text = "";
            }
        }

        /// <summary>
        /// The manual and determined buttons for each axis differ only in which text box supplies
        /// the offset. Both run the same homing method, so any change to the homing sequence
        /// affects both.
        /// </summary>
        private void btnAziHome_Click_1(object sender, EventArgs e)
        {
            azimuthHoming(AziDelta.Text);
        }

        private void btnEleHome_Click_1(object sender, EventArgs e)
        {
            elevationHoming(EleDelta.Text);
        }

        private void btnEledeterminedHome_Click(object sender, EventArgs e)
        {
            elevationHoming(eledetermineddelta.Text);
        }

        private void btnAzideterminedHome_Click(object sender, EventArgs e)
        {
             azimuthHoming(azideterminedDelta.Text);
        }



        /// <summary>
        /// Homes the azimuth axis with an offset given as text and makes the homed point the new
        /// zero. The order of steps is: status read, optional pre-move, home settings, home, wait,
        /// zero, borders, save. Each step throws on a non-ok result, so a failure stops the
        /// sequence where it happened and skips every later step, including the zero and the save.
        /// </summary>
        private void azimuthHoming (string value)
            {
                try
                {
                    float Azi_delta;
                    int degrees = 0;

                    // Empty text means no offset. Without this, float.Parse would throw on the
                    // empty string and the homing would end in the error path.
                    if (value == "")
                    {
                        value = "0";
                    }

                    // The sign is split off before parsing and applied afterwards. Trim removes
                    // '-' only from the ends of the string, so a '-' in the middle still reaches
                    // float.Parse. float.Parse uses the current culture, which is why the text
                    // boxes ask for '.' rather than ','; a ',' throws rather than being read as a
                    // thousands separator.
                    if (value.Contains("-"))
                    {
                        value = value.Trim('-');
                        Azi_delta = float.Parse(value, System.Globalization.NumberStyles.Float);
                        // Example: "-1.5" becomes "1.5", parses to 1.5, times 2000 gives 3000, and
                        // is stored as -3000. The int cast truncates toward zero, so "0.0004"
                        // gives 0.8 and then 0.
                        Position = -(int)(Azi_delta * 2000);
                    }
                    else
                    {
                        Azi_delta = float.Parse(value, System.Globalization.NumberStyles.Float);
                        // Position is a shared field, so this value lasts until the next homing
                        // call overwrites it. It is consumed below as HomeDelta.
                        Position = (int)(Azi_delta * 2000);
                    }

                    // get_status fills the shared status field; only its CurPosition is used
                    // below.
                    res = API.get_status(Limits.azimuth_device_id, ref status);
                    if (res != Result.ok)
                    {
                        throw new Exception("Unable to update azimuth axis status ");
                    }

                    // Integer division truncates toward zero. A CurPosition of 179999 gives 89 and
                    // triggers the pre-move, 180000 gives 90 and skips it, and -3999 gives -1.
                    degrees = degrees + (status.CurPosition) / 2000;
                    if (degrees < 90)
                    {
                        // Any motion still running is waited out before the absolute move is
                        // issued.
                        res = API.command_wait_for_stop(Limits.azimuth_device_id, 100);
                        if (res != Result.ok)
                        {
                            throw new Exception("Error in stop_wait_command");
                        }

                        // Moves to absolute position 240000, which is 120 in the 2000-per-unit
                        // scale, with a zero fine-position argument. Homing then starts from
                        // there.
                        res = API.command_move(Limits.azimuth_device_id, 240000, 0);
                        if (res != Result.ok)
                        {
                            throw new Exception("Unable to move azimuth axis");
                        }

                        // The home command must not start until this move has finished, so the
                        // sequence waits here.
                        res = API.command_wait_for_stop(Limits.azimuth_device_id, 100);
                        if (res != Result.ok)
                        {
                            throw new Exception("Error in stop_wait_command");
                        }
                    }

                // A freshly created struct has every field zero, so SlowHome stays 0 here. The
                // factory handlers set it to 30 instead. HomeDelta carries the signed offset
                // computed above.
                home_settings_t home_settings = new home_settings_t();
                home_settings.HomeDelta = Position;
                home_settings.FastHome = 30;
                home_settings.HomeFlags = 304;
                res = API.set_home_settings(Limits.azimuth_device_id, ref home_settings);
                if (res != Result.ok)
                {
                    throw new Exception("Unable to save Home parameters to azimuth");
                }

                // command_home only starts the homing run; the wait below is what holds the
                // sequence until the run is done.
                res = API.command_home(Limits.azimuth_device_id);
                if (res != Result.ok)
                {
                    throw new Exception("Unable to home the axis");
                }

                // Waiting before command_zero makes the zero apply where homing ended. Zeroing
                // earlier would mark a point part-way through the move.
                res = API.command_wait_for_stop(Limits.azimuth_device_id, 100);
                if (res != Result.ok)
                {
                    throw new Exception("Error in stop_wait_command");
                }

                // From here CurPosition reads 0 at the homed spot. The pre-move test on the next
                // homing call is therefore measured from this point.
                res = API.command_zero(Limits.azimuth_device_id);
                if (res != Result.ok)
                {
                    throw new Exception("Error in Zero_command");
                }

                // The borders sit at ±364000 around the new zero, which is ±182 in the
                // 2000-per-unit scale.
                edges_settings_t border_settings = new edges_settings_t();
                border_settings.BorderFlags = 15;
                border_settings.LeftBorder = -364000;
                border_settings.RightBorder = 364000;
                res = API.set_edges_settings(Limits.azimuth_device_id, ref border_settings);
                if (res != Result.ok)
                {
                    throw new Exception("Error in border_command");
                }
                // This writes the border settings to the controller's stored configuration.
                res = API.command_save_settings(Limits.azimuth_device_id);
                if (res != Result.ok)
                {
                    throw new Exception("Error in saving setting");
                }
                }

            catch (Exception x)
            {
                // This catch is also reached by a FormatException from float.Parse, for example on
                // text with a comma, in which case the label shows the parse message.
                errorCode_Azi.Text = "Homing error_" + x.Message;
                // Each failure joins btnlogout_Click to the logout button's Click event, once.
                btnlogout.Click -= new EventHandler(btnlogout_Click);
                btnlogout.Click += new EventHandler(btnlogout_Click);
                // The indicators for both axes are shown whichever axis failed.
                errorImage.Visible = true;
                ErrorIdenticator.Visible = true;
                azi_error.Visible = true;
                Ele_error.Visible = true;
                // Opening with append set to true adds to the log file, creating it if needed.
                // Each entry ends with a line of underscores that separates it from the next.
                using (StreamWriter sw = new StreamWriter(Limits.file_path, true))
                {
                    sw.WriteLine("DATE AND TIME\t\t: " + DateTime.Now.ToString() + "\nERROR DESCRIPTION\t: " + x.Message + "\nTRACE(SERVICE PRESONNEL):" + x.StackTrace.ToString() +"\n______________");
                }
            }
    }


        /// <summary>
        /// Mirror of azimuthHoming for the elevation device, with the pre-move going the other way:
        /// the test is degrees &gt; -90 and the target is -240000. In this method a failed border
        /// write skips the save and is reported as the save error.
        /// </summary>
        private void elevationHoming(string value)
        {
            try
            {
                float Ele_delta;
                int degrees = 0;
                if (value == "")
                {
                    value = "0";
                }


                // The sign handling is the same as in azimuthHoming: "-2" gives a Position of
                // -4000.
                if (value.Contains("-"))
                {
                    value = value.Trim('-');
                    Ele_delta = float.Parse(value, System.Globalization.NumberStyles.Float);
                    Position = -(int)(Ele_delta * 2000);
                }
                else
                {
                    Ele_delta = float.Parse(value, System.Globalization.NumberStyles.Float);
                    Position = (int)(Ele_delta * 2000);
                }

                res = API.get_status(Limits.elevation_device_id, ref status);
                if (res != Result.ok)
                {
                    throw new Exception("Unable to update azimuth axis status");
                }

                // degrees here is the same integer-divided reading as on the azimuth side.
                // For example, -200000 / 2000 gives -100, which skips the pre-move.
                degrees = degrees + (status.CurPosition) / 2000;
                if (res != Result.ok)
                {
                    throw new Exception("Unable to update elevation axis status");
                }

                // Example: a CurPosition of -179999 gives -89 and pre-moves, while -180000 gives
                // -90 and skips the pre-move.
                if (degrees > -90)
                {
                    res = API.command_wait_for_stop(Limits.elevation_device_id, 100);
                    if (res != Result.ok)
                    {
                        throw new Exception("Error in wait_for_stop");
                    }

                    // -240000 is -120 in the 2000-per-unit scale.
                    res = API.command_move(Limits.elevation_device_id, -240000, 0);
                    if (res != Result.ok)
                    {
                        throw new Exception("Unable to move elevation axis");
                    }

                    res = API.command_wait_for_stop(Limits.elevation_device_id, 100);
                    if (res != Result.ok)
                    {
                        throw new Exception("Error in wait_for_stop");
                    }
                }


                // As on azimuth, SlowHome is left at zero and HomeDelta takes the parsed offset.
                home_settings_t home_settings = new home_settings_t();
                home_settings.HomeDelta = Position;
                home_settings.HomeFlags = 304;
                home_settings.FastHome = 30;
                res = API.set_home_settings(Limits.elevation_device_id, ref home_settings);
                if (res != Result.ok)
                {
                    throw new Exception("Unable to set homing parameters for elevation axis");
                }

                res = API.command_home(Limits.elevation_device_id);
                if (res != Result.ok)
                {
                    throw new Exception("Unable to home elevation axis");
                }

                // The wait has to come before command_zero so that the zero marks the point where
                // homing ended.
                res = API.command_wait_for_stop(Limits.elevation_device_id, 100);
                if (res != Result.ok)
                {
                    throw new Exception("Error in wait_for_stop");
                }

                res = API.command_zero(Limits.elevation_device_id);
                if (res != Result.ok)
                {
                    throw new Exception("Error in zero_command");
                }

                edges_settings_t border_settings = new edges_settings_t();
                border_settings.BorderFlags = 15;
                border_settings.LeftBorder = -364000;
                border_settings.RightBorder = 364000;
                res = API.set_edges_settings(Limits.elevation_device_id, ref border_settings);
                // The save runs only when the border write succeeded. Otherwise res keeps the
                // failing value, and the check below throws the same save message for either
                // failure.
                if (res == Result.ok)
                {
                    res = API.command_save_settings(Limits.elevation_device_id);
                }
                if (res != Result.ok)
                {
                    throw new Exception("Error in saving setting");
                }
            }

            catch (Exception x)
            {
                // Same error handling as the azimuth path, but the message goes to errorCode_Elev.
                errorCode_Elev.Text = "Homing Error: " + x.Message;
                btnlogout.Click -= new EventHandler(btnlogout_Click);
                btnlogout.Click += new EventHandler(btnlogout_Click);
                errorImage.Visible = true;
                ErrorIdenticator.Visible = true;
                azi_error.Visible = true;
                Ele_error.Visible = true;
                using (StreamWriter sw = new StreamWriter(Limits.file_path, true))
                {
                    sw.WriteLine("DATE AND TIME\t\t: " + DateTime.Now.ToString() + "\nERROR DESCRIPTION\t: " + x.Message + "\nTRACE(SERVICE PRESONNEL):" + x.StackTrace.ToString() + "\n______________");
                }
            }
        }
       
        /// <summary>
        /// Drives elevation to absolute -358000 (-179 in the 2000 scale) and homes with no offset.
        /// Unlike elevationHoming, it neither zeros the position nor rewrites the borders, and it
        /// returns without waiting for the homing to finish.
        /// </summary>
        private void btnEleFactoryHome_Click(object sender, EventArgs e)
        {
            try
            {
                res = API.command_wait_for_stop(Limits.elevation_device_id, 100);
                if (res != Result.ok)
                {
                    throw new Exception("Error in wait_for_stop");
                }

                // No wait follows this move directly. The wait further down, after the home
                // settings are written, is what lets it finish before command_home.
                res = API.command_move(Limits.elevation_device_id, -358000, 0);
                if (res != Result.ok)
                {
                    throw new Exception("Unable to move elevation axis");
                }

                // HomeDelta 0 applies no offset, in contrast to the typed offset used by
                // elevationHoming.
                home_settings_t home_settings = new home_settings_t();
                home_settings.HomeDelta = 0;
                home_settings.HomeFlags = 304;
                home_settings.FastHome = 30;
                res = API.set_home_settings(Limits.elevation_device_id, ref home_settings);
                if (res != Result.ok)
                {
                    throw new Exception("Unable to set homing parameters-elevation axis");
                }

                res = API.command_wait_for_stop(Limits.elevation_device_id, 100);
                if (res != Result.ok)
                {
                    throw new Exception("Error n wait_for_stop");
                }

                res = API.command_home(Limits.elevation_device_id);
                if (res != Result.ok)
                {
                    throw new Exception("Unable to perform homing - elevation axis");
                }
            }
            catch (Exception x)
            {
                errorCode_Elev.Text = "Homing Error: " + x.Message;
                btnlogout.Click -= new EventHandler(btnlogout_Click);
                btnlogout.Click += new EventHandler(btnlogout_Click);
                errorImage.Visible = true;
                ErrorIdenticator.Visible = true;
                azi_error.Visible = true;
                Ele_error.Visible = true;
                using (StreamWriter sw = new StreamWriter(Limits.file_path, true))
                {
                    sw.WriteLine("DATE AND TIME\t\t: " + DateTime.Now.ToString() + "\nERROR DESCRIPTION\t: " + x.Message + "\nTRACE(SERVICE PRESONNEL):" + x.StackTrace.ToString() + "\n______________");
                }

            }

        }


        /// <summary>
        /// First sends the elevation device to absolute 180000 (90 in the 2000 scale), then drives
        /// azimuth to 358000 (179) and homes azimuth with no offset. The elevation move is not
        /// waited for, because the next wait is on the azimuth device, so both axes can be moving
        /// at once.
        /// </summary>
        private void btnAziFactoryHome_Click(object sender, EventArgs e)
        {
            try
            {
                res = API.command_wait_for_stop(Limits.elevation_device_id, 100);
                if (res != Result.ok)
                {
                    throw new Exception("Error in wait_for_stop");
                }

                res = API.command_move(Limits.elevation_device_id, 180000, 0);
                if (res != Result.ok)
                {
                    throw new Exception("Unable to move elevation axis");
                }

                // This wait covers only azimuth motion already in progress before the azimuth move
                // below.
                res = API.command_wait_for_stop(Limits.azimuth_device_id, 100);
                if (res != Result.ok)

                {
                    throw new Exception("Error in wait_for_stop");
                }

                res = API.command_move(Limits.azimuth_device_id, 358000, 0);
                if (res != Result.ok)
                {
                    throw new Exception("Unable to move azimuth axis");
                }

                res = API.command_wait_for_stop(Limits.azimuth_device_id, 100);
                if (res != Result.ok)
                {
                    throw new Exception("Error in wait_for_stop");
                }

                home_settings_t home_settings = new home_settings_t();
                home_settings.HomeDelta = 0;
                home_settings.FastHome = 30;
                home_settings.HomeFlags = 304;
                res = API.set_home_settings(Limits.azimuth_device_id, ref home_settings);
                if (res != Result.ok)
                {
                    throw new Exception("Unable to set Homing Parameters for azimuth axis");
                }

                // As with the elevation factory home, no wait, zero or border step follows
                // command_home.
                res = API.command_home(Limits.azimuth_device_id);
                if (res != Result.ok)
                {
                    throw new Exception("Unable to home azimuth axis");
                }
            }
            catch (Exception x)
            {
                errorCode_Azi.Text = "Homing Error: " + x.Message;
                btnlogout.Click -= new EventHandler(btnlogout_Click);
                btnlogout.Click += new EventHandler(btnlogout_Click);
                errorImage.Visible = true;
                ErrorIdenticator.Visible = true;
                azi_error.Visible = true;
                Ele_error.Visible = true;
                using (StreamWriter sw = new StreamWriter(Limits.file_path, true))
                {
                    sw.WriteLine("DATE AND TIME\t\t: " + DateTime.Now.ToString() + "\nERROR DESCRIPTION\t: " + x.Message + "\nTRACE(SERVICE PRESONNEL):" + x.StackTrace.ToString() + "\n______________");
                }
            }
        }

        /// <summary>
        /// Writes a full elevation controller configuration and then stores it with
        /// command_save_settings. Each set call is checked, so a failure partway leaves the earlier
        /// settings applied on the controller and skips the save.
        /// </summary>
        private void btnElevationFactory_Click(object sender, EventArgs e)
        {
            try
            {
                edges_settings_t border_settings = new edges_settings_t();
                border_settings.BorderFlags = 15;
                border_settings.LeftBorder = -364000;
                border_settings.RightBorder = 364000;
                res = API.set_edges_settings(Limits.elevation_device_id, ref border_settings);
                if (res != Result.ok)
                {
                    throw new Exception("Unable to set border parameters for elevation axis");
                }

                entype_settings_t engine_type_settings = new entype_settings_t();
                engine_type_settings.EngineType = 3;
                engine_type_settings.DriverType = 2;
                res = API.set_entype_settings(Limits.elevation_device_id, ref engine_type_settings);
                if (res != Result.ok)
                {
                    throw new Exception("Unable to set drive and engine type for elevation axis");
                }

                move_settings_t move_setting = new move_settings_t();
                // Speed scales the stored preset by 33, while acceleration and deceleration divide
                // theirs by 6, each cast to uint. For example, a preset of 100 gives a Speed of
                // 3300 and an Accel of 16, with the fraction dropped.
                move_setting.Speed = (uint)(Limits.ele_PRES_Velo * 33);
                move_setting.Accel = (uint)(Limits.ele_PRES_Acce / 6);
                move_setting.Decel = (uint)(Limits.ele_PRES_Dece / 6);
                res = API.set_move_settings(Limits.elevation_device_id, ref move_setting);
                if (res != Result.ok)
                {
                    throw new Exception("unable to set parameters for elevation axis");
                }

                engine_settings_t engine_settings = new engine_settings_t();
                res = API.get_engine_settings(Limits.elevation_device_id, ref engine_settings);
                // A new struct is filled field by field, and any field not set here is sent to the
                // controller as zero.
                engine_settings_t engine_setting = new engine_settings_t();
                engine_setting.NomSpeed = 1500;
                engine_setting.EngineFlags = 144;
                engine_setting.MicrostepMode = 9;
                engine_setting.StepsPerRev = 200;
                engine_setting.uNomSpeed = 0;
                engine_setting.NomVoltage = 1;
                engine_setting.NomCurrent = 670;
                engine_setting.Antiplay = -29536;
                res = API.set_engine_settings(Limits.elevation_device_id, ref engine_setting);
                if (res != Result.ok)
                {
                    throw new Exception("Unable to set engine type for elevation axis");
                }

                feedback_settings_t feedback_settings = new feedback_settings_t();
                feedback_settings.FeedbackType = 1;
                feedback_settings.FeedbackFlags = 64;
                feedback_settings.CountsPerTurn = 4000;
                res = API.set_feedback_settings(Limits.elevation_device_id, ref feedback_settings);
                if (res != Result.ok)
                {
                    throw new Exception("Unable to set feedback setting for elevation");
                }

                // Unlike the homing methods, SlowHome is set here as well. HomeDelta is 0, so this
                // stored default carries no offset until a homing method writes its own.
                home_settings_t home_settings = new home_settings_t();
                home_settings.FastHome = 30;
                home_settings.HomeDelta = 0;
                home_settings.SlowHome = 30;
                home_settings.HomeFlags = 304;
                res = API.set_home_settings(Limits.elevation_device_id, ref home_settings);
                if (res != Result.ok)
                {
                    throw new Exception("Unable to set homing parameters for elevation");
                }

                // The save is reached only if every set call above returned ok.
                res = API.command_save_settings(Limits.elevation_device_id);
                if (res != Result.ok)
                {
                    throw new Exception("Unable to save parameters for elevation");
                }
            }
            catch (Exception x)
            {
                // The "Setting Error" prefix tells configuration failures apart from homing
                // failures in errorCode_Elev.
                errorCode_Elev.Text = "Setting Error: " + x.Message;
                btnlogout.Click -= new EventHandler(btnlogout_Click);
                btnlogout.Click += new EventHandler(btnlogout_Click);
                errorImage.Visible = true;
                ErrorIdenticator.Visible = true;
                azi_error.Visible = true;
                Ele_error.Visible = true;
                using (StreamWriter sw = new StreamWriter(Limits.file_path, true))
                {
                    sw.WriteLine("DATE AND TIME\t\t: " + DateTime.Now.ToString() + "\nERROR DESCRIPTION\t: " + x.Message + "\nTRACE(SERVICE PRESONNEL):" + x.StackTrace.ToString() + "\n______________");
                }
            }
        }

        /// <summary>
        /// Writes the same configuration as the elevation factory handler to the azimuth device,
        /// except that the move settings use the azi_ presets.
        /// </summary>
        private void btnAzimuthFactory_Click(object sender, EventArgs e)
        {
            try
            {
                edges_settings_t border_settings = new edges_settings_t();
                border_settings.BorderFlags = 15;
                border_settings.LeftBorder = -364000;
                border_settings.RightBorder = 364000;
                res = API.set_edges_settings(Limits.azimuth_device_id, ref border_settings);
                if (res != Result.ok)
                {
                    throw new Exception("Unable to set border for azimuth axis");
                }

                entype_settings_t engine_type_settings = new entype_settings_t();
                engine_type_settings.EngineType = 3;
                engine_type_settings.DriverType = 2;
                res = API.set_entype_settings(Limits.azimuth_device_id, ref engine_type_settings);
                if (res != Result.ok)
                {
                    throw new Exception("Unable to set engine type for azimuth axis");
                }

                move_settings_t move_setting = new move_settings_t();
                move_setting.Speed = (uint)(Limits.azi_PRES_Velo * 33);
                move_setting.Accel = (uint)(Limits.azi_PRES_Acce / 6);
                move_setting.Decel = (uint)(Limits.azi_PRES_Dece / 6);
                res = API.set_move_settings(Limits.azimuth_device_id, ref move_setting);
                if (res != Result.ok)
                {
                    throw new Exception("Unable to set movement parameters for azimuth");
                }

                // The values match the elevation handler field for field; any field left unset
                // goes out as zero.
                engine_settings_t engine_setting = new engine_settings_t();
                engine_setting.NomSpeed = 1500;
                engine_setting.EngineFlags = 144;
                engine_setting.MicrostepMode = 9;
                engine_setting.StepsPerRev = 200;
                engine_setting.uNomSpeed = 0;
                engine_setting.NomVoltage = 1;
                engine_setting.NomCurrent = 670;
                engine_setting.Antiplay = -29536;
                res = API.set_engine_settings(Limits.azimuth_device_id, ref engine_setting);
                if (res != Result.ok)
                {
                    throw new Exception("Unable to set engine setting for azimuth");
                }

                feedback_settings_t feedback_settings = new feedback_settings_t();
                feedback_settings.FeedbackType = 1;
                feedback_settings.FeedbackFlags = 64;
                feedback_settings.CountsPerTurn = 4000;
                res = API.set_feedback_settings(Limits.azimuth_device_id, ref feedback_settings);
                if (res != Result.ok)
                {
                    throw new Exception("Unable to set feedback setting for azimuth");
                }

                home_settings_t home_settings = new home_settings_t();
                home_settings.HomeDelta = 0;
                home_settings.SlowHome = 30;
                home_settings.FastHome = 30;
                home_settings.HomeFlags = 304;
                res = API.set_home_settings(Limits.azimuth_device_id, ref home_settings);
                if (res != Result.ok)
                {
                    throw new Exception("Unable to set homing parameters for azimuth axis");
                }

                res = API.command_save_settings(Limits.azimuth_device_id);
                if (res != Result.ok)
                {
                    throw new Exception("Unable to save setting for azimuth axis");
                }
            }
            catch (Exception x)
            {
                // The "Setting Error" prefix distinguishes this failure from the homing messages
                // shown in the same label.
                errorCode_Azi.Text = "Setting Error: " + x.Message;
                btnlogout.Click -= new EventHandler(btnlogout_Click);
                btnlogout.Click += new EventHandler(btnlogout_Click);
                errorImage.Visible = true;
                ErrorIdenticator.Visible = true;
                azi_error.Visible = true;
                Ele_error.Visible = true;
                using (StreamWriter sw = new StreamWriter(Limits.file_path, true))
                {
                    sw.WriteLine("DATE AND TIME\t\t: " + DateTime.Now.ToString() + "\nERROR DESCRIPTION\t: " + x.Message + "\nTRACE(SERVICE PRESONNEL):" + x.StackTrace.ToString() + "\n______________");
                }

            }
        }

        /// <summary>
        /// command_left starts continuous motion of the elevation axis, and this handler does not
        /// stop it; btnElevationStop_Click sends the stop.
        /// </summary>
        private void btnEleLeft_Click(object sender, EventArgs e)
        {
            try
            {
                res = API.command_left(Limits.elevation_device_id);
                if (res != Result.ok)
                {
                    throw new Exception("Unable to move elevation axis");
                }
            }
            catch (Exception x)
            {
                // No errorCode_Elev text is set in this catch, so the failure shows only through
                // the indicators and the log entry.
                btnlogout.Click -= new System.EventHandler(this.btnlogout_Click);
                btnlogout.Click += new System.EventHandler(this.btnlogout_Click);
                errorImage.Visible = true;
                ErrorIdenticator.Visible = true;
                azi_error.Visible = true;
                Ele_error.Visible = true;
                using (StreamWriter sw = new StreamWriter(Limits.file_path, true))
                {
                    sw.WriteLine("DATE AND TIME\t\t: " + DateTime.Now.ToString() + "\nERROR DESCRIPTION\t: " + x.Message + "\nTRACE(SERVICE PRESONNEL):" + x.StackTrace.ToString() + "\n______________");
                }
            }
        }
        /// <summary>
        /// Sends command_right to the elevation device, the opposite direction from
        /// btnEleLeft_Click's command_left.
        /// </summary>
        private void btnElevationLeft_Click(object sender, EventArgs e)
        {
            try
            {

                res = API.command_right(Limits.elevation_device_id);
                if (res != Result.ok)
                {
                    throw new Exception("Unable to move elevation axis");
                }
            }
            catch (Exception x)
            {
                errorCode_Elev.Text = x.Message;
                btnlogout.Click -= new System.EventHandler(this.btnlogout_Click);
                btnlogout.Click += new System.EventHandler(this.btnlogout_Click);
                errorImage.Visible = true;
                ErrorIdenticator.Visible = true;
                azi_error.Visible = true;
                Ele_error.Visible = true;
                using (StreamWriter sw = new StreamWriter(Limits.file_path, true))
                {
                    sw.WriteLine("DATE AND TIME\t\t: " + DateTime.Now.ToString() + "\nERROR DESCRIPTION\t: " + x.Message + "\nTRACE(SERVICE PRESONNEL):" + x.StackTrace.ToString() + "\n______________");
                }
            }
        }


        /// <summary>
        /// Sends command_stop to the elevation device. On failure, the label shows the message
        /// followed by the full stack trace.
        /// </summary>
        private void btnElevationStop_Click(object sender, EventArgs e)
        {
            try
            {
                res = API.command_stop(Limits.elevation_device_id);
                if (res != Result.ok)
                {
                    throw new Exception("Unable to stop elevation axis");
                }
            }
            catch (Exception x)
            {
                errorCode_Elev.Text = x.Message + x.StackTrace.ToString();
                btnlogout.Click -= new System.EventHandler(this.btnlogout_Click);
                btnlogout.Click += new System.EventHandler(this.btnlogout_Click);
                errorImage.Visible = true;
                ErrorIdenticator.Visible = true;
                azi_error.Visible = true;
                Ele_error.Visible = true;
                using (StreamWriter sw = new StreamWriter(Limits.file_path, true))
                {
                    sw.WriteLine("DATE AND TIME\t\t: " + DateTime.Now.ToString() + "\nERROR DESCRIPTION\t: " + x.Message + "\nTRACE(SERVICE PRESONNEL):" + x.StackTrace.ToString() + "\n______________");
                }

            }
        }


        /// <summary>
        /// The azimuth jog and stop handlers follow the elevation ones, reporting to errorCode_Azi
        /// instead.
        /// </summary>
        private void btnAziLeft_Click(object sender, EventArgs e)
        {
            try
            {
                res = API.command_left(Limits.azimuth_device_id);
                if (res != Result.ok)
                {
                    throw new Exception("Unable to move azimuth axis");
                }
            }
            catch (Exception x)
            {
                errorCode_Azi.Text = x.Message;
                btnlogout.Click -= new System.EventHandler(this.btnlogout_Click);
                btnlogout.Click += new System.EventHandler(this.btnlogout_Click);
                errorImage.Visible = true;
                ErrorIdenticator.Visible = true;
                azi_error.Visible = true;
                Ele_error.Visible = true;
                using (StreamWriter sw = new StreamWriter(Limits.file_path, true))
                {
                    sw.WriteLine("DATE AND TIME\t\t: " + DateTime.Now.ToString() + "\nERROR DESCRIPTION\t: " + x.Message + "\nTRACE(SERVICE PRESONNEL):" + x.StackTrace.ToString() + "\n______________");
                }
            }
        }
        /// <summary>
        /// command_right starts continuous azimuth motion, which lasts until btnAziStop_Click or
        /// another command is sent.
        /// </summary>
        private void btnAziRight_Click(object sender, EventArgs e)
        {
            try
            {
                res = API.command_right(Limits.azimuth_device_id);
                if (res != Result.ok)
                {
                    throw new Exception("Unable to move azimuth axis");
                }
            }
            catch (Exception x)
            {
                errorCode_Azi.Text = x.Message;
                btnlogout.Click -= new System.EventHandler(this.btnlogout_Click);
                btnlogout.Click += new System.EventHandler(this.btnlogout_Click);
                errorImage.Visible = true;
                ErrorIdenticator.Visible = true;
                azi_error.Visible = true;
                Ele_error.Visible = true;
                using (StreamWriter sw = new StreamWriter(Limits.file_path, true))
                {
                    sw.WriteLine("DATE AND TIME\t\t: " + DateTime.Now.ToString() + "\nERROR DESCRIPTION\t: " + x.Message + "\nTRACE(SERVICE PRESONNEL):" + x.StackTrace.ToString() + "\n______________");
                }
            }
        }

        /// <summary>
        /// Like the elevation stop, on failure the label shows the message followed by the full
        /// stack trace.
        /// </summary>
        private void btnAziStop_Click(object sender, EventArgs e)
        {
            try
            {
                res = API.command_stop(Limits.azimuth_device_id);
                if (res != Result.ok)
                {
                    throw new Exception("Unable to stop azimuth axis");
                }
            }
            catch (Exception x)
            {
                errorCode_Azi.Text = x.Message + x.StackTrace.ToString();
                btnlogout.Click -= new System.EventHandler(this.btnlogout_Click);
                btnlogout.Click += new System.EventHandler(this.btnlogout_Click);
                errorImage.Visible = true;
                ErrorIdenticator.Visible = true;
                azi_error.Visible = true;
                Ele_error.Visible = true;
                using (StreamWriter sw = new StreamWriter(Limits.file_path, true))
                {
                    sw.WriteLine("DATE AND TIME\t\t: " + DateTime.Now.ToString() + "\nERROR DESCRIPTION\t: " + x.Message + "\nTRACE(SERVICE PRESONNEL):" + x.StackTrace.ToString() + "\n______________");
                }
            }
  
  
            
  
}


    }

}
