/*
 * Finds two stepper controllers through the ximc API and records which device id drives elevation
 * and which drives azimuth, in id fields it inherits. establish probes for devices, opens every
 * one it finds, reads their controller names and pairs the first device with a later one whose
 * name marks the opposite axis. Devices that do not form the pair are closed through disconnect,
 * which logs a failure instead of throwing. Errors go to the log at Limits.file_path and are
 * returned as a string that starts with "Error".
 */
using System;

using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using ximc;

namespace _800R_Application._800R
{
    public class Connect : Limits
    {
        /// <summary>
        /// Result of the latest ximc call, shared by establish and disconnect.
        /// </summary>
        static ximc.Result res;
        
        /// <summary>
        /// Returns "done" once both ids are set, or a message naming the first two devices when no
        /// pair is found. On failure it returns "Error" followed by the exception text, as in
        /// "ErrorOnly one motor is detected".
        /// </summary>
        public static string establish()
        {
            try
            {
                IntPtr devEnum;
                string hints = "addr=192.168.1.1,172.16.2.3";

                // Probing with the hint string gives an enumeration handle, and the count and
                // names are read from that handle.
                devEnum = API.enumerate_devices(API.ENUMERATE_PROBE, hints);

                int deviceCount = API.get_device_count(devEnum);

                // Fewer than two devices cannot form a pair, so both of these cases throw into the
                // catch and are logged.
                if (deviceCount == 0)
                {
                    throw new Exception("Controller not connected");
                }
                else if (deviceCount == 1)
                {
                    throw new Exception("Only one motor is detected");
                }
                else
                {
                    string[] devicename = new string[deviceCount];
                    int[] deviceid = new int[deviceCount];
                    controller_name_t[] cn = new controller_name_t[deviceCount];

                    // Every device is opened and named before any pairing is tried; a failed name
                    // read ends the whole call through the catch.
                    for (int i = 0; i < deviceCount; i++)
                    {
                        devicename[i] = API.get_device_name(devEnum, i);
                        deviceid[i] = API.open_device(devicename[i]);
                        res = API.get_controller_name(deviceid[i], ref cn[i]);

                        if( res != Result.ok)
                        {
                            throw new Exception("Error in obtaining controller name");
                        }
                    }
                    // Only the first device's name chooses the search. If it is named "Axis 1", it
                    // is elevation, and the first later device named "Axis 2" becomes azimuth;
                    // devices passed over before that match are closed as the loop goes.
                    if (cn[0].ControllerName.Contains("Axis 1") == true)
                    {
                        for (int i = 1; i < deviceCount; i++)
                        {
                            if (cn[i].ControllerName.Contains("Axis 2") == true)
                            {
                                elevation_device_id = deviceid[0];
                                azimuth_device_id = deviceid[i];

                                return "done";
                            }
                            else
                            {
                                disconnect(deviceid[i]);
                            }
                        }
                        // Reached when no partner was found, so the first device is closed too
                        // before the next name test runs.
                        disconnect(deviceid[0]);
                    }
                    // The same search as above with the roles swapped: here the first device is
                    // azimuth.
                    if (cn[0].ControllerName.Contains("Axis 2") == true)
                    {
                        for (int i = 1; i < deviceCount; i++)
                        {
                            if (cn[i].ControllerName.Contains("Axis 1") == true)
                            {
                                azimuth_device_id = deviceid[0];
                                elevation_device_id = deviceid[i];

                                return "done";
                            }
                            else
                            {
                                disconnect(deviceid[i]);
                            }
                        }
                        disconnect(deviceid[0]);
                    }

                    // Serial-named controllers pair by the digits in their names, and these
                    // include the 3 of the model prefix. For example, "P3DR-EL-0042" gives
                    // "30042", and an azimuth named "P3DR-AZ-0042" gives the same string and
                    // matches.
                    if (cn[0].ControllerName.Contains("P3DR-EL") == true)
                    {
                        string number1 = "";
                        string number2 = "";

                        for (int i = 0; i < cn[0].ControllerName.Length; i++)
                        {
                            if (Char.IsDigit(cn[0].ControllerName[i]))
                            {
                                number1 += cn[0].ControllerName[i];
                            }
                        }

                        for (int i = 1; i < deviceCount; i++)
                        {
                            if (cn[i].ControllerName.Contains("P3DR-AZ") == true)
                            {
                                // Cleared for each candidate so that digits from an earlier name
                                // do not carry over.
                                number2 = "";
                                for (int j = 0; j < cn[i].ControllerName.Length; j++)
                                {
                                    if (Char.IsDigit(cn[i].ControllerName[j]))
                                    {
                                        number2 += cn[i].ControllerName[j];
                                    }
                                }

                                if (number1 == number2)
                                {
                                    elevation_device_id = deviceid[0];
                                    azimuth_device_id = deviceid[i];

                                    return "done";
                                }
                                else
                                {
                                    disconnect(deviceid[i]);
                                }
                            }
                            else
                            {
                                disconnect(deviceid[i]);
                            }
                        }
                        disconnect(deviceid[0]);
                    }
                    // The same serial search as the elevation-first one, with the first device
                    // taken as azimuth.
                    if (cn[0].ControllerName.Contains("P3DR-AZ") == true)
                    {
                        string number1 = "";
                        string number2 = "";

                        for (int i = 0; i < cn[0].ControllerName.Length; i++)
                        {
                            if (Char.IsDigit(cn[0].ControllerName[i]))
                            {
                                number1 += cn[0].ControllerName[i];
                            }
                        }

                        for (int i = 1; i < deviceCount; i++)
                        {
                            if (cn[i].ControllerName.Contains("P3DR-EL") == true)
                            {
                                number2 = "";
                                for (int j = 0; j < cn[i].ControllerName.Length; j++)
                                {
                                    if (Char.IsDigit(cn[i].ControllerName[j]))
                                    {
                                        number2 += cn[i].ControllerName[j];
                                    }
                                }

                                if (number1 == number2)
                                {
                                    azimuth_device_id = deviceid[0];
                                    elevation_device_id = deviceid[i];
                                                                        
                                    return "done";
                                }
                                else
                                {
                                    disconnect(deviceid[i]);
                                }
                            }
                            else
                            {
                                disconnect(deviceid[i]);
                            }
                        }
                        disconnect(deviceid[0]);
                    }
                    // Reached with no pair found. Only the first two devices are named, and
                    // deviceCount is at least 2 here, so index 1 exists.
                    return $"Invalid device Name/Serial No. found\nDevice : {deviceid[0]}\nDevice Name : {cn[0].ControllerName}\nDevice : {deviceid[1]}\nDevice Name : {cn[1].ControllerName}";
                }                                                                                            
            }
            catch (Exception err)
            {
                using (System.IO.StreamWriter sw = new System.IO.StreamWriter(Limits.file_path, true))
                {
                    sw.WriteLine("DATE AND TIME\t\t: " + DateTime.Now.ToString() + "\nERROR DESCRIPTION\t: " + err.Message.ToString() + "\nTRACE(SERVICE PRESONNEL):" + err.StackTrace.ToString() + "\n______________" );
                    sw.Close();
                }

                return "Error" + err.Message;
            }            
        }               

        /// <summary>
        /// Closes one device and logs a failure instead of throwing, so establish can go on closing
        /// the others.
        /// </summary>
        public static void disconnect(int device)
        {
            try
            {
                // The ref changes only this method's copy of the id; the caller's value and the
                // stored axis ids stay as they were.
                res = API.close_device(ref device);
                if (res != Result.ok)
                {
                    throw new Exception("Error: " + res.ToString());
                }
            }
            catch (Exception err)
            {
                using (System.IO.StreamWriter sw = new System.IO.StreamWriter(Limits.file_path, true))
                {
                    sw.WriteLine("DATE AND TIME\t\t: " + DateTime.Now.ToString() + "\nERROR DESCRIPTION\t: " + err.Message.ToString() + "\nTRACE(SERVICE PRESONNEL):" + err.StackTrace.ToString() + "\n______________" );
                    sw.Close();
                }
            }
        }
    }
}
