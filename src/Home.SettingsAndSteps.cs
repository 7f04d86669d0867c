/*
 * Event handlers on the Home form for two motor axes, elevation and azimuth, each driven through
 * ximc.API by the device id held in _800R.Limits. TextChanged validators trim disallowed
 * characters from the input boxes as the user types. The save buttons check speed, acceleration,
 * deceleration, step and offset against the axis limits. They then write move settings to the
 * controller, read them back into the boxes, shift the calibrated position and travel borders by
 * the change in offset, and record that offset in Limits for the next save. The step buttons read
 * the axis status, snap the current position to a multiple of 2000, and command a move of step ×
 * 2000 from there. Every controller failure becomes an exception that the handler's catch block
 * shows on the error labels and appends to the log file at Limits.file_path; the form fields res
 * and status are shared by all handlers.
 */
#pragma warning disable

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Globalization;
using System.Text.RegularExpressions;

namespace _800R_Application
{
    public partial class Home : Form
    {
        /// <summary>
        /// A toggle for continuous elevation motion. Checking it sends command_right to the
        /// elevation controller, and clearing it sends command_stop. A non-ok result from either
        /// call is turned into an exception, so the single catch block below does all of the
        /// reporting.
        /// </summary>
        private void btnEleRightMove_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (btnEleRightMove.Checked == true)
                {

                    res = ximc.API.command_right(_800R.Limits.elevation_device_id);
                    if (res != ximc.Result.ok)
                    {
                        throw new Exception("Unable to elevation axis ");
                    }

                }
                else
                {
                    res = ximc.API.command_stop(_800R.Limits.elevation_device_id);
                    if (res != ximc.Result.ok)
                    {
                        throw new Exception("Unable to elevation axis ");
                    }
                }
            }
            catch (Exception ex)
            {


                // The error path used by each handler here: the message goes to the elevation
                // error label, and the error image, the indicator and both axis error markers are
                // made visible.
                errorCode_Elev.Text = ex.Message;
                // The subscription is removed before it is added, so it stands once.
                btnlogout.Click -= new EventHandler(btnlogout_Click);
                btnlogout.Click += new EventHandler(btnlogout_Click);
                errorImage.Visible = true;
                ErrorIdenticator.Visible = true;
                azi_error.Visible = true;
                Ele_error.Visible = true;

                // The log is opened for appending and closed by the using block on each error, so
                // entries add up in order. Each entry holds the time, the message, the stack trace
                // and a separator line. DateTime.Now.ToString uses the thread culture, which is
                // en-US once any step button has run.
                using (StreamWriter writer = new StreamWriter(_800R.Limits.file_path, true))
                { writer.WriteLine("DATE AND TIME\t\t: " + DateTime.Now.ToString() + "\nERROR DESCRIPTION\t: " + ex.Message + "\nTRACE(SERVICE PRESONNEL):" + ex.StackTrace.ToString() + "\n______________"); }

            }
        }





        /// <summary>
        /// Runs on every change to the azimuth position box. Any character other than a digit, '-',
        /// '.' or ',' brings a warning and removes the last character. Assigning Text raises
        /// TextChanged again, so the handler re-runs on the shorter text. A bad character that is
        /// not last is trimmed from the end one step at a time, with a warning each time: for
        /// example "1a23" becomes "1a2", then "1a", then "1".
        /// </summary>
        private void Azimuthposition_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (Regex.IsMatch(Azimuthposition.Text, @"[^0-9-.,]"))
                {
                    MessageBox.Show("Please enter only numbers.", "Warning!");
                    Azimuthposition.Text = Azimuthposition.Text.Remove(Azimuthposition.Text.Length - 1);
                }
                // A comma only brings a warning and is left in the text. Parsing later under en-US
                // treats it differently from a point.
                if (Azimuthposition.Text.Contains(","))
                {
                    MessageBox.Show("Please Use '.' instead of ','", "Warning!");
                }
            }
            catch
            {
                // Any exception in the check clears the box. Clearing it raises TextChanged once
                // more, and an empty string passes.
                Azimuthposition.Text = "";
            }

        }






        /// <summary>
        /// Same rules as the azimuth position box: digits, '-', '.' and ',' are kept, anything else
        /// is trimmed from the end with a warning, and a comma is only warned about.
        /// </summary>
        private void ElevationPosition_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (Regex.IsMatch(ElevationPosition.Text, @"[^0-9-.,]"))
                {
                    MessageBox.Show("Please enter only numbers.", "Warning!");
                    ElevationPosition.Text = ElevationPosition.Text.Remove(ElevationPosition.Text.Length - 1);
                }
                if (ElevationPosition.Text.Contains(","))
                {
                    MessageBox.Show("Please Use '.' instead of ','", "Warning!");
                }
            }
            catch
            {
                ElevationPosition.Text = "";
            }



        }

        /// <summary>
        /// Speed, acceleration and deceleration boxes accept digits only, so they hold whole
        /// non-negative numbers. A 0 passes here and is rejected later by the save check.
        /// </summary>
        private void btn_Elevelocity_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (Regex.IsMatch(btn_Elevelocity.Text, @"[^0-9]"))
                {
                    MessageBox.Show("Please enter only numbers.", "Warning!");
                    btn_Elevelocity.Text = btn_Elevelocity.Text.Remove(btn_Elevelocity.Text.Length - 1);
                }
            }
            catch
            {
                btn_Elevelocity.Text = "";
            }
        }

        /// <summary>
        /// Digits only, with the same trimming as the elevation speed box.
        /// </summary>
        private void btn_EleAcce_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (Regex.IsMatch(btn_EleAcce.Text, @"[^0-9]"))
                {
                    MessageBox.Show("Please enter only numbers.", "Warning!");
                    btn_EleAcce.Text = btn_EleAcce.Text.Remove(btn_EleAcce.Text.Length - 1);
                }
            }
            catch
            {
                btn_EleAcce.Text = "";
            }
        }

        /// <summary>
        /// Digits only. The value may later be replaced by "41" during a save.
        /// </summary>
        private void btnEleDece_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (Regex.IsMatch(btnEleDece.Text, @"[^0-9]"))
                {
                    MessageBox.Show("Please enter only numbers.", "Warning!");
                    btnEleDece.Text = btnEleDece.Text.Remove(btnEleDece.Text.Length - 1);
                }


            }
            catch
            {
                btnEleDece.Text = "";
            }
        }

        /// <summary>
        /// Step boxes allow digits, '.' and ',' but no '-', so a typed step is never negative.
        /// </summary>
        private void btnEleStep_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (Regex.IsMatch(btnEleStep.Text, @"[^0-9,.]"))
                {
                    MessageBox.Show("Please enter only numbers.", "Warning!");
                    btnEleStep.Text = btnEleStep.Text.Remove(btnEleStep.Text.Length - 1);
                }
                if (btnEleStep.Text.Contains(","))
                {
                    MessageBox.Show("Please Use '.' instead of ','", "Warning!");
                }


            }
            catch
            {
                btnEleStep.Text = "";
            }
        }

        /// <summary>
        /// Azimuth speed: digits only, trimmed from the end on a bad character.
        /// </summary>
        private void btnAziVelo_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (Regex.IsMatch(btnAziVelo.Text, @"[^0-9]"))
                {
                    MessageBox.Show("Please enter only numbers.", "Warning!");
                    btnAziVelo.Text = btnAziVelo.Text.Remove(btnAziVelo.Text.Length - 1);
                }
            }
            catch
            {
                btnAziVelo.Text = "";
            }
        }

        /// <summary>
        /// Azimuth acceleration: digits only, same handling.
        /// </summary>
        private void btnAziAcce_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (Regex.IsMatch(btnAziAcce.Text, @"[^0-9]"))
                {
                    MessageBox.Show("Please enter only numbers.", "Warning!");
                    btnAziAcce.Text = btnAziAcce.Text.Remove(btnAziAcce.Text.Length - 1);
                }
            }
            catch
            {
                btnAziAcce.Text = "";
            }
        }

        /// <summary>
        /// Azimuth deceleration: digits only, same handling.
        /// </summary>
        private void btnAziDece_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (Regex.IsMatch(btnAziDece.Text, @"[^0-9]"))
                {
                    MessageBox.Show("Please enter only numbers.", "Warning!");
                    btnAziDece.Text = btnAziDece.Text.Remove(btnAziDece.Text.Length - 1);
                }
            }
            catch
            {
                btnAziDece.Text = "";
            }
        }

        /// <summary>
        /// Azimuth step box for the settings panel: digits, '.' and ',' only, with a comma warning.
        /// </summary>
        private void btnAziStepSize_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (Regex.IsMatch(btnAziStepSize.Text, @"[^0-9.,]"))
                {
                    MessageBox.Show("Please enter only numbers.", "Warning!");
                    btnAziStepSize.Text = btnAziStepSize.Text.Remove(btnAziStepSize.Text.Length - 1);
                }
                if (btnAziStepSize.Text.Contains(","))
                {
                    MessageBox.Show("Please Use '.' instead of ','", "Warning!");
                }
            }
            catch
            {
                btnAziStepSize.Text = "";
            }
        }




        /// <summary>
        /// Saves the elevation settings in a fixed order. It validates the inputs, raises small
        /// acceleration and deceleration values, writes the move settings, reads them back, shifts
        /// the calibrated position and the borders by the offset change, and finally stores the
        /// offset. Each controller call must succeed before the next one runs.
        /// </summary>
        private void btnEleSave_Click(object sender, EventArgs e)
        {
             // Speed, acceleration and deceleration must be whole numbers from 1 to the axis
             // maximum. The step must be above 0 and below maximum + 1, and the offset a whole
             // number within its limits. If any one fails, or a box holds no such number, nothing
             // is sent.
             try
             {
             // Worked bounds: with a velocity maximum of 100, ">= 100 + 1" rejects 101 and accepts
             // 100, so 1 to 100 pass. With a step maximum of 360, 360.5 passes because only values
             // from 361 up fail. The offset is read with int.Parse, so "2.5" throws a
             // FormatException and ends in the catch block, not in a warning.
             if((int.Parse(btn_Elevelocity.Text) <=0 || int.Parse(btn_Elevelocity.Text) >= _800R.Limits.ele_Maxi_Velo + 1) || 
                (int.Parse(btnEleDece.Text) <= 0 || int.Parse(btnEleDece.Text) >= _800R.Limits.ele_Maxi_Dece + 1) || 
                (int.Parse(btn_EleAcce.Text) <= 0 || int.Parse(btn_EleAcce.Text) >= _800R.Limits.ele_Maxi_Acce + 1 )||
                (float.Parse(btnEleStep.Text) <= 0 || float.Parse(btnEleStep.Text) >= _800R.Limits.ele_Maxi_Step + 1) ||
                (int.Parse(txt_elevation_offset.Text) < _800R.Limits.ele_Maxi_NEGoffset || int.Parse(txt_elevation_offset.Text) > _800R.Limits.ele_Maxi_POSoffset) )
                {
                             
               // This branch checks each field again on its own, so the user gets one warning per
               // bad field, in the order velocity, deceleration, acceleration, step, offset.
               if (int.Parse(btn_Elevelocity.Text) <= 0 || int.Parse(btn_Elevelocity.Text) >= _800R.Limits.ele_Maxi_Velo + 1)
               {
                   MessageBox.Show("please enter velocity between 0 and " + _800R.Limits.ele_Maxi_Velo, "Warning!");

               }
               if (int.Parse(btnEleDece.Text) <= 0 || int.Parse(btnEleDece.Text) >= _800R.Limits.ele_Maxi_Dece + 1)
               {
                   MessageBox.Show("please enter deceleration between 0 and " + _800R.Limits.ele_Maxi_Dece, "Warning!");

               }
               if (int.Parse(btn_EleAcce.Text) <= 0 || int.Parse(btn_EleAcce.Text) >= _800R.Limits.ele_Maxi_Acce + 1)
               {
                   MessageBox.Show("please enter acceleration between 0 and " + _800R.Limits.ele_Maxi_Acce, "Warning!");

               }
                if (float.Parse(btnEleStep.Text) <= 0 || float.Parse(btnEleStep.Text) >= _800R.Limits.ele_Maxi_Step + 1)
               {
                   MessageBox.Show("please enter stepsize between 0 and " + _800R.Limits.ele_Maxi_Step, "Warning!");

               }

            // The offset is checked again here with float.Parse, but only text that int.Parse
            // already read gets this far.
            if(float.Parse(txt_elevation_offset.Text) < _800R.Limits.ele_Maxi_NEGoffset || float.Parse(txt_elevation_offset.Text) >_800R.Limits.ele_Maxi_POSoffset)
            {
                   MessageBox.Show(string.Format("please enter offset between {0} and {1}" , _800R.Limits.ele_Maxi_NEGoffset, _800R.Limits.ele_Maxi_POSoffset), "Warning!");
            }


        }

            else
               {
            
                        // If either acceleration or deceleration is 40 or below, both are set to
                        // 41. Assigning Text runs their digit validators, which accept "41".
                        // Example: acceleration 30 and deceleration 200 both become 41, each is
                        // sent as 41 / 6 = 6, and both read back as 36.
                        if (ushort.Parse(btn_EleAcce.Text) <= 40 || short.Parse(btnEleDece.Text) <= 40)
                        {
                            btn_EleAcce.Text = "41";
                            btnEleDece.Text = "41";
                   
                        }


                         // Fields of a new struct start at their zero defaults. Only Speed, Accel
                         // and Decel are set before it is sent.
                         ximc.move_settings_t ms;
                         ms = new ximc.move_settings_t();

                         // The controller speed is the entry times 33. For example, 10 becomes
                         // 330, and the read-back below divides by 33 to show 10 again.
                         ms.Speed = ushort.Parse(btn_Elevelocity.Text) * (33u);
                         // Integer division stores entry / 6 with the remainder dropped. For
                         // example, 100 sends 16, and the read-back below shows 96.
                         ms.Accel = ushort.Parse(btn_EleAcce.Text) / (6u);
                         ms.Decel = ushort.Parse(btnEleDece.Text) / (6u);


                         // res is a form field shared with the other handlers. It holds the result
                         // of the most recent controller call.
                         res = ximc.API.set_move_settings(_800R.Limits.elevation_device_id, ref ms);

                         if (res != ximc.Result.ok)
                         {
                             throw new Exception("Unable to set user setting");
                         }

                         // The validated step is copied into the box that the elevation step
                         // buttons read. The step is not sent to the controller.
                         ElevationStepSize.Text = btnEleStep.Text;

                         ximc.move_settings_t ms1;
                         ms1 = new ximc.move_settings_t();

                         // The settings are read back so that the boxes show what the controller
                         // holds, not what was typed.
                         res = ximc.API.get_move_settings(_800R.Limits.elevation_device_id, ref ms1);

                         if (res != ximc.Result.ok)
                         {
                             throw new Exception("Unable to retreive the  user setting ");
                         }



                     
                         // Read-back reverses the scaling with integer arithmetic: a stored Speed
                         // of 330 shows as 10, and an Accel of 16 shows as 96.
                         btn_Elevelocity.Text = ((ms1.Speed) / (33)).ToString();
                         btn_EleAcce.Text = ((ms1.Accel) * (6)).ToString();
                         btnEleDece.Text = ((ms1.Decel) * (6)).ToString();
                         // Copies back the step box text, which its own validator may already have
                         // trimmed.
                         btnEleStep.Text = ElevationStepSize.Text;
                         ximc.get_position_calb_t pos_c = new ximc.get_position_calb_t();
                         // The same calibration struct is passed to both get_position_calb and
                         // set_position_calb, so the position is read and written in one scale.
                         ximc.calibration_t cal = new ximc.calibration_t();
                         cal.MicrostepMode = 9;
                         cal.A = 1.00;
                         res = ximc.API.get_position_calb(_800R.Limits.elevation_device_id, ref pos_c, ref cal);
                         if (res != ximc.Result.ok)
                         {
                             throw new Exception("Unable to get positional settings setting ");
                         }

                         ximc.set_position_calb_t c;
                         c = new ximc.set_position_calb_t();

                         // The position moves by (new offset − last offset) × 2000. Example: last
                         // offset 2, new offset 5 and encoder 40000 give 40000 + 10000 − 4000 =
                         // 46000. Saving 5 again adds 10000 − 10000 = 0, so repeated saves do not
                         // stack. The long cast drops any fraction of the stored float, which only
                         // ever holds whole numbers that int.Parse accepted.
                         c.EncPosition = (pos_c.EncPosition + (long.Parse(txt_elevation_offset.Text) * 2000)) - ((long)_800R.Limits.elevation_last_offset * 2000);
                         // The calibrated position takes the same shift as the encoder count, in
                         // float.
                         c.Position = (pos_c.Position + (float.Parse(txt_elevation_offset.Text) * 2000)) - (_800R.Limits.elevation_last_offset * 2000);

                 
            res = ximc.API.set_position_calb(_800R.Limits.elevation_device_id, ref c, ref cal);

            if (res != ximc.Result.ok)
            {
                throw new Exception("Unable to set positional settings setting ");
            }

            ximc.edges_settings_t ed;
            ed = new ximc.edges_settings_t();
            ed.BorderFlags = 0x0F;
            // The borders sit 364000 on either side of offset × 2000, so they move with the
            // shifted position. Example: offset 5 gives a left border of −354000 and a right
            // border of 374000.
            ed.LeftBorder = -364000 + ((int.Parse(txt_elevation_offset.Text) * 2000));
            ed.RightBorder = 364000 + ((int.Parse(txt_elevation_offset.Text) * 2000));

            res = ximc.API.set_edges_settings(_800R.Limits.elevation_device_id, ref ed);

            if (res != ximc.Result.ok)
            {
                throw new Exception("Unable to set border parameters for elevation axis");
            }
            // The offset is stored only after all five controller calls succeed. It is the
            // baseline that the next save subtracts.
            _800R.Limits.elevation_last_offset = float.Parse(txt_elevation_offset.Text);
                 }
             }

                 catch (Exception ex)
                 {
            
                errorImage.Visible = true;
                ErrorIdenticator.Visible = true;
                // Same reporting as the other handlers, with "Error: " before the message on the
                // elevation label.
                errorCode_Elev.Text = ("Error: " + ex.Message);
                btnlogout.Click -= new EventHandler(btnlogout_Click);
                btnlogout.Click += new EventHandler(btnlogout_Click);
                errorImage.Visible = true;
                ErrorIdenticator.Visible = true;
                azi_error.Visible = true;
                Ele_error.Visible = true;

                using (StreamWriter writer = new StreamWriter(_800R.Limits.file_path, true))
                { writer.WriteLine("DATE AND TIME\t\t: " + DateTime.Now.ToString() + "\nERROR DESCRIPTION\t: " + ex.Message + "\nTRACE(SERVICE PRESONNEL):" + ex.StackTrace.ToString() + "\n______________"); }

                
                     }
}

        /// <summary>
        /// Azimuth counterpart of the elevation save. It uses the same steps, order and scaling
        /// with the azi_ limits, the azimuth device and azimuth_last_offset.
        /// </summary>
        private void btnAzisave_Click(object sender, EventArgs e)
        {
             try
             {
             // The same range form as for elevation: whole 1 to maximum for the rates, a step
             // above 0 and below maximum + 1, and a whole offset within the negative and positive
             // limits.
             if ((int.Parse(btnAziVelo.Text) <=0 || int.Parse(btnAziVelo.Text) >= _800R.Limits.azi_Maxi_Velo + 1) || 
                (int.Parse(btnAziDece.Text) <= 0 || int.Parse(btnAziDece.Text) >= _800R.Limits.azi_Maxi_Dece + 1) || 
                (int.Parse(btnAziAcce.Text) <= 0 || int.Parse(btnAziAcce.Text) >= _800R.Limits.azi_Maxi_Acce + 1) ||
                (float.Parse(btnAziStepSize.Text) <= 0 || float.Parse(btnAziStepSize.Text) >= _800R.Limits.azi_Maxi_Step + 1) ||
                (int.Parse(txt_azimuth_offset.Text) < _800R.Limits.azi_Maxi_NEGoffset || int.Parse(txt_azimuth_offset.Text) > _800R.Limits.azi_Maxi_POSoffset))
            
            
                {                   

               if (int.Parse(btnAziVelo.Text) <= 0 || int.Parse(btnAziVelo.Text) >= _800R.Limits.azi_Maxi_Velo + 1)
               {
                   MessageBox.Show("please enter velocity between 0 and " + _800R.Limits.azi_Maxi_Velo, "Warning!");

               }
               if (int.Parse(btnAziDece.Text) <= 0 || int.Parse(btnAziDece.Text) >= _800R.Limits.azi_Maxi_Dece + 1)
               {
                   MessageBox.Show("please enter deceleration between 0 and " + _800R.Limits.azi_Maxi_Dece, "Warning!");

               }
               if (int.Parse(btnAziAcce.Text) <= 0 || int.Parse(btnAziAcce.Text) >= _800R.Limits.azi_Maxi_Acce + 1)
               {
                   MessageBox.Show("please enter acceleration between 0 and " + _800R.Limits.azi_Maxi_Acce, "Warning!");

               }
                if (float.Parse(btnAziStepSize.Text) <= 0 || float.Parse(btnAziStepSize.Text)>= _800R.Limits.azi_Maxi_Step+1)
               {
                   MessageBox.Show("please enter stepsize between 0 and " + _800R.Limits.azi_Maxi_Step, "Warning!");

               }
            
                if (float.Parse(txt_azimuth_offset.Text) < _800R.Limits.azi_Maxi_NEGoffset || float.Parse(txt_azimuth_offset.Text) > _800R.Limits.azi_Maxi_POSoffset)
                {
                    MessageBox.Show(string.Format("please enter offset between {0} and {1}", _800R.Limits.azi_Maxi_NEGoffset, _800R.Limits.azi_Maxi_POSoffset), "Warning!");
                }

            }
             else
             {
            
                           // Same rule as for elevation: if either rate is 40 or below, both
                           // become 41.
                           if (ushort.Parse(btnAziAcce.Text) <= 40 || short.Parse(btnAziDece.Text) <= 40)
                            {
                                btnAziAcce.Text = "41";
                                btnAziDece.Text = "41";
                   
                            }

                            ximc.move_settings_t ms;
                            ms = new ximc.move_settings_t();

                            // Convert.ToUInt16 parses the digit-only text. Speed is multiplied by
                            // 33 and the rates divided by 6 with the remainder dropped, so 60 is
                            // sent as 10 and reads back as 60.
                            ms.Speed = System.Convert.ToUInt16(btnAziVelo.Text) * (33u);
                            ms.Accel = System.Convert.ToUInt16(btnAziAcce.Text) / (6u);
                            ms.Decel = System.Convert.ToUInt16(btnAziDece.Text) / (6u);


                            res = ximc.API.set_move_settings(_800R.Limits.azimuth_device_id, ref ms);

                            if (res != ximc.Result.ok)
                            {
                                throw new Exception("Unable to set user setting");
                            }

                            // The step is copied into the box that the azimuth step buttons use.
                            AzimuthStepSize.Text = btnAziStepSize.Text;

                            ximc.move_settings_t ms1;
                            ms1 = new ximc.move_settings_t();

                            res = ximc.API.get_move_settings(_800R.Limits.azimuth_device_id, ref ms1);

                            if (res != ximc.Result.ok)
                            {
                                throw new Exception("Unable to retreive user setting");
                            }

                            // Read-back shows the stored values: a Speed of 330 shows as 10, and
                            // an Accel of 16 shows as 96.
                            btnAziVelo.Text = ((ms1.Speed) / (33)).ToString();
                            btnAziAcce.Text = ((ms1.Accel) * (6)).ToString();
                            btnAziDece.Text = ((ms1.Decel) * (6)).ToString();
                            btnAziStepSize.Text = AzimuthStepSize.Text;

                            ximc.get_position_calb_t pos_c = new ximc.get_position_calb_t();
                            ximc.calibration_t cal = new ximc.calibration_t();
                            // The calibration values are the same as for elevation, and the struct
                            // is shared by the get and set calls below.
                            cal.MicrostepMode = 9;
                            cal.A = 1.00;
                            res = ximc.API.get_position_calb(_800R.Limits.azimuth_device_id, ref pos_c, ref cal);
                            if (res != ximc.Result.ok)
                            {
                                throw new Exception("Unable to get positional settings setting ");
                            }

                            ximc.set_position_calb_t c;

                            c = new ximc.set_position_calb_t();

                            // The same offset shift: with last offset 0 and new offset 3, the
                            // encoder count grows by 6000.
                            c.EncPosition = pos_c.EncPosition + (long.Parse(txt_azimuth_offset.Text) * 2000) - ((long)_800R.Limits.azimuth_last_offset * 2000);

                            c.Position = pos_c.Position + (float.Parse(txt_azimuth_offset.Text) * 2000) - _800R.Limits.azimuth_last_offset * 2000;

                            res = ximc.API.set_position_calb(_800R.Limits.azimuth_device_id, ref c, ref cal);

                            if (res != ximc.Result.ok)
                            {
                                throw new Exception("Unable to set positional settings setting ");
                            }

                            ximc.edges_settings_t ed;
                            ed = new ximc.edges_settings_t();
                            ed.BorderFlags = 0x0F;
                            // The borders are placed ±364000 around offset × 2000, as for
                            // elevation.
                            ed.LeftBorder = -364000 + ((int.Parse(txt_azimuth_offset.Text) * 2000));
                            ed.RightBorder = 364000 + ((int.Parse(txt_azimuth_offset.Text) * 2000));

                            res = ximc.API.set_edges_settings(_800R.Limits.azimuth_device_id, ref ed);

                            if (res != ximc.Result.ok)
                            {
                                throw new Exception("Unable to set border parameters for elevation axis");
                            }

                            // Becomes the baseline for the next azimuth save, and is stored only
                            // after every call has succeeded.
                            _800R.Limits.azimuth_last_offset = float.Parse(txt_azimuth_offset.Text);
                    }
             }

                    catch (Exception ex)
                     {
            
                errorImage.Visible = true;
                ErrorIdenticator.Visible = true;
                // Reports on the azimuth label with an "Error: " prefix, and otherwise matches the
                // elevation path.
                errorCode_Azi.Text =("Error: "+ ex.Message);
                btnlogout.Click -= new EventHandler(btnlogout_Click);
                btnlogout.Click += new EventHandler(btnlogout_Click);
                errorImage.Visible = true;
                ErrorIdenticator.Visible = true;
                azi_error.Visible = true;
                Ele_error.Visible = true;

                using (StreamWriter writer = new StreamWriter(_800R.Limits.file_path, true))
                { writer.WriteLine("DATE AND TIME\t\t: " + DateTime.Now.ToString() + "\nERROR DESCRIPTION\t: " + ex.Message + "\nTRACE(SERVICE PRESONNEL):" + ex.StackTrace.ToString() + "\n______________"); }
                    
                     }


                
        }

        /// <summary>
        /// This box is typed into by the user and is also written by the elevation save. The rules
        /// are digits, '.' and ',', with a comma warning.
        /// </summary>
        private void ElevationStepSize_TextChanged(object sender, EventArgs e)
        {

            try
            {
                if (Regex.IsMatch(ElevationStepSize.Text, @"[^0-9.,]"))
                {
                    MessageBox.Show("Please enter only numbers.", "Warning!");

                    ElevationStepSize.Text = ElevationStepSize.Text.Remove(ElevationStepSize.Text.Length - 1);
                }
                if (ElevationStepSize.Text.Contains(","))
                {
                    MessageBox.Show("Please Use '.' instead of ','", "Warning!");
                }
            }
            catch
            {
                ElevationStepSize.Text = "";
            }
        }

        /// <summary>
        /// Same rules for the azimuth step box, which the azimuth save also writes.
        /// </summary>
        private void AzimuthStepSize_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (Regex.IsMatch(AzimuthStepSize.Text, @"[^0-9.,]"))
                {
                    MessageBox.Show("Please enter only numbers.", "Warning!");
                    AzimuthStepSize.Text = AzimuthStepSize.Text.Remove(AzimuthStepSize.Text.Length - 1);
                }
                if (AzimuthStepSize.Text.Contains(","))
                {
                    MessageBox.Show("Please Use '.' instead of ','", "Warning!");
                }
            }
            catch
            {
                AzimuthStepSize.Text = "";
            }
        }

        /// <summary>
        /// Moves elevation down by the step size. The target is the current position rounded to a
        /// multiple of 2000, minus step × 2000.
        /// </summary>
        private void btnEleStepLeft_Click(object sender, EventArgs e)
        {
            // An empty box becomes "0", which passes the validator. A step of 0 then moves the
            // axis only onto the nearest multiple of 2000.
            if (ElevationStepSize.Text == "")
            {
                ElevationStepSize.Text = "0";

            }

            try {

                // The culture is set to en-US so '.' parses as the decimal separator in the step
                // size, and a ',' throws. The setting stays on this UI thread afterwards.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");


                // Here the range is 0 to the maximum with both ends included. NumberStyles.Float
                // does not allow a thousands separator, so "1,5" throws and goes to the catch
                // block.
                if ((float.Parse(ElevationStepSize.Text, NumberStyles.Float) <= _800R.Limits.ele_Maxi_Step && float.Parse(ElevationStepSize.Text, NumberStyles.Float) >= 0))
                {

                    // Fills the shared status field, and the move target is taken from its
                    // CurPosition.
                    res = ximc.API.get_status(_800R.Limits.elevation_device_id, ref status);


                    if (res != ximc.Result.ok)
                    {
                        throw new Exception("Unable to update elevation status");
                    }





                    Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");

                    // decimal.Round rounds halves to even. Example: CurPosition 10300 gives 5.15 →
                    // 5 → 10000, and a step of 1.5 gives 10000 − 3000 = 7000. Also, 11000 gives
                    // 5.5 → 6 → 12000. decimal.Parse uses the en-US culture set above.
                    decimal target = decimal.Round(((decimal)status.CurPosition) / 2000) * 2000 - ((decimal.Parse(ElevationStepSize.Text)) * 2000);

                    // Casting decimal to int drops the fraction toward zero. With a step of 0.0003
                    // from 10000, the target is 9999.4, which is sent as 9999.
                    res = ximc.API.command_move(_800R.Limits.elevation_device_id, (int)target, 0);

                    if (res != ximc.Result.ok)
                    {
                        throw new Exception("Unable to move elevation axis");
                    }
                }



                else
                {

                    MessageBox.Show("Please enter within 0° to 360° ", "Warning!");

                }


            }

            catch (Exception ex)
            {

                
                // Reports on the elevation label without a prefix, then re-hooks logout, shows the
                // markers and appends to the log.
                errorImage.Visible = true;
                ErrorIdenticator.Visible = true;
                errorCode_Elev.Text = (ex.Message);
                btnlogout.Click -= new EventHandler(btnlogout_Click);
                btnlogout.Click += new EventHandler(btnlogout_Click);
                errorImage.Visible = true;
                ErrorIdenticator.Visible = true;
                azi_error.Visible = true;
                Ele_error.Visible = true;

                using (StreamWriter writer = new StreamWriter(_800R.Limits.file_path, true))
                { writer.WriteLine("DATE AND TIME\t\t: " + DateTime.Now.ToString() + "\nERROR DESCRIPTION\t: " + ex.Message + "\nTRACE(SERVICE PRESONNEL):" + ex.StackTrace.ToString() + "\n______________"); }
                
            }
        }

        /// <summary>
        /// Moves elevation up by the step size from the snapped position, with the same empty-box
        /// and range handling as the left button.
        /// </summary>
        private void btnEleStepRight_Click(object sender, EventArgs e)
        {
            if (ElevationStepSize.Text == "")
            {
                ElevationStepSize.Text = "0";

            }

            try {


                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");


                if ((float.Parse(ElevationStepSize.Text, NumberStyles.Float) <= _800R.Limits.ele_Maxi_Step && float.Parse(ElevationStepSize.Text, NumberStyles.Float) >= 0))
                {


                    res = ximc.API.get_status(_800R.Limits.elevation_device_id, ref status);


                    if (res != ximc.Result.ok)
                    {
                        throw new Exception("Unable to update elevation axis");
                    }



                    Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");


                    // Example: CurPosition 10300 snaps to 10000, and a step of 1.5 gives 13000.
                    decimal target = (decimal.Round(((decimal)status.CurPosition) / 2000) * 2000) + ((decimal.Parse(ElevationStepSize.Text)) * 2000);

                    res = ximc.API.command_move(_800R.Limits.elevation_device_id, (int)target, 0);

                    if (res != ximc.Result.ok)
                    {
                        throw new Exception("Unable to move elevation axis");
                    }


                }



                else
                {

                    MessageBox.Show("Please enter within 0° to 360° ", "Warning!");

                }


            }

            catch (Exception ex)
            {

                
                errorImage.Visible = true;
                ErrorIdenticator.Visible = true;
                // The same error path as the left step button.
                errorCode_Elev.Text = (ex.Message);
                btnlogout.Click -= new EventHandler(btnlogout_Click);
                btnlogout.Click += new EventHandler(btnlogout_Click);
                errorImage.Visible = true;
                ErrorIdenticator.Visible = true;
                azi_error.Visible = true;
                Ele_error.Visible = true;

                using (StreamWriter writer = new StreamWriter(_800R.Limits.file_path, true))
                { writer.WriteLine("DATE AND TIME\t\t: " + DateTime.Now.ToString() + "\nERROR DESCRIPTION\t: " + ex.Message + "\nTRACE(SERVICE PRESONNEL):" + ex.StackTrace.ToString() + "\n______________"); }
              
            }
        }

        /// <summary>
        /// Moves azimuth up by step × 2000 from the current position rounded to a multiple of 2000.
        /// </summary>
        private void AziRightStep_Click(object sender, EventArgs e)
        {
            if (AzimuthStepSize.Text == "" )
            {
                AzimuthStepSize.Text = "0";

            }

            try
            {

                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");

                if ((float.Parse(AzimuthStepSize.Text, NumberStyles.Float) <= _800R.Limits.azi_Maxi_Step && float.Parse(AzimuthStepSize.Text, NumberStyles.Float) >= 0))
                {
                    res = ximc.API.get_status(_800R.Limits.azimuth_device_id, ref status);


                    if (res != ximc.Result.ok)
                    {
                        throw new Exception("Unable to update azimuth axis");
                    }

                   

                    Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");

                    // Halves round to even: 13000 / 2000 = 6.5 → 6 → 12000, then a step of 2 gives
                    // 16000.
                    decimal target = (decimal.Round(((decimal)status.CurPosition) / 2000) * 2000) + ((decimal.Parse(AzimuthStepSize.Text)) * 2000);

                    res = ximc.API.command_move(_800R.Limits.azimuth_device_id, (int)target, 0);

                    if (res != ximc.Result.ok)
                    {
                        throw new Exception("Unable to move azimuth axis");
                    }


                }



                else
                {
                    
                    MessageBox.Show("Please enter within 0° to 360° ", "Warning!");

                }


            }

            catch (Exception ex)
            {

                
                errorImage.Visible = true;
                ErrorIdenticator.Visible = true;
                // Reports on the azimuth label.
                errorCode_Azi.Text =( ex.Message);
                btnlogout.Click -= new EventHandler(btnlogout_Click);
                btnlogout.Click += new EventHandler(btnlogout_Click);
                errorImage.Visible = true;
                ErrorIdenticator.Visible = true;
                azi_error.Visible = true;
                Ele_error.Visible = true;

                using (StreamWriter writer = new StreamWriter(_800R.Limits.file_path, true))
                { writer.WriteLine("DATE AND TIME\t\t: " + DateTime.Now.ToString() + "\nERROR DESCRIPTION\t: " + ex.Message + "\nTRACE(SERVICE PRESONNEL):" + ex.StackTrace.ToString() + "\n______________"); }
               
            }

        }

        /// <summary>
        /// Moves azimuth down by step × 2000 from the snapped position. An empty box is treated as
        /// 0.
        /// </summary>
        private void AziLeftStep_Click_1(object sender, EventArgs e)
        {
            if (AzimuthStepSize.Text == "")
            {
                AzimuthStepSize.Text = "0";
            }
             

            try
            {

                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");

                if ((float.Parse(AzimuthStepSize.Text, NumberStyles.Float) <= _800R.Limits.azi_Maxi_Step && float.Parse(AzimuthStepSize.Text, NumberStyles.Float) >= 0))
                {
                    res = ximc.API.get_status(_800R.Limits.azimuth_device_id, ref status);


                    if (res != ximc.Result.ok)
                    {
                        throw new Exception("Unable to update azimuth axis status");
                    }


                    Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");

                    // Example: CurPosition 7900 gives 3.95 → 4 → 8000, and a step of 0.5 gives
                    // 7000.
                    decimal target = decimal.Round(((decimal)status.CurPosition) / 2000) * 2000 - ((decimal.Parse(AzimuthStepSize.Text)) * 2000);

                    res = ximc.API.command_move(_800R.Limits.azimuth_device_id, (int)target, 0);

                    if (res != ximc.Result.ok)
                    {
                        throw new Exception("Unable to move azimuth axis");
                    }

                }



                else
                {

                    MessageBox.Show("Please enter within 0° to 360° ", "Warning!");

                }


            }

            catch (Exception ex)
            {

                errorImage.Visible = true;
                ErrorIdenticator.Visible = true;
                // The same azimuth error path as the right step button.
                errorCode_Azi.Text = (ex.Message);
                btnlogout.Click -= new EventHandler(btnlogout_Click);
                btnlogout.Click += new EventHandler(btnlogout_Click);
                errorImage.Visible = true;
                ErrorIdenticator.Visible = true;
                azi_error.Visible = true;
                Ele_error.Visible = true;

                using (StreamWriter writer = new StreamWriter(_800R.Limits.file_path, true))
                { writer.WriteLine("DATE AND TIME\t\t: " + DateTime.Now.ToString() + "\nERROR DESCRIPTION\t: " + ex.Message + "\nTRACE(SERVICE PRESONNEL):" + ex.StackTrace.ToString() + "\n______________"); }
                
            }

        }


        /// <summary>
        /// The delta boxes follow the position-box rules, so a '-' sign is allowed along with
        /// digits, '.' and ','.
        /// </summary>
        private void EleDelta_TextChanged_1(object sender, EventArgs e)
        {

            try
            {
                if (Regex.IsMatch(EleDelta.Text, @"[^0-9-.,]"))
                {
                    MessageBox.Show("Please enter only numbers.", "Warning!");

                    EleDelta.Text = EleDelta.Text.Remove(EleDelta.Text.Length - 1);
                }
                if (EleDelta.Text.Contains(","))
                {
                    MessageBox.Show("Please Use '.' instead of ','", "Warning!");
                }
            }
            catch
            {
                EleDelta.Text = "";
            }

        }

        /// <summary>
        /// Same rules for the azimuth delta box: bad characters are trimmed from the end, and a
        /// comma is warned about but kept.
        /// </summary>
        private void AziDelta_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (Regex.IsMatch(AziDelta.Text, @"[^0-9-.,]"))
                {
                    MessageBox.Show("Please enter only numbers.", "Warning!");

                    AziDelta.Text = AziDelta.Text.Remove(AziDelta.Text.Length - 1);
                }
                if (AziDelta.Text.Contains(","))
                {
                    MessageBox.Show("Please Use '.' instead of ','", "Warning!");
                }
            }
            catch
            {
                AziDelta.Text = "";
            }
        }
    }
}
