/*
 * Checks how Connect.establish pairs controllers. Each case writes controller names with Rig.Name
 * and calls establish. It then reads back which name sits on the elevation id and which on the
 * azimuth id, or which refusal text establish returns.
 */
using _800R_Application._800R;
using Xunit;

public class ConnectTests
{
    [Theory]
    [InlineData("Axis 1", "Axis 2", "Axis 1", "Axis 2")]
    [InlineData("Axis 2", "Axis 1", "Axis 1", "Axis 2")]
    [InlineData("P3DR-EL-123456", "P3DR-AZ-123456", "P3DR-EL-123456", "P3DR-AZ-123456")]
    [InlineData("P3DR-AZ-123456", "P3DR-EL-123456", "P3DR-EL-123456", "P3DR-AZ-123456")]
    public void Pairs_elevation_and_azimuth_by_name(string first, string second, string elevation, string azimuth)
    {
        Rig.Name(first, second);
        Assert.Equal("done", Connect.establish());
        Assert.Equal(elevation, Rig.NameOf(Limits.elevation_device_id));
        Assert.Equal(azimuth, Rig.NameOf(Limits.azimuth_device_id));
    }

    /// <summary>
    /// There are three controllers here, and a partner of serial 654321 stands between the matching
    /// pair. So establish must pair by serial and not take the next partner: in the first case
    /// index 0 pairs with index 2, in the second index 2 with index 0.
    /// </summary>
    [Theory]
    [InlineData("P3DR-EL-123456|P3DR-AZ-654321|P3DR-AZ-123456", 0, 2)]
    [InlineData("P3DR-AZ-123456|P3DR-EL-654321|P3DR-EL-123456", 2, 0)]
    public void Pairs_past_a_partner_of_another_serial(string names, int elevation, int azimuth)
    {
        string[] each = names.Split('|');
        Rig.Name(each);
        Assert.Equal("done", Connect.establish());
        Assert.Equal(each[elevation], Rig.NameOf(Limits.elevation_device_id));
        Assert.Equal(each[azimuth], Rig.NameOf(Limits.azimuth_device_id));
    }

    [Theory]
    [InlineData("", "Controller not connected")]
    [InlineData("Axis 1", "Only one motor")]
    [InlineData("P3DR-EL-123456|P3DR-AZ-654321", "Invalid device Name/Serial No.")]
    [InlineData("Axis 1|Axis 3", "Invalid device Name/Serial No.")]
    public void Refuses_what_does_not_pair(string names, string told)
    {
        // An empty string means no controllers at all, because splitting it would give one empty
        // name.
        Rig.Name(names == "" ? new string[0] : names.Split('|'));
        Assert.Contains(told, Connect.establish());
    }
}
