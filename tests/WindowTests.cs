/*
 * Opens the program's main window on a new pair of controllers and works it through its controls
 * as a user would, while Rig answers and records every message box. StartTests builds its own
 * window to check what happens on opening. WindowTests opens one window per test in a field
 * initializer and closes it in Dispose, since xUnit makes a new instance for each test. Results
 * are checked on the controls and through the API, where positions, stand-offs and borders are in
 * steps at 2000 per degree. Login decides what is visible, so tests reach the settings or home
 * panel only after logging in with the matching role.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using _800R_Application;
using _800R_Application._800R;
using _800R_Application.TCP_IP;
using ximc;
using Xunit;

/// <summary>
/// The window's start on the stand-in.
/// </summary>
public class StartTests
{
    [Fact]
    public void Start_pairs_the_controllers_recovers_the_offset_and_opens_as_Operator()
    {
        Rig.Connected();
        // Sets the azimuth right border 20000 steps above the default of 364000, which the window
        // reads back on opening as an offset of 10 degrees. Elevation keeps its borders and so
        // reads 0.
        edges_settings_t borders = new edges_settings_t { BorderFlags = 15, LeftBorder = -344000, RightBorder = 384000 };
        API.set_edges_settings(Limits.azimuth_device_id, ref borders);

        Home home = null;
        Assert.Empty(Rig.Answering(() => home = Rig.Window()));
        // Lets the window's one-second update run at least once before its labels are read.
        Rig.Pump(1100);

        Assert.Equal(10, Limits.azimuth_last_offset);
        Assert.Equal(0, Limits.elevation_last_offset);
        Assert.Equal("Axis 1", Rig.NameOf(Limits.elevation_device_id));
        Assert.True(TcpipListener.serverStatus);
        Assert.Equal("TCP/IP-Server running", Rig.Find<Label>(home, "serverTxt").Text);
        Assert.Equal("Operator", Rig.Find<TextBox>(home, "btnUsername").Text);
        Assert.True(Rig.Find<Panel>(home, "panel_ControlPanel").Visible);
        Assert.False(Rig.Find<Panel>(home, "panel_SettingPanel").Visible);
        Assert.False(Rig.Find<Button>(home, "btngotoSetting").Visible);
        Assert.False(Rig.Find<PictureBox>(home, "errorImage").Visible);
        Assert.Equal("0.00", Rig.Find<Label>(home, "AzimuthRealPosition").Text);
        Rig.Close(home);
    }

    [Theory]
    [InlineData("", "Please connect the controller")]
    [InlineData("Axis 1", "Only one motor is detected")]
    [InlineData("Axis 1|Axis 3", "The axis names is not valid")]
    public void Start_warns_until_Retry_finds_both_controllers(string names, string warning)
    {
        Rig.Name(names == "" ? new string[0] : names.Split('|'));
        Home home = null;
        // When the warning appears, the callback makes two new controllers before choosing Retry,
        // so the second try succeeds. A single recorded box shows that Retry ends the warnings
        // once both controllers are found.
        List<string> shown = Rig.Answering(() => home = Rig.Window(), text =>
        {
            Rig.Fresh();
            return "Retry";
        });
        Assert.Single(shown);
        Assert.StartsWith(warning, shown[0]);
        Assert.True(Rig.Find<Panel>(home, "panel_ControlPanel").Visible);
        Assert.False(Rig.Find<PictureBox>(home, "errorImage").Visible);
        Rig.Close(home);
    }
}

/// <summary>
/// The window's jobs, used through its controls as a user does.
/// </summary>
public class WindowTests : IDisposable
{
    /// <summary>
    /// Each test gets its own window on two new controllers, opened with no message box. Dispose
    /// closes it through Rig.Close, which also disposes the window's timer.
    /// </summary>
    readonly Home home = Rig.Opened();

    public void Dispose()
    {
        Rig.Close(home);
    }

    T Find<T>(string name) where T : Control
    {
        return Rig.Find<T>(home, name);
    }

    static int Id(bool azimuth)
    {
        return azimuth ? Limits.azimuth_device_id : Limits.elevation_device_id;
    }

    static move_settings_t Move(int id)
    {
        move_settings_t move = new move_settings_t();
        API.get_move_settings(id, ref move);
        return move;
    }

    static edges_settings_t Borders(int id)
    {
        edges_settings_t borders = new edges_settings_t();
        API.get_edges_settings(id, ref borders);
        return borders;
    }

    static home_settings_t Homing(int id)
    {
        home_settings_t homing = new home_settings_t();
        API.get_home_settings(id, ref homing);
        return homing;
    }

    int LogoutHandlers()
    {
        // Counts the handlers on the Logout button's Click event. It reads the private event list
        // that Component keeps, under the static ClickEvent key of Control.
        object click = typeof(Control).GetField("ClickEvent", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        EventHandlerList events = (EventHandlerList)typeof(Component).GetProperty("Events", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Find<Button>("btnlogout"));
        return events[click].GetInvocationList().Length;
    }

    [Fact]
    public void Live_status_shows_positions_motion_and_the_virtual_limit_every_second()
    {
        // Elevation ends at -25000 steps, which is -12.50 degrees. Azimuth is sent toward 363000
        // steps, so its moving lamp is lime while the elevation lamp stays transparent.
        Rig.MoveTo(Limits.elevation_device_id, -25000);
        API.command_move(Limits.azimuth_device_id, 363000, 0);
        Rig.Pump(1100);
        Assert.Equal("-12.50", Find<Label>("ElevationRealPosition").Text);
        Assert.Equal(Color.Lime, Find<Label>("Moving_Azi").BackColor);
        Assert.Equal(Color.Transparent, Find<Label>("Moving_Ele").BackColor);

        // Once azimuth stops at 181.50 degrees, its right jog toggle is bordered red while the
        // elevation left toggle keeps dim gray.
        API.command_wait_for_stop(Limits.azimuth_device_id, 100);
        Rig.Pump(1100);
        Assert.Equal("181.50", Find<Label>("AzimuthRealPosition").Text);
        Assert.Equal(Color.Red, Find<CheckBox>("btnAziRightMove").FlatAppearance.BorderColor);
        Assert.Equal(Color.DimGray, Find<CheckBox>("btnEleLeftMove").FlatAppearance.BorderColor);

        int azimuth = Limits.azimuth_device_id;
        // Closing the azimuth controller makes the next update fail. The error label, the error
        // image and the log all show it, and the Logout button still has exactly one Click
        // handler.
        API.close_device(ref azimuth);
        Rig.Pump(1100);
        Assert.Equal("Unable to update azimuth Status", Find<Label>("errorCode_Azi").Text);
        Assert.True(Find<PictureBox>("errorImage").Visible);
        Assert.Contains("Unable to update azimuth Status", Rig.Log());
        Assert.Equal(1, LogoutHandlers());
    }

    /// <summary>
    /// Admin and Service see the settings button and the speed limit of 45, and only Service also
    /// sees the stand-off boxes. Init gets the home panel and a disabled Login button instead of
    /// the settings.
    /// </summary>
    [Theory]
    [InlineData("Admin", "<ADMIN_PASSWORD>", true, false, false)]
    [InlineData("Service", "<SERVICE_PASSWORD>", true, true, false)]
    [InlineData("Init", "<INIT_PASSWORD>", false, false, true)]
    public void Login_shows_each_roles_view(string user, string password, bool settings, bool standOff, bool homePanel)
    {
        Rig.Login(home, user, password);
        Assert.Equal(settings, Find<Button>("btngotoSetting").Visible);
        Assert.Equal(settings ? "45" : "", Find<Label>("aziLimitVelo").Text);
        Rig.Click(home, "btngotoSetting");
        Assert.Equal(standOff, Find<TextBox>("AziDelta").Visible);
        Assert.Equal(settings, Find<Button>("btnAziHome").Visible);
        Assert.Equal(homePanel, Find<Panel>("panel_HomePanel").Visible);
        Assert.Equal(!homePanel, Find<Button>("btnLogin").Enabled);
        // Each role sees the elevation controller's name once the panel is opened.
        Assert.Equal("Axis 1", Find<Label>("AxisSerialnumber").Text);
        Assert.True(Find<Label>("AxisSerialnumber").Visible);
    }

    [Fact]
    public void Wrong_credentials_warn_and_fall_back_to_Operator_as_Logout_does()
    {
        Rig.Login(home, "Service", "<SERVICE_PASSWORD>");
        // A wrong password after a good login falls back to Operator with an empty password. The
        // later Logout from Init brings back the control panel with no message box.
        Rig.Type(home, "btnPassword", "guess");
        Assert.Equal(new[] { "Please Enter Correct Username and Password" }, Rig.Click(home, "btnLogin"));
        Assert.Equal("Operator", Find<TextBox>("btnUsername").Text);
        Assert.Equal("", Find<TextBox>("btnPassword").Text);
        Assert.False(Find<Button>("btngotoSetting").Visible);

        Rig.Login(home, "Init", "<INIT_PASSWORD>");
        Assert.Empty(Rig.Click(home, "btnlogout"));
        Assert.True(Find<Panel>("panel_ControlPanel").Visible);
        Assert.False(Find<Panel>("panel_HomePanel").Visible);
        Assert.True(Find<Button>("btnLogin").Enabled);
        Assert.Equal("Operator", Find<TextBox>("btnUsername").Text);
    }

    [Fact]
    public void The_settings_panel_shows_the_controllers_settings_and_leads_back()
    {
        // Speed 660, Accel 100 and Decel 50 set on azimuth are expected as 20, 600 and 300 in the
        // settings boxes. The elevation right border, 10000 steps past the default, reads as an
        // offset of 5 degrees.
        move_settings_t move = new move_settings_t { Speed = 660, Accel = 100, Decel = 50 };
        API.set_move_settings(Limits.azimuth_device_id, ref move);
        edges_settings_t borders = new edges_settings_t { BorderFlags = 15, LeftBorder = -354000, RightBorder = 374000 };
        API.set_edges_settings(Limits.elevation_device_id, ref borders);
        // A step size typed on the control panel carries over into the settings panel's step box.
        Rig.Type(home, "AzimuthStepSize", "2.5");
        Rig.Login(home, "Admin", "<ADMIN_PASSWORD>");

        Assert.Empty(Rig.Click(home, "btngotoSetting"));
        Assert.True(Find<Panel>("panel_SettingPanel").Visible);
        Assert.False(Find<Panel>("panel_ControlPanel").Visible);
        Assert.Equal("20", Find<TextBox>("btnAziVelo").Text);
        Assert.Equal("600", Find<TextBox>("btnAziAcce").Text);
        Assert.Equal("300", Find<TextBox>("btnAziDece").Text);
        Assert.Equal("9000", Find<TextBox>("btn_EleAcce").Text);
        Assert.Equal("2.5", Find<TextBox>("btnAziStepSize").Text);
        Assert.Equal("5", Find<TextBox>("txt_elevation_offset").Text);
        Assert.Equal("0", Find<TextBox>("txt_azimuth_offset").Text);

        Assert.Empty(Rig.Click(home, "btngotocontrol"));
        Assert.True(Find<Panel>("panel_ControlPanel").Visible);
        Assert.True(Find<Button>("btngotoSetting").Visible);
    }

    [Fact]
    public void Move_To_sends_both_axes_to_the_typed_angles_an_empty_box_meaning_0()
    {
        Rig.MoveTo(Limits.elevation_device_id, 30000);
        // 12.5 degrees is 25000 steps. The empty elevation box is written back as 0, and that axis
        // returns from 30000 to 0.
        Rig.Type(home, "Azimuthposition", "12.5");
        Rig.Type(home, "ElevationPosition", "");
        Assert.Empty(Rig.Click(home, "btnMoveTo"));
        Assert.Equal("0", Find<TextBox>("ElevationPosition").Text);
        API.command_wait_for_stop(Limits.azimuth_device_id, 100);
        API.command_wait_for_stop(Limits.elevation_device_id, 100);
        Assert.Equal(25000, Rig.Status(Limits.azimuth_device_id).CurPosition);
        Assert.Equal(0, Rig.Status(Limits.elevation_device_id).CurPosition);
    }

    [Fact]
    public void Move_To_warns_outside_180_degrees_shifted_by_the_offset()
    {
        // With an azimuth offset of 10 set over TCP, the allowed range moves to -170 to 190, so
        // 191 is refused; -181 is refused on elevation at offset 0. Both warnings appear, and
        // neither axis leaves state 0.
        Assert.Equal("1", Rig.Send("CONT:AZIM:OFFS 10"));
        Rig.Type(home, "Azimuthposition", "191");
        Rig.Type(home, "ElevationPosition", "-181");
        Assert.Equal(new[] { "Please enter within -170° to 190° for Azimuth axis ", "Please enter within-180° to 180°  for Elevation axis" }, Rig.Click(home, "btnMoveTo"));
        Assert.Equal(0u, Rig.Status(Limits.azimuth_device_id).MvCmdSts);
        Assert.Equal(0u, Rig.Status(Limits.elevation_device_id).MvCmdSts);
    }

    [Fact]
    public void Stop_halts_both_axes_and_releases_the_jog_toggles()
    {
        // The jog toggles are set inside Rig.Answering so that any message box their handlers open
        // gets answered.
        Rig.Answering(() => Find<CheckBox>("btnAziLeftMove").Checked = true);
        Rig.Answering(() => Find<CheckBox>("btnEleRightMove").Checked = true);
        Assert.Empty(Rig.Click(home, "btnStop"));
        Assert.Equal(5u, Rig.Status(Limits.azimuth_device_id).MvCmdSts);
        Assert.Equal(5u, Rig.Status(Limits.elevation_device_id).MvCmdSts);
        Assert.False(Find<CheckBox>("btnAziLeftMove").Checked);
        Assert.False(Find<CheckBox>("btnEleRightMove").Checked);
    }

    [Fact]
    public void Reset_notes_the_log_stops_and_clears_the_error_lamps()
    {
        // A target of 0.0001 has to put up the error image before Reset is tried.
        Rig.Type(home, "Azimuthposition", "0.0001");
        Rig.Click(home, "btnMoveTo");
        Assert.True(Find<PictureBox>("errorImage").Visible);
        Rig.Answering(() => Find<CheckBox>("btnAziRightMove").Checked = true);

        Assert.Equal(new[] { "Check Errorlog.txt for common errors" }, Rig.Click(home, "btnReset_Azi"));
        Assert.False(Find<PictureBox>("errorImage").Visible);
        Assert.Equal("", Find<Label>("errorCode_Azi").Text);
        Assert.False(Find<CheckBox>("btnAziRightMove").Checked);
        Assert.Equal(5u, Rig.Status(Limits.azimuth_device_id).MvCmdSts);
    }

    /// <summary>
    /// Checking a toggle must put its axis in the given state, 0x83 or 0x84. Unchecking must give
    /// 5, the state the stop tests expect.
    /// </summary>
    [Theory]
    [InlineData("btnAziLeftMove", true, 0x83u)]
    [InlineData("btnAziRightMove", true, 0x84u)]
    [InlineData("btnEleLeftMove", false, 0x83u)]
    [InlineData("btnEleRightMove", false, 0x84u)]
    public void A_checked_jog_toggle_runs_its_axis_and_unchecked_stops_it(string toggle, bool azimuth, uint running)
    {
        Assert.Empty(Rig.Answering(() => Find<CheckBox>(toggle).Checked = true));
        Assert.Equal(running, Rig.Status(Id(azimuth)).MvCmdSts);
        Assert.Empty(Rig.Answering(() => Find<CheckBox>(toggle).Checked = false));
        Assert.Equal(5u, Rig.Status(Id(azimuth)).MvCmdSts);
    }

    /// <summary>
    /// Worked example: 3990 steps is 1.995 degrees, which rounds to 2.00 (4000 steps). Minus 1.5
    /// gives 0.5 degrees, 1000 steps, and plus 1.5 gives 3.5 degrees, 7000 steps. A step of 400 is
    /// refused and leaves the position where it was.
    /// </summary>
    [Theory]
    [InlineData("AziLeftStep", "AzimuthStepSize", true, 1000)]
    [InlineData("AziRightStep", "AzimuthStepSize", true, 7000)]
    [InlineData("btnEleStepLeft", "ElevationStepSize", false, 1000)]
    [InlineData("btnEleStepRight", "ElevationStepSize", false, 7000)]
    public void A_step_moves_from_the_rounded_position_by_the_step_size(string button, string box, bool azimuth, int target)
    {
        Rig.MoveTo(Id(azimuth), 3990);
        Rig.Type(home, box, "1.5");
        Assert.Empty(Rig.Click(home, button));
        API.command_wait_for_stop(Id(azimuth), 100);
        Assert.Equal(target, Rig.Status(Id(azimuth)).CurPosition);

        Rig.Type(home, box, "400");
        Assert.Equal(new[] { "Please enter within 0° to 360° " }, Rig.Click(home, button));
        Assert.Equal(target, Rig.Status(Id(azimuth)).CurPosition);
    }

    [Theory]
    [InlineData("btnAzisave", "btnAziVelo", "btnAziAcce", "btnAziDece", "btnAziStepSize", "txt_azimuth_offset", "AzimuthStepSize", true)]
    [InlineData("btnEleSave", "btn_Elevelocity", "btn_EleAcce", "btnEleDece", "btnEleStep", "txt_elevation_offset", "ElevationStepSize", false)]
    public void Save_sends_the_settings_reads_them_back_and_applies_the_offset(string save, string velocity, string accel, string decel, string step, string offset, string controlStep, bool azimuth)
    {
        // From 2000 steps, an offset of 10 degrees moves the position by 20000 to 22000 and the
        // right border from 364000 to 384000. Velocity 20 is expected to become speed 660, and
        // acceleration 100 to read back as 96.
        Rig.MoveTo(Id(azimuth), 2000);
        Rig.Login(home, "Admin", "<ADMIN_PASSWORD>");
        Rig.Click(home, "btngotoSetting");
        Rig.Type(home, velocity, "20");
        Rig.Type(home, accel, "100");
        Rig.Type(home, decel, "600");
        Rig.Type(home, step, "5");
        Rig.Type(home, offset, "10");
        Assert.Empty(Rig.Click(home, save));

        Assert.Equal(660u, Move(Id(azimuth)).Speed);
        Assert.Equal("96", Find<TextBox>(accel).Text);
        Assert.Equal("600", Find<TextBox>(decel).Text);
        Assert.Equal("5", Find<TextBox>(controlStep).Text);
        Assert.Equal(22000, Rig.Status(Id(azimuth)).CurPosition);
        Assert.Equal(384000, Borders(Id(azimuth)).RightBorder);
        Assert.Equal(10, azimuth ? Limits.azimuth_last_offset : Limits.elevation_last_offset);
    }

    [Theory]
    [InlineData("btnAzisave", "btnAziVelo", "btnAziAcce", "btnAziStepSize", true)]
    [InlineData("btnEleSave", "btn_Elevelocity", "btn_EleAcce", "btnEleStep", false)]
    public void Save_warns_for_each_field_out_of_its_limit_and_sends_nothing(string save, string velocity, string accel, string step, bool azimuth)
    {
        Rig.Login(home, "Admin", "<ADMIN_PASSWORD>");
        Rig.Click(home, "btngotoSetting");
        // All three values are out of range at once, and each gets its own warning in field order.
        // The speed stays at the 990 it had, so nothing was written.
        Rig.Type(home, velocity, "46");
        Rig.Type(home, accel, "18001");
        Rig.Type(home, step, "0");
        Assert.Equal(new[] { "please enter velocity between 0 and 45", "please enter acceleration between 0 and 18000", "please enter stepsize between 0 and 360" }, Rig.Click(home, save));
        Assert.Equal(990u, Move(Id(azimuth)).Speed);
    }

    [Theory]
    [InlineData("btnAzisave", "txt_azimuth_offset", true)]
    [InlineData("btnEleSave", "txt_elevation_offset", false)]
    public void Save_warns_for_an_offset_past_180_alone_and_sends_nothing(string save, string offset, bool azimuth)
    {
        Rig.MoveTo(Id(azimuth), 2000);
        Rig.Login(home, "Admin", "<ADMIN_PASSWORD>");
        Rig.Click(home, "btngotoSetting");
        // An offset of 500 gives one warning and changes neither the position, the right border
        // nor the recorded offset.
        Rig.Type(home, offset, "500");
        Assert.Equal(new[] { "please enter offset between -180 and 180" }, Rig.Click(home, save));
        Assert.Equal(2000, Rig.Status(Id(azimuth)).CurPosition);
        Assert.Equal(364000, Borders(Id(azimuth)).RightBorder);
        Assert.Equal(0, azimuth ? Limits.azimuth_last_offset : Limits.elevation_last_offset);
    }

    [Theory]
    [InlineData("btnAzisave", "btnAziVelo", "", true)]
    [InlineData("btnEleSave", "btn_Elevelocity", "", false)]
    [InlineData("btnAzisave", "txt_azimuth_offset", "2,5", true)]
    [InlineData("btnEleSave", "txt_elevation_offset", "2,5", false)]
    public void Save_shows_the_error_for_a_box_without_a_whole_number_and_sends_nothing(string save, string box, string text, bool azimuth)
    {
        Rig.MoveTo(Id(azimuth), 2000);
        Rig.Login(home, "Admin", "<ADMIN_PASSWORD>");
        Rig.Click(home, "btngotoSetting");
        // Velocity is made valid first, so the only failure is the box under test. An empty box or
        // 2,5 gives a parse error in the axis error label with no message box, and the speed,
        // position and border stay as they were.
        Rig.Type(home, azimuth ? "btnAziVelo" : "btn_Elevelocity", "20");
        Rig.Type(home, box, text);
        Assert.Empty(Rig.Click(home, save));
        Assert.StartsWith("Error: Input string", Find<Label>(azimuth ? "errorCode_Azi" : "errorCode_Elev").Text);
        Assert.Equal(990u, Move(Id(azimuth)).Speed);
        Assert.Equal(2000, Rig.Status(Id(azimuth)).CurPosition);
        Assert.Equal(364000, Borders(Id(azimuth)).RightBorder);
    }

    /// <summary>
    /// Each box drops a letter or a stray minus and warns. A comma warns with its own text but
    /// stays in the box, which the comma tests further down rely on.
    /// </summary>
    [Theory]
    [InlineData("Azimuthposition", "12a", "12", "Please enter only numbers.")]
    [InlineData("ElevationStepSize", "1,5", "1,5", "Please Use '.' instead of ','")]
    [InlineData("btnAziVelo", "2-", "2", "Please enter only numbers.")]
    [InlineData("PositionerSerial", "12x", "12", "Please enter only numbers.")]
    public void A_number_box_warns_and_drops_a_wrong_character(string box, string typed, string kept, string warning)
    {
        Assert.Equal(new[] { warning }, Rig.Type(home, box, typed));
        Assert.Equal(kept, Find<TextBox>(box).Text);
    }

    /// <summary>
    /// Stand-off and inclinometer degrees are sent at 2000 steps per degree, so 1.5 gives HomeDelta
    /// 3000 and -2 gives -4000. Service reaches its boxes on the settings panel, and Init on the
    /// home panel that opens at login. After homing the position is 0 and the right border is back
    /// at 364000.
    /// </summary>
    [Theory]
    [InlineData("Service", "<SERVICE_PASSWORD>", "AziDelta", "1.5", "btnAziHome", true, 3000)]
    [InlineData("Service", "<SERVICE_PASSWORD>", "EleDelta", "-1.5", "btnEleHome", false, -3000)]
    [InlineData("Init", "<INIT_PASSWORD>", "aziInclinometer", "2", "btnAzideterminedHome", true, 4000)]
    [InlineData("Init", "<INIT_PASSWORD>", "EleInclinometer", "-2", "btnEledeterminedHome", false, -4000)]
    public void Homing_runs_to_the_stand_off_and_makes_it_zero(string user, string password, string box, string degrees, string button, bool azimuth, int steps)
    {
        Rig.MoveTo(Id(azimuth), 50000);
        Rig.Login(home, user, password);
        if (user == "Service")
        {
            Rig.Click(home, "btngotoSetting");
        }
        Rig.Type(home, box, degrees);
        Assert.Empty(Rig.Click(home, button));
        Assert.Equal(steps, Homing(Id(azimuth)).HomeDelta);
        Assert.Equal(6u, Rig.Status(Id(azimuth)).MvCmdSts);
        Assert.Equal(0, Rig.Status(Id(azimuth)).CurPosition);
        Assert.Equal(364000, Borders(Id(azimuth)).RightBorder);
    }

    /// <summary>
    /// The comma stays in the box, so the click must fail to parse it. If the comma were read as a
    /// thousands separator, 1,5 would become 15, and the axis would leave 50000 or home with a
    /// stand-off.
    /// </summary>
    [Theory]
    [InlineData("AziDelta", "btnAziHome", true)]
    [InlineData("EleDelta", "btnEleHome", false)]
    [InlineData("Azimuthposition", "btnMoveTo", true)]
    [InlineData("ElevationStepSize", "btnEleStepRight", false)]
    public void A_comma_is_refused_rather_than_read_as_a_thousands_separator(string box, string button, bool azimuth)
    {
        Rig.MoveTo(Id(azimuth), 50000);
        Rig.Login(home, "Service", "<SERVICE_PASSWORD>");
        if (box.EndsWith("Delta"))
        {
            Rig.Click(home, "btngotoSetting");
        }
        Assert.Equal(new[] { "Please Use '.' instead of ','" }, Rig.Type(home, box, "1,5"));
        Assert.Empty(Rig.Click(home, button));
        Assert.Contains("Input string", Find<Label>(azimuth ? "errorCode_Azi" : "errorCode_Elev").Text);
        API.command_wait_for_stop(Id(azimuth), 100);
        Assert.Equal(50000, Rig.Status(Id(azimuth)).CurPosition);
        Assert.Equal(0, Homing(Id(azimuth)).HomeDelta);
    }

    [Theory]
    [InlineData("btnAziFactoryHome", true)]
    [InlineData("btnEleFactoryHome", false)]
    public void Factory_home_runs_to_the_home_sensor(string button, bool azimuth)
    {
        // A stand-off of 5000 set beforehand must be cleared to 0. Right after the click the axis
        // is in state 0x86 and still between 350000 and 358000 steps out on either side, and it
        // ends at 0.
        home_settings_t homing = new home_settings_t { HomeDelta = 5000 };
        API.set_home_settings(Id(azimuth), ref homing);
        Rig.Login(home, "Init", "<INIT_PASSWORD>");
        Assert.Empty(Rig.Click(home, button));
        Assert.Equal(0, Homing(Id(azimuth)).HomeDelta);
        Assert.Equal(0x86u, Rig.Status(Id(azimuth)).MvCmdSts);
        Assert.InRange(Math.Abs(Rig.Status(Id(azimuth)).CurPosition), 350000, 358000);
        API.command_wait_for_stop(Id(azimuth), 100);
        Assert.Equal(0, Rig.Status(Id(azimuth)).CurPosition);
    }

    [Theory]
    [InlineData("btnAzimuthFactory", true)]
    [InlineData("btnElevationFactory", false)]
    public void Factory_settings_write_the_fixed_motor_configuration(string button, bool azimuth)
    {
        // Move settings and shifted borders are changed first, so that the button's writes can be
        // seen.
        move_settings_t move = new move_settings_t { Speed = 33, Accel = 10, Decel = 10 };
        API.set_move_settings(Id(azimuth), ref move);
        edges_settings_t borders = new edges_settings_t { BorderFlags = 15, LeftBorder = -344000, RightBorder = 384000 };
        API.set_edges_settings(Id(azimuth), ref borders);
        Rig.Login(home, "Init", "<INIT_PASSWORD>");
        Assert.Empty(Rig.Click(home, button));
        Assert.Equal(990u, Move(Id(azimuth)).Speed);
        Assert.Equal(1500u, Move(Id(azimuth)).Accel);
        Assert.Equal(364000, Borders(Id(azimuth)).RightBorder);
        Assert.Equal(30u, Homing(Id(azimuth)).SlowHome);
        engine_settings_t engine = new engine_settings_t();
        API.get_engine_settings(Id(azimuth), ref engine);
        Assert.Equal(670u, engine.NomCurrent);
        Assert.Equal(-29536, engine.Antiplay);
    }

    [Theory]
    [InlineData("btnAziLeft", true, 0x83u)]
    [InlineData("btnAziRight", true, 0x84u)]
    [InlineData("btnAziStop", true, 5u)]
    [InlineData("btnEleLeft", false, 0x83u)]
    [InlineData("btnElevationLeft", false, 0x84u)]
    [InlineData("btnElevationStop", false, 5u)]
    public void The_home_panels_Left_Right_and_Stop_drive_their_axis(string button, bool azimuth, uint state)
    {
        // Each axis is first set on a long move, so Left and Right must replace a running move and
        // Stop must halt one.
        API.command_move(Id(azimuth), 100000, 0);
        Rig.Login(home, "Init", "<INIT_PASSWORD>");
        Assert.Empty(Rig.Click(home, button));
        Assert.Equal(state, Rig.Status(Id(azimuth)).MvCmdSts);
    }

    [Fact]
    public void Preset_loads_the_preset_motion_and_steps_and_clears_the_offsets()
    {
        // Offsets on both axes, a changed speed and a step size of 3 are set up for Preset to
        // undo. It restores speed 990, step sizes of 10, zero offsets, positions of 0 and the
        // default right border.
        Assert.Equal("1", Rig.Send("CONT:AZIM:OFFS 10"));
        Assert.Equal("1", Rig.Send("CONT:ELEV:OFFS -5"));
        Assert.Equal("1", Rig.Send("CONT:AZIM:SPE 45"));
        Rig.Type(home, "AzimuthStepSize", "3");
        Rig.Login(home, "Admin", "<ADMIN_PASSWORD>");
        Rig.Click(home, "btngotoSetting");

        Assert.Empty(Rig.Click(home, "btnpreset"));
        Assert.Equal(990u, Move(Limits.azimuth_device_id).Speed);
        Assert.Equal("10", Find<TextBox>("AzimuthStepSize").Text);
        Assert.Equal("10", Find<TextBox>("btnEleStep").Text);
        Assert.Equal(0, Limits.azimuth_last_offset);
        Assert.Equal(0, Limits.elevation_last_offset);
        Assert.Equal("0", Find<TextBox>("txt_elevation_offset").Text);
        Assert.Equal(0, Rig.Status(Limits.azimuth_device_id).CurPosition);
        Assert.Equal(0, Rig.Status(Limits.elevation_device_id).CurPosition);
        Assert.Equal(364000, Borders(Limits.elevation_device_id).RightBorder);
    }

    [Fact]
    public void Rename_names_both_controllers_after_a_six_digit_serial()
    {
        Rig.Login(home, "Init", "<INIT_PASSWORD>");
        // Five digits give both warnings and rename nothing. Six digits name the elevation
        // controller P3DR-EL- and the azimuth one P3DR-AZ-, each followed by the serial, which are
        // the names Connect pairs.
        Rig.Type(home, "PositionerSerial", "12345");
        Assert.Equal(new[] { "Please enter 6 number", "Please use a valid number. Example : 123456" }, Rig.Click(home, "btnaxis_1_Rename"));
        Rig.Type(home, "PositionerSerial", "123456");
        Assert.Empty(Rig.Click(home, "btnaxis_1_Rename"));
        Assert.Equal("P3DR-EL-123456", Rig.NameOf(Limits.elevation_device_id));
        Assert.Equal("P3DR-AZ-123456", Rig.NameOf(Limits.azimuth_device_id));
    }

    [Fact]
    public void Summary_shows_both_names_and_stand_off_values()
    {
        // Stand-offs of -7000 and 4000 steps show as -3.5 and 2 degrees in the summary text.
        home_settings_t homing = new home_settings_t { HomeDelta = -7000 };
        API.set_home_settings(Limits.azimuth_device_id, ref homing);
        homing.HomeDelta = 4000;
        API.set_home_settings(Limits.elevation_device_id, ref homing);
        Rig.Login(home, "Admin", "<ADMIN_PASSWORD>");
        Rig.Click(home, "btngotoSetting");
        Assert.Equal(new[] { "\tElevation\t\t\t:\tAxis 1\n\tAzimuth\t\t\t:\tAxis 2\n\tElevation stand-off value\t:\t2 ° \n\tAzimuth stand-off value\t:\t-3.5 ° " }, Rig.Click(home, "btnsummary"));
    }

    [Fact]
    public void A_failure_is_shown_and_appended_to_Errorlog()
    {
        // Only the part of Errorlog.txt written after this point is searched, so an entry from an
        // earlier test cannot match.
        int before = Rig.Log().Length;
        int azimuth = Limits.azimuth_device_id;
        API.close_device(ref azimuth);
        Assert.Empty(Rig.Click(home, "btnStop"));
        Assert.Equal("Unable to stop azimuth axis", Find<Label>("errorCode_Azi").Text);
        Assert.Contains("ERROR DESCRIPTION\t: Unable to stop azimuth axis", Rig.Log().Substring(before));
    }
}
