using System.Drawing;
using System.Windows.Forms;
using _800R_Application;
using _800R_Application._800R;
using _800R_Application.TCP_IP;
using ximc;
using Xunit;

public class WindowTests
{
    [Fact]
    public void Start_pairs_the_controllers_recovers_the_offset_and_opens_as_Operator()
    {
        Rig.Fresh();
        Assert.Equal("done", Connect.establish());
        edges_settings_t borders = new edges_settings_t { BorderFlags = 15, LeftBorder = -344000, RightBorder = 384000 };
        API.set_edges_settings(Limits.azimuth_device_id, ref borders);

        Home home = null;
        Assert.Empty(Rig.Answering(() => home = Rig.Window()));
        Rig.Pump(1200);

        Assert.Equal(10, Limits.azimuth_last_offset);
        Assert.Equal(0, Limits.elevation_last_offset);
        controller_name_t name = new controller_name_t();
        API.get_controller_name(Limits.elevation_device_id, ref name);
        Assert.Equal("Axis 1", name.ControllerName);
        Assert.True(TcpipListener.serverStatus);
        Assert.Equal("TCP/IP-Server running", Rig.Find<Label>(home, "serverTxt").Text);
        Assert.Equal("Operator", Rig.Find<TextBox>(home, "btnUsername").Text);
        Assert.True(Rig.Find<Panel>(home, "panel_ControlPanel").Visible);
        Assert.False(Rig.Find<Panel>(home, "panel_SettingPanel").Visible);
        Assert.False(Rig.Find<Button>(home, "btngotoSetting").Visible);
        Assert.Equal("0.00", Rig.Find<Label>(home, "AzimuthRealPosition").Text);
        Rig.Close(home);
    }
}
