using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using _800R_Application;
using _800R_Application._800R;
using _800R_Application.TCP_IP;
using ximc;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// What the tests share: a working directory of their own for Errorlog.txt and the stand-in's
/// controllers file, the window as the program builds it, its message boxes answered, and the
/// TCP server on port 200.
/// </summary>
static class Rig
{
    public static readonly string Devices = Path.Combine(Path.GetTempPath(), "positioner-tests", "controllers.xml");

    static Rig()
    {
        Directory.CreateDirectory(Path.GetDirectoryName(Devices));
        Environment.CurrentDirectory = Path.GetDirectoryName(Devices);
        Environment.SetEnvironmentVariable("XIMC_DEVICES", Devices);
        // Home ends its splash thread with Thread.Abort. When the abort lands while the splash is
        // handling a window message, Mono's WinForms passes it to Application.OnThreadException,
        // which with no handler calls Application.Exit: every open form is closed and disposed,
        // the window of the test too. The abort is let through to end the splash as Home means;
        // any other error of a window message fails the test that pumped it.
        Application.ThreadException += (sender, e) =>
        {
            if (!(e.Exception is System.Threading.ThreadAbortException))
            {
                ExceptionDispatchInfo.Capture(e.Exception).Throw();
            }
        };
    }

    /// <summary>
    /// Two new controllers in the stand-in's file, named "Axis 1" and "Axis 2", and the offsets a
    /// previous test left cleared.
    /// </summary>
    public static void Fresh()
    {
        File.Delete(Devices);
        API.enumerate_devices(API.ENUMERATE_PROBE, "");
        Limits.azimuth_last_offset = 0;
        Limits.elevation_last_offset = 0;
    }

    /// <summary>
    /// Replaces the controllers in the file with new ones of these names.
    /// </summary>
    public static void Name(params string[] names)
    {
        Fresh();
        XDocument file = XDocument.Load(Devices);
        XElement template = file.Root.Elements().First();
        file.Root.ReplaceNodes(names.Select(name =>
        {
            XElement c = new XElement(template);
            c.Element("Name").Value = name;
            return c;
        }));
        file.Save(Devices);
    }

    public static void Connected()
    {
        Fresh();
        Assert.Equal("done", Connect.establish());
    }

    public static string Log()
    {
        return File.Exists(Limits.file_path) ? File.ReadAllText(Limits.file_path) : "";
    }

    public static status_t Status(int id)
    {
        status_t status = new status_t();
        Assert.Equal(Result.ok, API.get_status(id, ref status));
        return status;
    }

    public static string NameOf(int id)
    {
        controller_name_t name = new controller_name_t();
        Assert.Equal(Result.ok, API.get_controller_name(id, ref name));
        return name.ControllerName;
    }

    public static void MoveTo(int id, int steps)
    {
        API.command_move(id, steps, 0);
        API.command_wait_for_stop(id, 100);
    }

    /// <summary>
    /// Sends a command as a client such as nc does: the text, then its side closed; the reply is
    /// read until the server closes the connection, and ends with NUL.
    /// </summary>
    public static string Send(string command)
    {
        if (!TcpipListener.serverStatus)
        {
            Assert.Equal("done", TcpipListener.StartServer(Limits.port_number));
        }
        using (TcpClient client = new TcpClient("127.0.0.1", Limits.port_number))
        {
            client.ReceiveTimeout = 10000;
            NetworkStream stream = client.GetStream();
            byte[] data = Encoding.ASCII.GetBytes(command);
            stream.Write(data, 0, data.Length);
            client.Client.Shutdown(SocketShutdown.Send);
            StringBuilder reply = new StringBuilder();
            byte[] buffer = new byte[1024];
            DateTime end = DateTime.Now.AddSeconds(10);
            int read;
            while ((read = stream.Read(buffer, 0, buffer.Length)) > 0 && DateTime.Now < end)
            {
                reply.Append(Encoding.ASCII.GetString(buffer, 0, read));
            }
            Assert.Equal(0, read);
            Assert.EndsWith("\0", reply.ToString());
            return reply.ToString().TrimEnd('\0');
        }
    }

    /// <summary>
    /// Runs an action as a user would meet it: every message box it opens is recorded and
    /// answered with the button that choose names for its text (the first button where it gives
    /// null).
    /// </summary>
    public static List<string> Answering(Action action, Func<string, string> choose = null)
    {
        List<string> shown = new List<string>();
        using (Timer timer = new Timer())
        {
            timer.Interval = 50;
            timer.Tick += (sender, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    string text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                    shown.Add(text);
                    string button = choose == null ? null : choose(text);
                    box.Controls.OfType<Button>().First(b => button == null || b.Text == button).PerformClick();
                }
            };
            timer.Start();
            action();
        }
        return shown;
    }

    /// <summary>
    /// The window as Program.Main builds it, shown.
    /// </summary>
    public static Home Window()
    {
        Home home = new Home();
        home.Show();
        Pump(50);
        return home;
    }

    /// <summary>
    /// The window on two new controllers, with no warning at its start.
    /// </summary>
    public static Home Opened()
    {
        Fresh();
        Home home = null;
        Assert.Empty(Answering(() => home = Window()));
        return home;
    }

    public static void Close(Home home)
    {
        ((Timer)typeof(Home).GetField("timer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(home)).Dispose();
        home.Dispose();
    }

    public static T Find<T>(Form form, string name) where T : Control
    {
        return (T)form.Controls.Find(name, true).Single();
    }

    /// <summary>
    /// Clicks a button and gives the message boxes that it opened.
    /// </summary>
    public static List<string> Click(Form form, string name)
    {
        return Answering(() => Find<Button>(form, name).PerformClick());
    }

    public static List<string> Type(Form form, string name, string text)
    {
        return Answering(() => Find<Control>(form, name).Text = text);
    }

    public static void Login(Form form, string user, string password)
    {
        Type(form, "btnUsername", user);
        Type(form, "btnPassword", password);
        Assert.Empty(Click(form, "btnLogin"));
    }

    public static void Pump(int milliseconds)
    {
        DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
        while (DateTime.Now < end)
        {
            Application.DoEvents();
            System.Threading.Thread.Sleep(10);
        }
    }
}
