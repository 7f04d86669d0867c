/*
 * Connects a form to a two-axis (azimuth and elevation) motor controller and keeps its position
 * readouts current. The constructor runs controller, which shows a splash dialog on a second
 * thread, starts the TCP/IP listener and retries Connect.establish until it reports no problem or
 * the user cancels. It then reads each axis's border settings to set the azimuth and elevation
 * offsets. A one-second timer then calls timer1_Tick, which reads both axes' status into the
 * shared status field, shows positions and moving indicators, and ends with cyclicUpdate, which
 * shows the server state and marks limit crossings. Failures show the error image and labels, and
 * most catch blocks append a timestamped entry to the log file at file_path.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Security.AccessControl;
using System.Threading;
using System.Windows.Forms;
using ximc;
using _800R_Application.TCP_IP;
using static _800R_Application._800R.Limits;
using _800R_Application._800R;
using System.Runtime.InteropServices.ComTypes;

namespace _800R_Application
{
    public partial class Home : Form
    {
        /// <summary>
        /// Result of the latest API call; each call overwrites it, so it is only meaningful right
        /// after the call that set it.
        /// </summary>
        private Result res;
        public static int Position;
        /// <summary>
        /// Shared by both axis reads in timer1_Tick: azimuth fills it first, then elevation
        /// overwrites it in the same tick.
        /// </summary>
        private status_t status;
        private IContainer components;
        private Button btnMoveTo;
        private TextBox Azimuthposition;
        private GroupBox Azimuth;
        private Button btnStop;
        private Button btnReset_Azi;
        private CheckBox btnAziLeftMove;
        private CheckBox btnAziRightMove;
        private Label Ele_error;
        private Label AzimuthRealPosition;
        private Label label2;
        private GroupBox groupBox1;
        private Label label3;
        private Label ElevationRealPosition;
        private Label azi_error;
        private CheckBox btnEleRightMove;
        private CheckBox btnEleLeftMove;
        private TextBox ElevationPosition;
        private Label label7;
        private Label label4;
        private Label label5;
        private Label Moving_Azi;
        private Label Moving_Ele;
        private Label label8;
        private Label label9;
        private Button btnLogin;
        private Label label10;
        private Label label11;
        private TextBox btnUsername;
        private TextBox btnPassword;
        private Panel panel_ControlPanel;
        private GroupBox groupBox2;
        private PictureBox pictureBox1;
        private Button btnEleStepLeft;
        private Button btnEleStepRight;
        private TextBox AzimuthStepSize;
        private Button AziRightStep;
        private Button AziLeftStep;
        private TextBox ElevationStepSize;
        private Button btngotocontrol;
        private Panel panel_SettingPanel;
        private GroupBox groupBox3;
        private Button btnEleSave;
        private Label eleLimitStep;
        private TextBox EleDelta;
        private Label eleLimitDece;
        private Button btnEleHome;
        private Label eleLimitAcce;
        private Label label21;
        private Label eleLimitvelo;
        private Label label13;
        private TextBox btnEleStep;
        private Label label12;
        private Label label18;
        private TextBox btnEleDece;
        private Label label19;
        private Label label16;
        private TextBox btn_EleAcce;
        private Label label17;
        private Label label14;
        private TextBox btn_Elevelocity;
        private Label label15;
        private GroupBox groupBox4;
        private Label standoff2;
        private Button btnAzisave;
        private Label aziLimitStep;
        private TextBox AziDelta;
        private Button btnAziHome;
        private Label aziLimitDece;
        private Label aziLimitAcce;
        private Label label28;
        private Label aziLimitVelo;
        private Label label30;
        private TextBox btnAziStepSize;
        private Label label31;
        private Label label32;
        private TextBox btnAziDece;
        private Label label33;
        private Label label34;
        private TextBox btnAziAcce;
        private Label label35;
        private Label label36;
        private TextBox btnAziVelo;
        private Label label37;
        private Button btngotoSetting;
        private Button btnlogout;
        private Label errorCode_Elev;
        private Label errorCode_Azi;
        private Panel panel_HomePanel;
        private GroupBox homeElevationGB;
        private Button btnElevationFactory;
        private Label labl;
        private Label label38;
        private Button btnEleFactoryHome;
        private Label laaabl;
        private TextBox EleInclinometer;
        private Label label39;
        private TextBox eledetermineddelta;
        private Label label41;
        private Label label42;
        private Button btnEledeterminedHome;
        private GroupBox groupBox5;
        private Button btnAzideterminedHome;
        private Label label43;
        private Label label44;
        private TextBox azideterminedDelta;
        private TextBox aziInclinometer;
        private Label label46;
        private Label label47;
        private Button btnAziFactoryHome;
        private Label label48;
        private Label label49;
        private Button btnAzimuthFactory;
        private Label label52;
        private Label label53;
        private Label eledegree;
        private Label standoff;
        private Label azidegree;
        private Button btnElevationStop;
        private Button btnEleLeft;
        private Button btnElevationLeft;
        private Label label40;
        private Button btnAziRight;
        private Button btnAziLeft;
        private Button btnAziStop;
        private Label label45;
        private PictureBox errorImage;
        private Label ErrorIdenticator;
        private Label label1;
        private Label label6;
        private Label label50;
        private Label label51;
        private Label label54;
        private Label label55;
        private Label label56;
        private Label label57;
        private Label serverTxt;
        private PictureBox Redserver;
        private PictureBox Greenserver;
        private Label softwareVersion1;
        private Label softwareVersion2;
        private Button btnpreset;
        private Button btnaxis_1_Rename;
        private TextBox PositionerSerial;
        private Button btnsummary;
        private Label serialnumber;
        private Label AxisSerialnumber;
        private Label label24;
        private Label label20;
        private Label lbl_elevation_offset;
        private Label label22;
        private Label label62;
        private Label label63;
        private TextBox txt_elevation_offset;
        private TextBox txt_azimuth_offset;
        private Label label23;
        private Label label26;
        /// <summary>
        /// True while the next azimuth read failure should be logged; cleared after one entry is
        /// written and set again by a successful read, so a run of failures writes only one entry.
        /// </summary>
        public bool log_Write = true;
        /// <summary>
        /// Same throttle as log_Write, but for the elevation read in timer1_Tick.
        /// </summary>
        public bool log_Write_Elevation = true;
        /// <summary>
        /// A Windows Forms timer raises Tick on the UI thread, so timer1_Tick and cyclicUpdate can
        /// set control properties directly.
        /// </summary>
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Created here with show as its entry point but started only in controller; a Thread
        /// object can be started only once.
        /// </summary>
        Thread splashThread = new Thread(show);
        public Home()
        {
            try
            {
                InitializeComponent();
                // Runs the whole connection sequence before the timer exists, so the first tick
                // only happens after startup has finished or failed.
                controller();
                // One tick per 1000 ms, so positions and indicators refresh once a second.
                timer.Interval = 1000;
                timer.Tick += new EventHandler(timer1_Tick);
                timer.Start();
            }

            catch (Exception ex)
            {
                // Reached by exceptions that escape controller, InitializeComponent or the timer
                // setup; unlike controller's non-fatal path, it also writes a log entry.
                btnlogout.Click -= new EventHandler(btnlogout_Click);
                btnlogout.Click += new EventHandler(btnlogout_Click);
                errorImage.Visible = true;
                ErrorIdenticator.Visible = true;
                azi_error.Visible = true;
                Ele_error.Visible = true;
                // The true argument opens file_path for appending, so each entry is added after
                // earlier ones rather than replacing the file.
                using (StreamWriter tw = new StreamWriter(file_path, true))
                {
                    tw.WriteLine("DATE AND TIME\t\t: " + DateTime.Now.ToString() + "\n"
                        + "ERROR DESCRIPTION\t: " + ex.Message + "\n"
                        + "TRACE(SERVICE PRESONNEL):" + ex.StackTrace.ToString() + "\n"
                        + "______________");
                }
            }
        }

        /// <summary>
        /// Entry point of splashThread; ShowDialog runs the Connecting dialog's own message loop on
        /// that thread, so the UI thread can keep working on the connection meanwhile.
        /// </summary>
        public static void show()
        {
            Connecting splashScreen = new Connecting();
            splashScreen.ShowDialog();
        }
        /// <summary>
        /// Runs once from the constructor on the UI thread and blocks there in the retry loop until
        /// the device check passes. A cancel from the user logs and ends the process. Other
        /// failures only show the error markers and leave the form running.
        /// </summary>
        public void controller()
        {
            try
            {
                // Starts the splash dialog before the blocking server start and device checks, so
                // something is on screen while they run.
                splashThread.Start();
                DialogResult diagbox;
                MessageBoxButtons buttons = MessageBoxButtons.RetryCancel;
                // StartServer returns a text result; one containing "Change port" only brings up a
                // message and startup carries on. The server indicator later follows
                // TcpipListener.serverStatus, not this result.
                if (TcpipListener.StartServer(_800R.Limits.port_number).Contains("Change port"))
                {
                    MessageBox.Show("Port number : 200 is already being used.");
                }
                
                // Each pass calls Connect.establish afresh; the only exits are break when the
                // result is acceptable or a throw on Cancel.
                while(true)
                {
                    string s;
                    s = Connect.establish();
                    // The checks are case-sensitive substring tests taken in order, so a result
                    // matching several is handled by the first. With RetryCancel buttons the box
                    // returns Retry or Cancel (closing it gives Cancel). Retry jumps back to
                    // establish; Cancel throws a message starting with "No device found", which
                    // the catch below treats as fatal.
                    if(s.Contains("Invalid"))
                    {
                        diagbox = MessageBox.Show("The axis names is not valid. It is recommended to use default Axis name/Serial No. \n"+s, "Warning", buttons);
                        
                        if (diagbox == DialogResult.Retry)
                        {
                            continue;
                        }
                        else if (diagbox == DialogResult.Cancel)
                        {
                            throw new Exception("No device found : " + s);
                        }    
                    }   
                    if(s.Contains("Controller"))
                    {
                        diagbox = MessageBox.Show("Please connect the controller", "Warning", buttons);
                        if (diagbox == DialogResult.Retry)
                        {
                            continue;
                        }
                        else if (diagbox == DialogResult.Cancel)
                        {
                            throw new Exception("No device found ");
                        }
                    }
                    if(s.Contains("motor"))
                    {
                        diagbox = MessageBox.Show("Only one motor is detected. Please connect both the motors to the controller", "Warning", buttons);
                        if (diagbox == DialogResult.Retry)
                        {
                            continue;
                        }
                        else if (diagbox == DialogResult.Cancel)
                        {
                            throw new Exception("No device found : Only one motor is detected\n"+s);
                        }
                    }
                    // Reached only when the result contains none of "Invalid", "Controller" or
                    // "motor".
                    break;
                }

                // Sets the starting layout: only the control panel is shown and enabled. The
                // settings and home panels, navigation buttons, serial labels, version labels and
                // error markers are hidden. softwareVersion2 gets its text here even though it
                // starts hidden.
                serialnumber.Visible = false;
                AxisSerialnumber.Visible = false;
                panel_ControlPanel.Enabled = true;
                panel_ControlPanel.Visible = true;
                panel_SettingPanel.Enabled = false;
                panel_SettingPanel.Visible = false;
                btngotoSetting.Visible = false;
                btngotoSetting.Enabled = false;
                btngotocontrol.Visible = false;
                btngotocontrol.Enabled = false;
                errorImage.Visible = false;
                ErrorIdenticator.Visible = false;
                azi_error.Visible = false;
                Ele_error.Visible = false;
                panel_HomePanel.Visible = false;
                panel_HomePanel.Enabled = false;
                softwareVersion1.Visible = false;
                softwareVersion2.Visible = false;
                softwareVersion2.Text = _800R.Limits.Version_No;
                this.AutoSize = true;


                // A failed read throws a message without "No device found", so the catch treats it
                // as non-fatal: the error markers appear, nothing is logged and both offsets keep
                // their earlier values.
                edges_settings_t edge_elev = new edges_settings_t();
                res = API.get_edges_settings(_800R.Limits.elevation_device_id, ref edge_elev);
                if(res != Result.ok)
                {
                    throw new Exception("Unable to set border parameters for elevation axis");
                }
                edges_settings_t edge_azi = new edges_settings_t();
                res = API.get_edges_settings(_800R.Limits.azimuth_device_id, ref edge_azi);
                if (res != Result.ok)
                {
                    throw new Exception("Unable to set border parameters for azimuth axis");
                }

                // An offset is computed only when border flags are set and the right border
                // differs from 364000; otherwise the value already held in Limits stays. Example:
                // RightBorder 384000 gives (384000 - 364000) / 2000 = 10, so cyclicUpdate uses
                // limits 190 and -170 for that axis.
                if(edge_elev.BorderFlags != 0 && edge_elev.RightBorder != 364000)
                {
                    elevation_last_offset = (edge_elev.RightBorder - 364000) / 2000;
                }

                if (edge_azi.BorderFlags != 0 && edge_azi.RightBorder != 364000)
                {
                    azimuth_last_offset = (edge_azi.RightBorder - 364000) / 2000;
                }


            }                                                                                                                                                                                                  
            catch (Exception ex)
            {
                // Matches on the message text; each Cancel throw in the retry loop carries "No
                // device found", so any cancel lands here.
                if(ex.Message.Contains("No device found"))
                {
                    using (StreamWriter tw = new StreamWriter(file_path, true))
                    {
                        tw.WriteLine("DATE AND TIME\t\t: " + DateTime.Now.ToString() + "\n"
                            + "ERROR DESCRIPTION\t: " + ex.Message + "\n"
                            + "TRACE(SERVICE PRESONNEL):" + ex.StackTrace.ToString() + "\n"
                            + "______________");
                    }
                    // Environment.Exit(1) ends the process with exit code 1, so the code after
                    // this block never runs on this path.
                    Application.Exit();
                    Environment.Exit(1);                      
                }
                // Each failure joins btnlogout_Click to btnlogout.Click once, removing the one
                // joined before, so one click runs it once however often this fails.
                btnlogout.Click -= new EventHandler(btnlogout_Click);
                btnlogout.Click += new EventHandler(btnlogout_Click);
                errorImage.Visible = true;
                ErrorIdenticator.Visible = true;
                azi_error.Visible = true;
                Ele_error.Visible = true;
            }

            // Reached after success and after a non-fatal failure, ending the splash thread
            // started at the top.
            splashThread.Abort();
        }

        /// <summary>
        /// Refreshes both axes once a second, then runs cyclicUpdate whether or not the reads
        /// succeeded.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Each axis has its own try block, so an azimuth failure still lets the elevation read
            // and cyclicUpdate run in the same tick.
            try
            {
                res = API.get_status(_800R.Limits.azimuth_device_id, ref status);
                if (res != Result.ok)
                {
                    throw new Exception("Unable to update azimuth Status");
                }
                    // Forces en-US on the UI thread, so "{0:0.00}" writes '.' as the decimal
                    // separator and float.Parse in cyclicUpdate reads the label back under the
                    // same culture.
                    System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
                    // Divides the raw position by 2000 and keeps two decimals: CurPosition 90000
                    // shows "45.00", and -1000 shows "-0.50".
                    AzimuthRealPosition.Text = string.Format("{0:0.00}", (status.CurPosition / 2000.0f));
                    // This test and the next are exact complements, so exactly one runs: 129, 131
                    // or 132 turns the label lime, and any other value makes it transparent.
                    if (status.MvCmdSts == 129u || status.MvCmdSts == 131u || status.MvCmdSts == 132u)
                    {
                        Moving_Azi.BackColor = Color.Lime;
                    }
                    if (status.MvCmdSts != 132u && status.MvCmdSts != 131u && status.MvCmdSts != 129u)
                    {
                        Moving_Azi.BackColor = Color.Transparent;
                    }
                // Re-arms azimuth logging only after the read and display succeeded, so the next
                // failure will be written again.
                log_Write = true;                                    
            }
            catch(Exception ex)
            {
                btnlogout.Click -= new EventHandler(btnlogout_Click);
                btnlogout.Click += new EventHandler(btnlogout_Click);
                errorImage.Visible = true;
                ErrorIdenticator.Visible = true;
                azi_error.Visible = true;
                Ele_error.Visible = true;
                // Shows the text before the first ':'; the message thrown above has no colon, so
                // it appears whole. A message without lowercase "azimuth" goes to the elevation
                // label.
                string[] errorString = ex.Message.Split(':');
                if (errorString[0].Contains("azimuth"))
                {
                    errorCode_Azi.Text = errorString[0];
                    errorCode_Azi.AutoSize = true;
                }
                else
                {
                    errorCode_Elev.Text = errorString[0];
                    errorCode_Elev.AutoSize = true;
                }
                // The elevation block has a flag of its own, so a success on one axis doesn't
                // re-arm logging for the other.
                if (log_Write)
                {
                    using (StreamWriter tw = new StreamWriter(file_path, true))
                    {
                        tw.WriteLine("DATE AND TIME\t\t: " + DateTime.Now.ToString() + "\n"
                            + "ERROR DESCRIPTION\t: " + ex.Message + "\n"
                            + "TRACE(SERVICE PRESONNEL):" + ex.StackTrace.ToString() + "\n"
                            + "______________");
                    }
                    log_Write = false;
                }
            }
            try
            {
                // Overwrites the shared status with the elevation axis, so later code that reads
                // status sees elevation values.
                res = API.get_status(_800R.Limits.elevation_device_id, ref status);
                if (res != Result.ok)
                {
                    throw new Exception("Unable to update elevation status");
                }
                    System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
                    ElevationRealPosition.Text = string.Format("{0:0.00}", (status.CurPosition / 2000.0f));
                    if (status.MvCmdSts == 129u || status.MvCmdSts == 131u || status.MvCmdSts == 132u)
                    {
                        Moving_Ele.BackColor = Color.Lime;
                    }
                    if (status.MvCmdSts != 129u && status.MvCmdSts != 131u && status.MvCmdSts != 132u)
                    {
                        Moving_Ele.BackColor = Color.Transparent;
                    }
                log_Write_Elevation = true;
            }
            catch(Exception ex)
            {
                btnlogout.Click -= new EventHandler(btnlogout_Click);
                btnlogout.Click += new EventHandler(btnlogout_Click);
                errorImage.Visible = true;
                ErrorIdenticator.Visible = true;
                azi_error.Visible = true;
                Ele_error.Visible = true;
                // Unlike the azimuth catch, this one shows the full message. Text naming neither
                // axis goes to both labels, and only errorCode_Elev gets AutoSize.
                if(ex.Message.Contains("azimuth"))
                {
                    errorCode_Azi.Text = ex.Message;
                    errorCode_Azi.AutoSize = true;
                }
                else if(ex.Message.Contains("elevation"))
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
                if(log_Write_Elevation)
                {
                    using (StreamWriter tw = new StreamWriter(file_path, true))
                    {
                        tw.WriteLine("DATE AND TIME\t\t: " + DateTime.Now.ToString() + "\n"
                            + "ERROR DESCRIPTION\t: " + ex.Message + "\n"
                            + "TRACE(SERVICE PRESONNEL):" + ex.StackTrace.ToString() + "\n"
                            + "______________");
                    }
                    log_Write_Elevation = false;
                }
            }
            // cyclicUpdate parses the position labels; after a failed read a label still holds the
            // last value written, so the check uses stale data.
            cyclicUpdate();
        }
        /// <summary>
        /// Updates the server indicator and colors the move buttons' borders from the position
        /// labels written in timer1_Tick.
        /// </summary>
        private void cyclicUpdate()
        {
            try
            {

                // Green image and running text when serverStatus is true; otherwise red image and
                // a pointer to the error log.
                if (TcpipListener.serverStatus) //checking whether server is running or not
                {
                    Greenserver.Visible = true;
                    Redserver.Visible = false;
                    serverTxt.Text = "TCP/IP-Server running";
                }
                else
                {
                    Redserver.Visible = true;
                    Greenserver.Visible = false;
                    serverTxt.Text = "TCP/IP-Server offline. Please check Errorlog.txt";
                }

                // The limits shift with the offset. With azimuth_last_offset 10, a reading of
                // 195.50 reddens the right border and -175 reddens the left. Only the else branch
                // resets the colors, so a red border stays red until the position is back inside
                // both limits.
                if (float.Parse(AzimuthRealPosition.Text) > 180 + azimuth_last_offset)  /* RIGHT - Turning right over the virtual limit will be marked red*/
                {
                    btnAziRightMove.FlatAppearance.BorderColor = Color.Red;
                }
                else if (float.Parse(AzimuthRealPosition.Text) < -180 + azimuth_last_offset) /* LEFT - Turning left over the virtual limit will be marked red*/
                {
                    btnAziLeftMove.FlatAppearance.BorderColor = Color.Red;
                }
                else
                {
                    btnAziRightMove.FlatAppearance.BorderColor = Color.DimGray;
                    btnAziLeftMove.FlatAppearance.BorderColor = Color.DimGray;
                }

                // Same rule as azimuth but uses elevation_last_offset. A label text that
                // float.Parse cannot read throws, and the catch below handles it.
                if (float.Parse(ElevationRealPosition.Text) > 180 + elevation_last_offset) /* UP - Turning up over the virtual limit will be marked red*/
                {
                    btnEleRightMove.FlatAppearance.BorderColor = Color.Red;
                }
                else if (float.Parse(ElevationRealPosition.Text) < -180 + elevation_last_offset) /* DOWN - Turning down over the virtual limit will be marked red*/
                {
                    btnEleLeftMove.FlatAppearance.BorderColor = Color.Red;
                }
                else
                {
                    btnEleRightMove.FlatAppearance.BorderColor = Color.DimGray;
                    btnEleLeftMove.FlatAppearance.BorderColor = Color.DimGray;
                }
            }
            catch (Exception ex)
            {
                // Unlike the tick handlers, this catch logs on every failure, without the
                // log_Write throttle.
                btnlogout.Click -= new EventHandler(btnlogout_Click);
                btnlogout.Click += new EventHandler(btnlogout_Click);
                errorImage.Visible = true;
                ErrorIdenticator.Visible = true;
                azi_error.Visible = true;
                Ele_error.Visible = true;
                // With no throttle here, a failure that recurs every tick adds one entry per
                // second to file_path.
                using (StreamWriter tw = new StreamWriter(file_path, true))
                {
                    tw.WriteLine("DATE AND TIME\t\t: " + DateTime.Now.ToString() + "\n"
                        + "ERROR DESCRIPTION\t: " + ex.Message + "\n"
                        + "TRACE(SERVICE PRESONNEL):" + ex.StackTrace.ToString() + "\n"
                        + "______________");
                }
            }
        }
    }
}
