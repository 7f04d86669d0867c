/*
 * Turns one text command into device calls on two ximc-driven axes, azimuth and elevation, and
 * returns the reply string. controller trims the command, splits it on spaces and colons, and
 * parses any numeric argument into static fields first. It then matches the tokens against *IDN?,
 * *RST and the SYST, SENS and CONT keyword trees, and the first matching branch does the work and
 * returns. Some state lives in private static fields between calls: a target stored by TARG is
 * used by a later STAR, and error flags set by one command are reported and cleared by a later
 * SYST:ERR?. Offsets live in Limits, and device positions use 2000 units per degree (one degree is
 * 2000 units). Any exception is logged to Limits.file_path, and the reply is "0".
 */
using _800R_Application._800R;
using System;
using System.Linq;
using System.Threading;
using System.IO;
using System.Globalization;
using api = ximc.API;

namespace _800R_Application._800R
{
    /// <summary>
    /// Derives from Limits and reads its limits, presets and last offsets through Limits.*. Every
    /// member declared here is static, so every caller shares one set of pending targets and error
    /// flags.
    /// </summary>
    class driveFunctions : Limits
    {

        /// <summary>
        /// Returns "1" when a command succeeds, "0" when it is rejected, unknown or failed, or the
        /// queried value as text. A "0" reply does not say why; the cause is kept in the static
        /// flags and read back through SYST:ERR?.
        /// </summary>
        public static string controller(string data)
        {
           
            // Every get_status call in this method reuses this struct, so each read overwrites the
            // last. STAT? and ERR? copy what they need from the azimuth read into strings before
            // they read the elevation axis.
            ximc.status_t my_status = new ximc.status_t();
            // Starts at 0, so the later += leaves just CurPosition / 2000 in integer division. For
            // example, 179999 gives 89.
            int elevation_degrees = 0;
            int azimuth_degrees = 0;
            //arguments for device commands
            string azimuth_result;
            string elevation_result;
            string azimuth_moving;
            string elevation_moving;

            // Set only when the command has exactly four tokens and the third is OFFS. In every
            // other case it stays 0.
            float offset_holder=0;

            // The Split result replaces this array, so its length is whatever the command yields
            // and not 5.
            string[] commandtokens = new string[5];
            // "CONT:AZIM:SPE 20" splits into CONT, AZIM, SPE and 20. Two separators in a row give
            // an empty token, which then matches no keyword.
            char[] separator = new char[] { ' ', ':'};
            //parsed version of the request
            ximc.controller_name_t controller_name = new ximc.controller_name_t();
            string serial_number;
            int n;
           
            // Holds the settings read or written for one axis. SPE and ACC build a fresh struct
            // here, so only the fields they set are sent.
            ximc.move_settings_t move_settings_azimuth = new ximc.move_settings_t();
            ximc.move_settings_t move_settings_elevation = new ximc.move_settings_t();

            // Rebuilt by SYST:PRES from the Limits preset values for each axis.
            ximc.move_settings_t preset_azimuth = new ximc.move_settings_t();
            ximc.move_settings_t preset_elevation = new ximc.move_settings_t();

            ximc.home_settings_t home_settings;

            //holds the position settings

            ximc.get_position_calb_t getpos_elevation;
            ximc.get_position_calb_t getpos_azimuth;
            // Shared by both OFFS branches. It is created fresh each time, and the same struct
            // goes to get_position_calb and to set_position_calb.
            ximc.calibration_t calibra;
            ximc.set_position_calb_t setpos_elevation;
            ximc.set_position_calb_t setpos_azimuth;
            // Left unassigned until an OFFS branch fills it, so it is used only on that path.
            ximc.edges_settings_t bordersSettings_azimuth;
            ximc.edges_settings_t bordersSettings_elevation;
            //holds the setting for a move command
            ximc.move_settings_t move_Settings_holder = new ximc.move_settings_t();

            // Every failed device call throws into the catch below. Parse errors and indexes past
            // the token array end up there too.
            try
            {
                // Strips NUL characters at both ends, so a command padded with trailing NULs still
                // compares equal to "*IDN?" or matches its tokens.
                data = data.Trim('\0');
                // The keyword checks below index tokens 0 to 2. A command with too few tokens
                // throws IndexOutOfRangeException and goes to the catch.
                commandtokens = data.Split(separator);

                // With exactly four tokens, the fourth is taken as the numeric argument. It is
                // parsed with the invariant culture and truncated toward zero, so "20.9" gives 20
                // and "-3.7" gives -3. A token that is not numeric throws into the catch.
                if (commandtokens.Length == 4)
                {
                    //convert the parameter into a integer

                    if (commandtokens[2] == "OFFS")
                    {
                        // Truncated to whole degrees before the range check in the OFFS branch.
                        // For example, "12.7" becomes 12.
                        offset_holder = (float)decimal.Truncate(decimal.Parse(commandtokens[3], CultureInfo.InvariantCulture));

                    }
                    else
                    {
                        // setting_value is static and is only overwritten by four-token commands.
                        // HOME takes it as HomeDelta only when HOME itself carries the value.
                        setting_value = (int)decimal.Truncate(decimal.Parse(commandtokens[3], CultureInfo.InvariantCulture));

                    }
                    
                }
                // Commands with five or more tokens are checked for TARG in the fourth position,
                // with the target value in the fifth.
                if (commandtokens.Length > 3)
                {
                    if (commandtokens[3] == "TARG")
                    {
                        // A token that is not numeric throws here into the catch, before the
                        // culture switch. The value stored here is replaced by the degree
                        // conversion just below.
                        target = (int)decimal.Truncate(decimal.Parse(commandtokens[4], CultureInfo.InvariantCulture));

                        //ensures that the value is in the right format
                        System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                        // The sign comes from a minus anywhere in the whole command. The token
                        // itself is parsed with its minus trimmed off.
                        if (data.Contains("-"))
                        {
                            // For "-12.5" the trimmed "12.5" times 2000 is 25000, the text
                            // "-25000" is built, and target becomes -25000. The en-US culture set
                            // above keeps the decimal point for both the parse and the ToString.
                            target = int.Parse("-"+(float.Parse(commandtokens[4].Trim('-')) *2000));
                        }
                        else
                        {
                            // For "12.5" the product is 25000, and the text "25000" parses to
                            // target 25000. A product with a fraction, such as 0.0001 × 2000 =
                            // 0.2, makes int.Parse throw into the catch.
                            target = int.Parse((float.Parse(commandtokens[4].Trim('-')) * 2000).ToString());
                        }

                        //based on the value

                        if (data.Contains("AZIM"))
                        {
                            // The target must lie strictly inside ±181 degrees, shifted by the
                            // current offset. With offset 10 the allowed window is -171..191
                            // degrees, that is -342000 < target < 382000.
                            if ( target >= (362000+Limits.azimuth_last_offset*2000) || target <= (-362000+Limits.azimuth_last_offset*2000))
                            {
                                // Nothing is stored, so any earlier azimuthTarget stays in place.
                                // SYST:ERR? reports this as -997 on the azimuth axis.
                                azimuth_error = true;
                                return "0";
                            }
                            else
                            {
                                 // Only stores the target. The axis moves when CONT:AZIM:STAR is
                                 // sent.
                                 azimuthTarget = target;
                                 return "1";
                            }
                            
                        }
                        else if(data.Contains("ELEV"))
                        {
                            // Uses the same ±181 degree window as azimuth, shifted by the
                            // elevation offset.
                            if ( target >= (362000+Limits.elevation_last_offset*2000) || target <= (-362000+Limits.elevation_last_offset*2000))
                            {
                                elevation_error = true;
                                return "0";
                            }
                            else
                            {
                                // Like azimuth, this only stores the value for a later
                                // CONT:ELEV:STAR.
                                elevationTarget=target;
                                return "1";
                            }

                        }
                        else
                        {
                            // Reached when TARG appears but neither AZIM nor ELEV occurs anywhere
                            // in the command.
                            argument_error = true;
                            return "0";
                        }
                    }

                }

               
                //commands
                //generates the IEEE clause number 4.1.1

                if (data == "*IDN?")
                {
                    // The controller name is read from the elevation device only.
                    if (api.get_controller_name(Limits.elevation_device_id, ref controller_name) != ximc.Result.ok)
                    {
                       throw new Exception ("Error-Unable to retreive Controller name");
                    }
                    
                    serial_number = null;
                    // With n from 0 to 5, this takes the last six elements of ControllerName. Each
                    // one is prepended, so they keep their order; a name ending in 123456 yields
                    // "123456". A name shorter than six elements throws into the catch.
                    for (n = 0; n <= 5; n = n+1)
                    {
                        serial_number = controller_name.ControllerName[(controller_name.ControllerName.Length - n - 1)].ToString() + serial_number;
                    }
                    // The reply has comma-separated fields, with the six characters joined to a
                    // fixed prefix and Version_No from Limits last.
                    return "Bellefen&Prisator,CATR-P3DR,1534.2820.02/" + serial_number + "," + Limits.Version_No;
               
                }

                //Generates IEEE clause 17.2.1.5

                if (data == "*RST")
                {
                    // Azimuth is stopped first. If that fails, the throw skips the elevation stop.
                    if (api.command_stop(Limits.azimuth_device_id) != ximc.Result.ok)
                    {
                       throw new Exception(" azimuth unable to stop ");
                    }

                    if (api.command_stop(Limits.elevation_device_id) != ximc.Result.ok)
                    {
                        throw new Exception(" elevation unable to stop ");
                    }

                    // Only motion is stopped. Pending targets, error flags, offsets and move
                    // settings all keep their values.
                    return "1";
                }

                //generates the get status command command

                if (commandtokens[0] == "SYST")
                {
                    // A bare "SYST" has no second token and throws into the catch, without setting
                    // argument_error.
                    if (commandtokens[1] == "STAT?")
                    {
                        

                        if (api.get_status(Limits.azimuth_device_id, ref my_status) != ximc.Result.ok)
                        {
                            throw new Exception("Unable to update azimuth status");
                        }

                        //gets the azimuth position

                        System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                        // Position in degrees with two decimals. A CurPosition of 25000 gives
                        // "12.50", and -3000 gives "-1.50".
                        azimuth_result = string.Format("{0:0.00}", (my_status.CurPosition / 2000f));
                        
                        //checks to see if azimuth is moving

                        if (my_status.MvCmdSts == 129 || my_status.MvCmdSts == 131 || my_status.MvCmdSts == 132)
                        { 
                            azimuth_moving = ", 1";
                        }
                        else
                        {
                            azimuth_moving = ", 0";
                        }

                        // gets the elevation position

                        if (api.get_status(Limits.elevation_device_id, ref my_status) != ximc.Result.ok)
                        {
                            throw new Exception("unable to update elevation status");
                        }

                        System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                        // Read after my_status was refilled from the elevation device, so this is
                        // the elevation position.
                        elevation_result = string.Format("{0:0.00}", (my_status.CurPosition / 2000f));

                        //returns a true if the elevation axis is moving

                        if (my_status.MvCmdSts == 129 || my_status.MvCmdSts == 131 || my_status.MvCmdSts == 132)
                        { 
                            elevation_moving = ", 1";
                        }
                        else
                        {
                            elevation_moving = ", 0";
                        }

                        System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                        // A sample reply is "AZI, 12.50, 1, ELE, -1.50, 0".
                        return "AZI, " + azimuth_result + azimuth_moving + ", ELE, " + elevation_result + elevation_moving;
                    }
                
                }

                if (commandtokens[0] == "SYST")
                {
                    if (commandtokens[1] == "ERR?")
                    {
                        // Uses the same 2000-units-per-degree scale, but this query reads only the
                        // status flags and MvCmdSts values, not the position.
                        if (api.get_status(Limits.azimuth_device_id, ref my_status) != ximc.Result.ok)
                        {
                            throw new Exception("Unable to update azimuth status");
                        }

                        // -999 has priority over -997, which comes before -998, and 0 means no
                        // error. Reading the error clears the flag of a command that threw.
                        if ((my_status.Flags & 8388608) != 0 || my_status.MvCmdSts == 65 || my_status.MvCmdSts == 66 || my_status.MvCmdSts == 67 || my_status.MvCmdSts == 68 || my_status.MvCmdSts == 69 || azi_exe == true)
                        {
                            azimuth_result = "-999";
                            azi_exe = false;
                        }
                        else if (azimuth_error == true)
                        {
                            // Only the azimuth flag is cleared here. elevation_error is handled
                            // separately below.
                            azimuth_result = "-997";
                            azimuth_error = false;

                        }
                        else if (argument_error == true)
                        {
                            // The azimuth side reads argument_error but leaves it set, so the
                            // elevation side can also see it and report -998 in the same reply.
                            azimuth_result = "-998";
                        }
                        else
                        {
                            azimuth_result = "0";
                        }

                        if (api.get_status(Limits.elevation_device_id, ref my_status) != ximc.Result.ok)
                        {
                            throw new Exception("Unable to update elevation status");
                        }


                        if ((my_status.Flags & 8388608) != 0 || my_status.MvCmdSts == 65 || my_status.MvCmdSts == 66 || my_status.MvCmdSts == 67 || my_status.MvCmdSts == 68 || my_status.MvCmdSts == 69 || ele_exe == true)
                        {
                            elevation_result = "-999";
                            ele_exe = false;
                        }
                        else if (elevation_error == true)
                        {
                            elevation_result = "-997";
                            elevation_error = false;

                        }
                        else if (argument_error == true)
                        {
                            // This is the only place argument_error is cleared. If elevation
                            // reports -999 or -997 instead, the flag stays set and shows up on the
                            // next query.
                            elevation_result = "-998";
                            argument_error = false;
                        }
                        else
                        {
                            elevation_result = "0";
                        }
                        // A sample reply is "AZI 0, ELE -997".
                        return "AZI " + azimuth_result + ", ELE " + elevation_result;
                    }
                
                }
                if (commandtokens[0] == "SYST")
                {
                    //load the preset settings 
                    if (commandtokens[1] == "PRES")
                    {
                        // Only Speed, Accel and Decel are set; the other fields keep struct
                        // defaults.
                        preset_azimuth = new ximc.move_settings_t();

                        // 30 × 33 = 990 and 9000 / 6 = 1500. SPE? and ACC? convert these back to
                        // 990 / 33 = 30 and 1500 × 6 = 9000.
                        preset_azimuth.Speed =System.Convert.ToUInt32(Limits.azi_PRES_Velo * 33);
                        preset_azimuth.Accel = System.Convert.ToUInt16(Limits.azi_PRES_Acce /6);
                        preset_azimuth.Decel = System.Convert.ToUInt16(Limits.azi_PRES_Dece / 6);
                        //sets the preset settings for the azimuth axis
                        if (api.set_move_settings(Limits.azimuth_device_id, ref preset_azimuth) != ximc.Result.ok)
                        {
                            throw new Exception(" elevation unable to get move setting ");
                        }

                        // The elevation presets produce the same values, 990 and 1500.
                        preset_elevation = new ximc.move_settings_t();
                        
                        preset_elevation.Speed = System.Convert.ToUInt32(Limits.ele_PRES_Velo * 33);
                        preset_elevation.Accel = System.Convert.ToUInt16(Limits.ele_PRES_Acce / 6);
                        preset_elevation.Decel = System.Convert.ToUInt16(Limits.ele_PRES_Dece / 6);
                        //sets the preset settings for the elevation axis
                        if (api.set_move_settings(Limits.elevation_device_id, ref preset_elevation) != ximc.Result.ok)
                        {
                            throw new Exception(" elevation unable to set move setting ");
                        }

                        // Returns once both axes have accepted their presets. If azimuth fails,
                        // the throw leaves elevation unchanged.
                        return "1";

                    }



                }

                //generates the get position and busy commands


                if (commandtokens[0] == "SENS")
                {

                    // SENS needs a third token. If the third token matches nothing, control falls
                    // to the end, which sets argument_error.
                    if (commandtokens[1] == "AZIM")
                    {

                        //checks if azimuth axis is moving

                        if (commandtokens[2] == "BUSY?")
                        {

                            if (api.get_status(Limits.azimuth_device_id, ref my_status) != ximc.Result.ok)
                            {
                                throw new Exception("Q Azimuth status update ");
                            }

                            // Here only MvCmdSts 129 counts as busy. SYST:STAT? also counts 131
                            // and 132 as moving.
                            if (my_status.MvCmdSts == 129)
                            {
                                azimuth_result = "1";
                            }
                            else
                            {
                                azimuth_result = "0";
                            }

                            return azimuth_result;
                        }
                        //gets the azimth position

                        else if (commandtokens[2] == "POS?")
                        {

                            if (api.get_status(Limits.azimuth_device_id, ref my_status) != ximc.Result.ok)
                            {
                                throw new Exception("Q Azimuth: status update ");
                            }
                            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                            // Same conversion as in STAT?, two decimals of CurPosition / 2000.
                            azimuth_result = string.Format("{0:0.00}", (my_status.CurPosition / 2000f));
                            return azimuth_result;

                        }


                    }

                    if (commandtokens[1] == "ELEV")
                    {
                        //checks if elevation axis is moving
                        if (commandtokens[2] == "BUSY?")
                        {

                            if (api.get_status(Limits.elevation_device_id, ref my_status) != ximc.Result.ok)
                            {
                                throw new Exception("Q Elevation status update ");
                            }

                            // Same single-value busy test as the azimuth branch.
                            if (my_status.MvCmdSts == 129)
                            {
                                elevation_result = "1";
                            }
                            else
                            {
                                elevation_result = "0";
                            }
                            return elevation_result;
                        }
                        //gets the elevation position

                        else if (commandtokens[2] == "POS?")
                        {

                            if (api.get_status(Limits.elevation_device_id, ref my_status) != ximc.Result.ok)
                            {
                                throw new Exception("Q Elevation:status update ");
                            }
                            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                            // Elevation position in degrees with two decimals.
                            elevation_result = string.Format("{0:0.00}", (my_status.CurPosition / 2000f));
                            return elevation_result;

                        }
                    }

                }


                //generates the control commands

                if (commandtokens[0] == "CONT")
                {
                    // Each CONT branch needs the axis in the second token and the action in the
                    // third. Fewer tokens throw into the catch.
                    if (commandtokens[1] == "AZIM")
                    {

                        //stops the azimuth axis

                        if (commandtokens[2] == "STOP")
                        {
                            if (api.command_stop(Limits.azimuth_device_id) != ximc.Result.ok)
                            {
                                throw new Exception(" unable to stop azimuth ");
                            }
                            return "1";

                        }

                        //gets the speed 

                        else if (commandtokens[2] == "SPE?")
                        {
                            // Reads the settings now held by the device rather than any value
                            // cached here.
                            if (api.get_move_settings(Limits.azimuth_device_id, ref move_settings_azimuth) != ximc.Result.ok)
                            {
                                throw new Exception ("Q unable to set azimuth move setting");
                            }

                            //acquires the speed value

                            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                            // Integer division: 660 gives 20 and 1000 gives 30.
                            return (move_settings_azimuth.Speed / 33).ToString();

                        }
                        //gets the acceleration

                        else if (commandtokens[2] == "ACC?")
                        {
                            if (api.get_move_settings(Limits.azimuth_device_id, ref move_settings_azimuth) != ximc.Result.ok)
                            {
                                throw new Exception("Q unable to get azimuth move setting ");
                            }
                            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                            // The inverse of the /6 used by ACC, so the readback can fall up to 5
                            // below what was sent. After ACC 100 the device holds 16, and this
                            // returns 96.
                            return (move_settings_azimuth.Accel * 6).ToString();
                        }


                        //moves the azimuth axis

                        else if (commandtokens[2] == "STAR")
                        {

                            // Moves to the target stored by the last accepted TARG, in the same
                            // units.
                            if (api.command_move(Limits.azimuth_device_id, azimuthTarget, 0) != ximc.Result.ok)
                            {
                                throw new Exception( " unable to move azimuth axis");
                            }
                            // The reset means a second STAR without a new TARG moves the axis to
                            // position 0.
                            azimuthTarget = 0;
                            return "1";

                        }

                        //sets the speed 

                        else if (commandtokens[2] == "SPE")
                        {
                            // Accepts 1 to 45, since azi_Maxi_Velo is 45. A value of 46 or more,
                            // or of 0 or less, is rejected and flagged for -997.
                            if (setting_value >=(Limits.azi_Maxi_Velo+1) || setting_value <=0 )
                            {
                                azimuth_error = true;
                                return "0";
                            }
                            move_settings_azimuth = new ximc.move_settings_t();

                            // A value of 20 gives Speed 660.
                            move_settings_azimuth.Speed = System.Convert.ToUInt32(setting_value * 33);
                            // Accel and Decel go back to 1500 each, the same as the preset 9000 /
                            // 6. Any value set earlier with ACC is lost.
                            move_settings_azimuth.Accel = 1500;
                            move_settings_azimuth.Decel = 1500;
                            //sends the new speed settings
                            if (api.set_move_settings(Limits.azimuth_device_id, ref move_settings_azimuth) != ximc.Result.ok)
                            {
                               throw new Exception(" unable to set azimuth move settings ");
                            }
                            return "1";
                        }


                        //sets the azimuth acceleration

                        else if (commandtokens[2] == "ACC")
                        {
                            // Accepts 1 to 18000, since azi_Maxi_Acce is 18000.
                            if (setting_value >= (Limits.azi_Maxi_Acce + 1) || setting_value <= 0)
                            {
                                azimuth_error = true;
                                return "0";
                            }
                            // Values 1 to 5 would give 0 after the division by 6. Raising them to
                            // 41 gives 6.
                            if (setting_value <= 40)
                            {
                                setting_value = 41; //a rule to ensure that it does not have a 0. Or else the microcontroller might freeze.
                                
                            }


                            move_settings_azimuth = new ximc.move_settings_t();
                            //gets the settings for the azimuth
                            if (api.get_move_settings(Limits.azimuth_device_id, ref move_Settings_holder) != ximc.Result.ok)
                            {
                                throw new Exception( " unable to get azimuth move setting for device ");
                            }
                            
                            move_settings_azimuth.Speed = move_Settings_holder.Speed; //ensures the speed stays uneffected
                            // 18000 gives 3000, and 41 gives 6.
                            move_settings_azimuth.Accel = System.Convert.ToUInt16(setting_value/6); //applies the new acceleration seetings
                            move_settings_azimuth.Decel = System.Convert.ToUInt16(setting_value/6);

                            //sends the acceleration setting
                            if (api.set_move_settings(Limits.azimuth_device_id, ref move_settings_azimuth) != ximc.Result.ok)
                            {
                                throw new Exception( " unable to set azimuth move setting for ");
                            }
                            return "1";
                        }

                        //recalibrates the azimuth axis

                        else if (commandtokens[2] == "HOME")
                        {
                            //ensure that the azimuth axis moves to 180

                            if (api.command_wait_for_stop(Limits.azimuth_device_id, 100) != ximc.Result.ok)
                            {
                                // The axis must be at rest before the positioning move is issued.
                                throw new Exception("azimuth movement");
                            }
                            // 180000 is 90 degrees at 2000 per degree. The move is not awaited
                            // before the status read below.
                            if (api.command_move(Limits.azimuth_device_id, 180000, 0) != ximc.Result.ok)
                            {
                                throw new Exception("azimuth movement");
                            }

                            // The status is read right after the move is issued, so
                            // azimuth_degrees is wherever the axis is at that instant.
                            if (api.get_status(Limits.azimuth_device_id, ref my_status) != ximc.Result.ok)
                            {
                                throw new Exception(" azimuth unable to stop ");
                            }
                            azimuth_degrees = azimuth_degrees + my_status.CurPosition / 2000;


                            // For example, CurPosition 150000 gives 75. That is below 90, so the
                            // axis waits, moves to 240000 (120 degrees) and waits again before
                            // homing.
                            if (azimuth_degrees < 90)
                            {
                                //solves a wrong sign error that results if azimuth is less than 90 degrees

                                if (api.command_wait_for_stop(Limits.azimuth_device_id, 100) != ximc.Result.ok)
                                {
                                    throw new Exception(" azimuth unable to stop ");
                                }

                                if (api.command_move(Limits.azimuth_device_id, 240000, 0) != ximc.Result.ok)
                                {
                                    throw new Exception(" azimuth unable to move ");
                                }

                                if (api.command_wait_for_stop(Limits.azimuth_device_id, 100) != ximc.Result.ok)
                                {
                                    throw new Exception(" azimuth unable to stop  ");
                                }
                            }

                            // Only HomeDelta, FastHome and HomeFlags are set; every other field
                            // keeps the struct default.
                            home_settings = new ximc.home_settings_t();

                            //sets the home settings 
                            //turned settings to the maximum to avoid jitter during homing phase.

                            home_settings.HomeDelta = commandtokens.Length == 4 ? setting_value : 0;
                            home_settings.FastHome = 30;
                            home_settings.HomeFlags = 304; //0 x 130

                            //SENDS THE HOME SETTINGS

                            if (api.set_home_settings(Limits.azimuth_device_id, ref home_settings) != ximc.Result.ok)
                            {
                                throw new Exception(" azimuth setting the home position");
                            }

                            // Homing starts only after set_home_settings has succeeded.
                            if (api.command_home(Limits.azimuth_device_id) != ximc.Result.ok)
                            {
                                throw new Exception(" azimuth unable to home ");
                            }

                            // Waits for homing to finish, so the zero below is taken at the homed
                            // position.
                            if (api.command_wait_for_stop(Limits.azimuth_device_id, 100) != ximc.Result.ok)
                            {
                                throw new Exception(" azimuth unable to stop  ");
                            }

                            //resets the encoder

                            if (api.command_zero(Limits.azimuth_device_id) != ximc.Result.ok)
                            {
                                // Makes the homed position the new zero for this axis.
                                throw new Exception(" azimuth unable command zero ");
                            }

                            //saves the encoders position in the hardrives eeprom

                            api.command_save_settings(Limits.azimuth_device_id);

                            // The result of command_save_settings is not checked, so "1" is
                            // returned once zeroing has succeeded.
                            return "1";
                        }

                        //add an offset

                        else if (commandtokens[2] == "OFFS")
                        {

                            // The new offset replaces the last one, so it is checked alone. This
                            // branch returns "0" without setting an error flag.
                            if (offset_holder < Limits.azi_Maxi_NEGoffset || offset_holder > Limits.azi_Maxi_POSoffset)
                            {
                                // The device and azimuth_last_offset are left as they were.
                                return "0";
                            }
                            //initialises struct for getting position

                            getpos_azimuth = new ximc.get_position_calb_t();

                            calibra = new ximc.calibration_t();
                            
                            // calibra carries these two values into both get_position_calb and
                            // set_position_calb.
                            calibra.MicrostepMode =9;

                            calibra.A =1;

                            //gets the current position settings for the azimuth axis
                            if (api.get_position_calb(Limits.azimuth_device_id, ref getpos_azimuth, ref calibra) != ximc.Result.ok)
                            {
                                throw new Exception( "Unable to get positional settings setting ");
                            }


                            // The new position swaps the old offset for the new one. With last
                            // offset 10, new offset 25 and EncPosition 50000, the result is 50000
                            // + 50000 - 20000 = 80000.
                            setpos_azimuth = new ximc.set_position_calb_t();

                            //adds the offset to the last position
                            
                            setpos_azimuth.EncPosition = getpos_azimuth.EncPosition +((int)offset_holder*2000)- ((int)Limits.azimuth_last_offset*2000);

                            // Same arithmetic in float. The old offset is not cast to int here,
                            // unlike in EncPosition.
                            setpos_azimuth.Position = getpos_azimuth.Position + (offset_holder*2000) - (Limits.azimuth_last_offset*2000);
                                
                             if (api.set_position_calb(Limits.azimuth_device_id, ref setpos_azimuth, ref calibra) != ximc.Result.ok)
                             {
                                throw new Exception( "Unable to set positional settings setting ");
                             }
                            //initalise a borders settings structure 

                            bordersSettings_azimuth = new ximc.edges_settings_t();

                            bordersSettings_azimuth.BorderFlags = 15; //0 x F

                            // The borders span ±182 degrees around the new offset; offset 25 gives
                            // -314000 to 414000. The TARG window of ±181 degrees lies just inside
                            // them.
                            bordersSettings_azimuth.LeftBorder = -364000 + ((int)offset_holder*2000);

                            bordersSettings_azimuth.RightBorder = 364000 + ((int)offset_holder*2000);
                                
                            if (api.set_edges_settings(Limits.azimuth_device_id, ref bordersSettings_azimuth) != ximc.Result.ok)
                             {
                                 throw new Exception("Unable to set border parameters for azimuth axis");
                             }

                            // Stored only after both device writes succeed. If set_edges_settings
                            // throws, the position already carries the new offset while
                            // azimuth_last_offset keeps the old one.
                            Limits.azimuth_last_offset = offset_holder;

                             return "1";
                        }

                        else if (commandtokens[2] == "OFFS?")
                        {
                            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                            // One decimal: 25 gives "25.0", and the starting 0 gives "0.0".
                            return string.Format("{0:0.0}", Limits.azimuth_last_offset) ;
                        }

                    }


                    //GENERATES THE CONTROL COMMANDS FOR THE ELEVATION AXIS

                    if (commandtokens[1] == "ELEV")
                    {
                        //STOPS THE ELEVATION AXIS

                        if (commandtokens[2] == "STOP")
                        {
                            // Stops the elevation axis only. The stored elevationTarget is kept.
                            if (api.command_stop(Limits.elevation_device_id) != ximc.Result.ok)
                            {
                                throw new Exception(" unable to stop elevation axis");
                            }
                            return "1";

                        }
                        //gets the current speed setting

                        else if (commandtokens[2] == "SPE?")
                        {
                            if (api.get_move_settings(Limits.elevation_device_id, ref move_settings_elevation) != ximc.Result.ok)
                            {
                                throw new Exception("Q unable to set elevation move setting ");
                            }

                            //aquires the speed value
                            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                            // Integer division of the device Speed, as for azimuth.
                            return (move_settings_elevation.Speed / 33).ToString();

                        }
                        //gets the current aceleration setting

                        else if (commandtokens[2] == "ACC?")
                        {
                            if (api.get_move_settings(Limits.elevation_device_id, ref move_settings_elevation) != ximc.Result.ok)
                            {
                                throw new Exception("Q unable to get elevation move setting ");
                            }
                            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                            // Accel × 6, so after ACC 100 this returns 96.
                            return (move_settings_elevation.Accel * 6).ToString();
                        }

                        //MOVES THE ELEVATION AXIS

                        else if (commandtokens[2] == "STAR")
                        {
                            // Moves to the elevation target stored by the last accepted TARG.
                            if (api.command_move(Limits.elevation_device_id, elevationTarget, 0) != ximc.Result.ok)
                            {
                                throw new Exception( " unable to move elevation ");
                            }
                            // A later STAR without a new TARG moves elevation to position 0.
                            elevationTarget = 0;
                            return "1";

                        }

                        //SETS THE SPEED OF THE ELEVATION AXIS

                        else if (commandtokens[2] == "SPE")
                        {

                            // Accepts 1 to 45, from ele_Maxi_Velo.
                            if (setting_value >= (Limits.ele_Maxi_Velo + 1) || setting_value <= 0)
                            {
                                elevation_error = true;
                                return "0";
                            }

                        
                           
                            move_settings_elevation = new ximc.move_settings_t();

                           
                            // Resets Accel and Decel to 1500 along with the new speed.
                            move_settings_elevation.Speed = System.Convert.ToUInt32(setting_value * 33);
                            move_settings_elevation.Accel = 1500;
                            move_settings_elevation.Decel = 1500;

                            //sends the new speed settings
                            if (api.set_move_settings(Limits.elevation_device_id, ref move_settings_elevation) != ximc.Result.ok)
                            {

                                throw new Exception(" unable to set elevation move settings ");
                            }
                            return "1";

                        }


                        // CHANGES THE ACCCELERATION OF THE  ELEVATION AXIS

                        else if (commandtokens[2] == "ACC")
                        {
                            // Accepts 1 to 18000, from ele_Maxi_Acce.
                            if (setting_value >= (Limits.ele_Maxi_Acce + 1) || setting_value <= 0)
                            {
                                elevation_error = true;
                                return "0";
                            }

                            if (setting_value <= 40)
                            {
                                setting_value = 41; //a rule to ensure that it does not have a 0. Or else the microcontroller might freeze.

                            }

                            // A fresh struct, so only Speed, Accel and Decel are sent.
                            move_settings_elevation = new ximc.move_settings_t();


                            //GETS THE CURRENT SETTINGS FOR THE ELEVATION AXIS

                            if (api.get_move_settings(Limits.elevation_device_id, ref move_Settings_holder) != ximc.Result.ok)
                            {
                                throw new Exception( " unable to get elevation move setting for device ");
                            }
                            // Speed is copied from the current device settings, so only
                            // acceleration changes.
                            move_settings_elevation.Speed = move_Settings_holder.Speed;
                            //sets the speed to its current value
                            move_settings_elevation.Accel = System.Convert.ToUInt16(setting_value / 6);//replaces the old values with the new ones
                            move_settings_elevation.Decel = System.Convert.ToUInt16(setting_value / 6);

                             //sends the new acceleration settings

                            if (api.set_move_settings(Limits.elevation_device_id, ref move_settings_elevation) != ximc.Result.ok)
                            {
                                throw new Exception( " unable to set elevation move setting for ");
                            }
                            return "1";
                        }

                        else if (commandtokens[2] == "HOME")
                        {

                            //move elevation to -90


                            ximc.Result move_status = api.get_status(Limits.elevation_device_id, ref my_status);
                            // CurPosition is used before move_status is checked, but a failed read
                            // still throws below before elevation_degrees is compared. Unlike
                            // azimuth, there is no positioning move before this read.
                            elevation_degrees = elevation_degrees + my_status.CurPosition/2000;

                            if (move_status != ximc.Result.ok)
                            {
                                throw new Exception( " elevation unable to update status ");
                            }

                            // For example, CurPosition -100000 gives -50. That is above -90, so
                            // the axis moves to -240000 (-120 degrees) first.
                            if (elevation_degrees > -90)
                            {
                                //solves a wrong sign error that results if elevation is greater than -90 degrees

                                if (api.command_wait_for_stop(Limits.elevation_device_id, 100) != ximc.Result.ok)
                                {
                                    throw new Exception(" elevation unable to stop ");
                                }

                                if (api.command_move(Limits.elevation_device_id, - 240000, 0) != ximc.Result.ok)
                                {
                                    throw new Exception(" elevation unable to move ");
                                }

                                if (api.command_wait_for_stop(Limits.elevation_device_id, 100) != ximc.Result.ok)
                                {
                                    throw new Exception(" elevation unable to stop  ");
                                }
                            }

                            // Same home settings as azimuth, with HomeDelta from a four-token
                            // command or 0.
                            home_settings = new ximc.home_settings_t();

                            //initialize the values

                            home_settings.HomeDelta = commandtokens.Length == 4 ? setting_value : 0;
                            home_settings.FastHome = 30;
                            home_settings.HomeFlags = 304; //0 x 130

                            //SENDS THE HOME SETTINGS 
                            if (api.set_home_settings(Limits.elevation_device_id, ref home_settings) != ximc.Result.ok)
                            {
                                throw new Exception(" elevation setting the home position");
                            }

                            //MOVES THE ELEVATION AXIS TO THE HOME POSITION

                            if (api.command_home(Limits.elevation_device_id) != ximc.Result.ok)
                            {
                                throw new Exception(" elevation unable to home ");
                            }
                            //waits for the command to complete

                            if (api.command_wait_for_stop(Limits.elevation_device_id, 100) != ximc.Result.ok)
                            {
                                // Homing must finish before the zero below.
                                throw new Exception(" elevation unable to stop");
                            }

                            //resets the hardrive values
                            if (api.command_zero(Limits.elevation_device_id) != ximc.Result.ok)
                            {
                                throw new Exception(" elevation command zero ");
                            }

                        
                            //writes the values in the hard drive
                            api.command_save_settings(Limits.elevation_device_id);
                          
                            // The save result is not checked here either.
                            return "1";

                        }

                        //adds an offset

                        else if (commandtokens[2] == "OFFS")
                        {
                            // An out-of-range offset returns "0" without setting elevation_error.
                            if (offset_holder < Limits.ele_Maxi_NEGoffset || offset_holder > Limits.ele_Maxi_POSoffset)
                            {
                                return "0";
                            }
                            //intialises a structure to hold the values for the positions current calibration settings

                            getpos_elevation = new ximc.get_position_calb_t();
                            //initalises a structure to hold values for the calibration structure

                            calibra = new ximc.calibration_t();

                            // Same calibration values as the azimuth OFFS branch.
                            calibra.MicrostepMode = 9;

                            calibra.A = 1;

                            //gets the current position settings for the elevation axis
                            if (api.get_position_calb(Limits.elevation_device_id, ref getpos_elevation, ref calibra) != ximc.Result.ok)
                            {
                                throw new Exception( "Unable to get positional settings setting ");
                            }

                            setpos_elevation = new ximc.set_position_calb_t();

                            //adds the offset to the last position

                            setpos_elevation.EncPosition = getpos_elevation.EncPosition + ((int)offset_holder * 2000) - ((int)Limits.elevation_last_offset *2000);

                            // Same swap of old offset for new as azimuth, applied to the float
                            // Position.
                            setpos_elevation.Position = getpos_elevation.Position + (offset_holder * 2000) - (Limits.elevation_last_offset *2000);

                            if (api.set_position_calb(Limits.elevation_device_id, ref setpos_elevation, ref calibra) != ximc.Result.ok)
                            {
                                throw new Exception( "Unable to set positional settings setting ");
                            }

                            //initalise a borders settings structure 

                            bordersSettings_elevation = new ximc.edges_settings_t();

                            bordersSettings_elevation.BorderFlags = 15; //0 x F

                            // ±364000 units (±182 degrees) shifted by the new offset.
                            bordersSettings_elevation.LeftBorder = -364000 + ((int)offset_holder * 2000);

                            bordersSettings_elevation.RightBorder = 364000 + ((int)offset_holder * 2000);

                            if (api.set_edges_settings(Limits.elevation_device_id, ref bordersSettings_elevation) != ximc.Result.ok)
                            {
                                throw new Exception("Unable to set border parameters for elevation axis");
                            }

                            
                            // Stored last. Later TARG range checks and the next OFFS on elevation
                            // use it.
                            Limits.elevation_last_offset = offset_holder;

                            return "1";
                        }

                        else if (commandtokens[2] == "OFFS?")
                        {
                            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                            // Formatted with one decimal.
                            return string.Format("{0:0.0}", Limits.elevation_last_offset); 
                        }
                    }
                }

                //done opening commands

                argument_error = true;
                // Reached by every command that no branch returned from, such as an unknown
                // keyword or a known one with an unrecognised third token. SYST:ERR? reports this
                // as -998.
                return "0";
           }

     
            catch (Exception ex)
            {
                // This is a substring check on the whole command. Any failing command that
                // mentions AZIM sets azi_exe, and a command naming both axes sets both flags.
                if (data.Contains("AZIM"))
                {
                    azi_exe = true;
                }
                if (data.Contains("ELEV"))
                {
                    ele_exe = true;
                }

                // Opened in append mode, which creates the file if it is missing. The relative
                // path resolves against the current working directory.
                using (StreamWriter file = new StreamWriter(Limits.file_path , true) )
                {
                    // Each entry records the time, the exception message and its stack trace, then
                    // a separator line.
                    file.WriteLine("DATE AND TIME\t\t: " + DateTime.Now.ToString() + "\nERROR DESCRIPTION\t: " + ex.Message + "\nTRACE(SERVICE PRESONNEL):" + ex.StackTrace.ToString() + "\n______________");
                }
                    

                // Every exception yields "0". The next SYST:ERR? shows -999 for each axis flagged
                // above.
                return "0";
            }
        }
       // variables
        private static int setting_value;
        /// <summary>
        /// Scratch value for one TARG command; it only matters within that call.
        /// </summary>
        private static int target;
        /// <summary>
        /// Set by an accepted TARG on azimuth, then used and reset to 0 by CONT:AZIM:STAR.
        /// </summary>
        private static int azimuthTarget;
        /// <summary>
        /// Set by an accepted TARG on elevation, then used and reset to 0 by CONT:ELEV:STAR.
        /// </summary>
        private static int elevationTarget;
        /// <summary>
        /// Set when a TARG, SPE or ACC value for azimuth is out of range. Reported as -997 and
        /// cleared by SYST:ERR?.
        /// </summary>
        private static bool azimuth_error = false;
        /// <summary>
        /// Set when an elevation TARG, SPE or ACC value is out of range, and cleared when it is
        /// reported.
        /// </summary>
        private static bool elevation_error = false;
        /// <summary>
        /// Set for unrecognised commands and for TARG without an axis. Shared by both axes.
        /// </summary>
        private static bool argument_error = false; 
        /// <summary>
        /// Set by the catch when a failing command mentions ELEV. Reported as -999 and cleared by
        /// SYST:ERR?.
        /// </summary>
        private static bool ele_exe=false;
        /// <summary>
        /// Set by the catch when a failing command mentions AZIM, and cleared by the next
        /// SYST:ERR?.
        /// </summary>
        private static bool azi_exe=false;

}
}
