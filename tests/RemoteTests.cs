/*
 * Drives the TCP command server through Rig.Send and checks each reply against the controllers'
 * state, read through the API. Each test gets a new instance, so the constructor starts it on a
 * new pair with zero offsets; Rig.Send starts the server on its first call. A reply of "1" or "0"
 * tells whether a command was taken or refused, and a refused one leaves a code that SYST:ERR?
 * reports once. Positions come back in degrees at 2000 steps per degree, so 25000 steps read as
 * 12.50.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using _800R_Application._800R;
using _800R_Application.TCP_IP;
using ximc;
using Xunit;

/// <summary>
/// The remote commands, each sent as text to port 200 and its reply read to the NUL.
/// </summary>
public class RemoteTests
{
    public RemoteTests()
    {
        Rig.Connected();
    }

    /// <summary>
    /// Any axis word but AZIM maps to the elevation controller.
    /// </summary>
    static int Id(string axis)
    {
        return axis == "AZIM" ? Limits.azimuth_device_id : Limits.elevation_device_id;
    }

    [Fact]
    public void IDN_ends_with_the_elevation_name_and_the_version()
    {
        Assert.EndsWith("/Axis 1,1.01", Rig.Send("*IDN?"));
    }

    [Fact]
    public void RST_stops_both_axes()
    {
        API.command_right(Limits.azimuth_device_id);
        API.command_left(Limits.elevation_device_id);
        Assert.Equal("1", Rig.Send("*RST"));
        Assert.Equal(5u, Rig.Status(Limits.azimuth_device_id).MvCmdSts);
        Assert.Equal(5u, Rig.Status(Limits.elevation_device_id).MvCmdSts);
    }

    [Fact]
    public void STAT_gives_both_positions_and_moving_flags()
    {
        // Azimuth ends at 25000 steps, which is 12.50 degrees. The elevation move has only just
        // begun, so its position still reads near zero and its moving flag is 1.
        Rig.MoveTo(Limits.azimuth_device_id, 25000);
        API.command_move(Limits.elevation_device_id, -20000, 0);
        Assert.Matches(@"^AZI, 12\.50, 0, ELE, -?0\.\d\d, 1$", Rig.Send("SYST:STAT?"));
    }

    /// <summary>
    /// The first read drains whatever code is pending. The codes asserted are -997 for a value out
    /// of range on one axis, -998 on both axes for an unknown command, and -999 for an argument
    /// that is not a number. Each read clears them.
    /// </summary>
    [Fact]
    public void ERR_tells_each_axis_range_and_thrown_errors_once_read()
    {
        Rig.Send("SYST:ERR?");
        Assert.Equal("AZI 0, ELE 0", Rig.Send("SYST:ERR?"));
        Assert.Equal("0", Rig.Send("CONT:ELEV:SPE 99"));
        Assert.Equal("AZI 0, ELE -997", Rig.Send("SYST:ERR?"));
        Assert.Equal("AZI 0, ELE 0", Rig.Send("SYST:ERR?"));
        Assert.Equal("0", Rig.Send("SYST:WHAT"));
        Assert.Equal("AZI -998, ELE -998", Rig.Send("SYST:ERR?"));
        Assert.Equal("0", Rig.Send("CONT:AZIM:SPE fast"));
        Assert.Equal("AZI -999, ELE 0", Rig.Send("SYST:ERR?"));
        Assert.Equal("AZI 0, ELE 0", Rig.Send("SYST:ERR?"));
    }

    [Fact]
    public void PRES_loads_the_preset_motion_on_both_axes()
    {
        Rig.Send("CONT:AZIM:SPE 45");
        Rig.Send("CONT:ELEV:ACC 600");
        // SYST:PRES replaces the speed of 45 and the acceleration of 600 set above with 30 and
        // 9000, and it sets the elevation controller's Decel to 1500.
        Assert.Equal("1", Rig.Send("SYST:PRES"));
        Assert.Equal("30", Rig.Send("CONT:AZIM:SPE?"));
        Assert.Equal("9000", Rig.Send("CONT:ELEV:ACC?"));
        move_settings_t move = new move_settings_t();
        API.get_move_settings(Limits.elevation_device_id, ref move);
        Assert.Equal(1500u, move.Decel);
    }

    [Theory]
    [InlineData("AZIM")]
    [InlineData("ELEV")]
    public void SENS_tells_busy_and_position(string axis)
    {
        Assert.Equal("0", Rig.Send("SENS:" + axis + ":BUSY?"));
        API.command_move(Id(axis), 25000, 0);
        Assert.Equal("1", Rig.Send("SENS:" + axis + ":BUSY?"));
        API.command_wait_for_stop(Id(axis), 100);
        Assert.Equal("12.50", Rig.Send("SENS:" + axis + ":POS?"));
    }

    [Theory]
    [InlineData("AZIM")]
    [InlineData("ELEV")]
    public void SPE_and_ACC_set_and_tell_within_range(string axis)
    {
        string cont = "CONT:" + axis + ":";
        // Sending SPE after ACC makes ACC? read 9000 again, while an ACC sent after SPE stays. A
        // refused speed of 46 or 0 leaves 20 in place.
        Assert.Equal("1", Rig.Send(cont + "ACC 600"));
        Assert.Equal("1", Rig.Send(cont + "SPE 20"));
        Assert.Equal("20", Rig.Send(cont + "SPE?"));
        Assert.Equal("9000", Rig.Send(cont + "ACC?"));
        Assert.Equal("0", Rig.Send(cont + "SPE 46"));
        Assert.Equal("0", Rig.Send(cont + "SPE 0"));
        Assert.Equal("1", Rig.Send(cont + "ACC 600"));
        Assert.Equal("600", Rig.Send(cont + "ACC?"));
        Assert.Equal("20", Rig.Send(cont + "SPE?"));
        // ACC? tells what the controller kept: 30 comes back as 36, and a refused 18001 leaves 36.
        Assert.Equal("1", Rig.Send(cont + "ACC 30"));
        Assert.Equal("36", Rig.Send(cont + "ACC?"));
        Assert.Equal("0", Rig.Send(cont + "ACC 18001"));
        Assert.Equal("36", Rig.Send(cont + "ACC?"));
    }

    [Theory]
    [InlineData("AZIM")]
    [InlineData("ELEV")]
    public void A_target_within_range_moves_on_STAR_until_STOP(string axis)
    {
        string cont = "CONT:" + axis + ":";
        // Targets past 180 either way are refused. STAR starts the move to the last accepted
        // target, and STOP ends it at once and leaves the axis idle.
        Assert.Equal("0", Rig.Send(cont + "POS:TARG 181"));
        Assert.Equal("0", Rig.Send(cont + "POS:TARG -181"));
        Assert.Equal("1", Rig.Send(cont + "POS:TARG -12.5"));
        Assert.Equal("1", Rig.Send(cont + "STAR"));
        Assert.Equal("1", Rig.Send("SENS:" + axis + ":BUSY?"));
        API.command_wait_for_stop(Id(axis), 100);
        Assert.Equal("-12.50", Rig.Send("SENS:" + axis + ":POS?"));
        Assert.Equal("1", Rig.Send(cont + "POS:TARG 12.5"));
        Assert.Equal("1", Rig.Send(cont + "STAR"));
        Assert.Equal("1", Rig.Send(cont + "STOP"));
        Assert.Equal(5u, Rig.Status(Id(axis)).MvCmdSts);
        Assert.Equal("0", Rig.Send("SENS:" + axis + ":BUSY?"));
    }

    [Theory]
    [InlineData("AZIM")]
    [InlineData("ELEV")]
    public void HOME_homes_with_stand_off_0_whatever_value_came_before_and_zeroes(string axis)
    {
        // Homing starts 25 degrees out (50000 steps), with a speed of 20 set first. Afterwards the
        // stand-off is 0 and the position is zero.
        Rig.MoveTo(Id(axis), 50000);
        Assert.Equal("1", Rig.Send("CONT:" + axis + ":SPE 20"));
        Assert.Equal("1", Rig.Send("CONT:" + axis + ":HOME"));
        status_t status = Rig.Status(Id(axis));
        Assert.Equal(6u, status.MvCmdSts);
        Assert.Equal(0, status.CurPosition);
        home_settings_t home = new home_settings_t();
        API.get_home_settings(Id(axis), ref home);
        Assert.Equal(0, home.HomeDelta);
        Assert.Equal(304u, home.HomeFlags);
    }

    [Theory]
    [InlineData("AZIM")]
    [InlineData("ELEV")]
    public void OFFS_shifts_the_position_and_the_borders(string axis)
    {
        // An offset of 10 degrees reads as 10.00 at a position of zero steps. It also moves both
        // borders by 20000 steps, to -344000 and 384000, so 190.5 is then a valid target.
        Assert.Equal("1", Rig.Send("CONT:" + axis + ":OFFS 10"));
        Assert.Equal("10.0", Rig.Send("CONT:" + axis + ":OFFS?"));
        Assert.Equal("10.00", Rig.Send("SENS:" + axis + ":POS?"));
        edges_settings_t borders = new edges_settings_t();
        API.get_edges_settings(Id(axis), ref borders);
        Assert.Equal(-344000, borders.LeftBorder);
        Assert.Equal(384000, borders.RightBorder);
        Assert.Equal("1", Rig.Send("CONT:" + axis + ":POS:TARG 190.5"));
    }

    [Theory]
    [InlineData("AZIM")]
    [InlineData("ELEV")]
    public void OFFS_checks_the_new_offset_alone_since_it_replaces_the_last(string axis)
    {
        // Each offset is checked and applied on its own. 200 is refused although -100 + 200 would
        // be 100, and two offsets of 100 leave the position at 100.00, not 200.00.
        Assert.Equal("1", Rig.Send("CONT:" + axis + ":OFFS -100"));
        Assert.Equal("0", Rig.Send("CONT:" + axis + ":OFFS 200"));
        Assert.Equal("-100.0", Rig.Send("CONT:" + axis + ":OFFS?"));
        Assert.Equal("1", Rig.Send("CONT:" + axis + ":OFFS 100"));
        Assert.Equal("1", Rig.Send("CONT:" + axis + ":OFFS 100"));
        Assert.Equal("100.00", Rig.Send("SENS:" + axis + ":POS?"));
    }

    [Fact]
    public void Clients_at_once_each_get_the_reply_to_their_own_command()
    {
        Assert.Equal("1", Rig.Send("CONT:AZIM:OFFS 10"));
        Assert.Equal("1", Rig.Send("CONT:ELEV:OFFS -5"));
        // Thirty rounds of eight clients at once alternate azimuth and elevation queries. A reply
        // handed to the wrong connection would show up as the other axis's offset.
        for (int round = 0; round < 30; round++)
        {
            Task<string>[] replies = Enumerable.Range(0, 8).Select(i => Task.Run(() => Rig.Send(i % 2 == 0 ? "CONT:AZIM:OFFS?" : "CONT:ELEV:OFFS?"))).ToArray();
            for (int i = 0; i < replies.Length; i++)
            {
                Assert.Equal(i % 2 == 0 ? "10.0" : "-5.0", replies[i].Result);
            }
        }
    }

    [Fact]
    public void Anything_else_is_refused_as_an_argument_error()
    {
        Assert.Equal("0", Rig.Send("CONT:AZIM:JUMP"));
        Assert.EndsWith("ELE -998", Rig.Send("SYST:ERR?"));
    }

    [Fact]
    public void A_busy_port_is_told_apart_from_other_failures()
    {
        // Makes sure this process is already listening on the port before the second application
        // domain tries to start its own server there.
        Rig.Send("*IDN?");
        AppDomain second = AppDomain.CreateDomain("second program", null, AppDomain.CurrentDomain.SetupInformation);
        try
        {
            // DoCallBack runs a static method inside the other domain, so its reply comes back
            // through that domain's data slot.
            second.DoCallBack(StartServerAgain);
            Assert.Equal("Change port number", second.GetData("reply"));
        }
        finally
        {
            AppDomain.Unload(second);
        }
    }

    static void StartServerAgain()
    {
        AppDomain.CurrentDomain.SetData("reply", TcpipListener.StartServer(Limits.port_number));
    }
}
