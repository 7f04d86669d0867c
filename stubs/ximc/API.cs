// Stand-in for the libximc .NET API and for the positioner's two motor controllers, a device that
// can't be had here. It holds only the members the program calls, so that the maker's ximc
// assembly can take its place. The controllers' memory is an XML file that outlives the program, as
// a powered controller keeps its state while the program restarts: the path in the environment
// variable XIMC_DEVICES, else controllers.xml in the working directory. A motion runs on the wall
// clock at Speed steps per second.

using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace ximc
{
    public enum Result
    {
        ok = 0,
        error = -1
    }

    public struct controller_name_t
    {
        public string ControllerName;
    }

    public struct status_t
    {
        public int CurPosition;
        public uint MvCmdSts;
        public uint Flags;
    }

    public struct move_settings_t
    {
        public uint Speed;
        public uint Accel;
        public uint Decel;
    }

    public struct home_settings_t
    {
        public uint FastHome;
        public uint SlowHome;
        public int HomeDelta;
        public uint HomeFlags;
    }

    public struct edges_settings_t
    {
        public uint BorderFlags;
        public int LeftBorder;
        public int RightBorder;
    }

    public struct engine_settings_t
    {
        public uint NomVoltage;
        public uint NomCurrent;
        public uint NomSpeed;
        public uint uNomSpeed;
        public uint EngineFlags;
        public int Antiplay;
        public uint MicrostepMode;
        public uint StepsPerRev;
    }

    public struct entype_settings_t
    {
        public uint EngineType;
        public uint DriverType;
    }

    public struct feedback_settings_t
    {
        public uint FeedbackType;
        public uint FeedbackFlags;
        public uint CountsPerTurn;
    }

    public struct calibration_t
    {
        public double A;
        public uint MicrostepMode;
    }

    public struct get_position_calb_t
    {
        public float Position;
        public long EncPosition;
    }

    public struct set_position_calb_t
    {
        public float Position;
        public long EncPosition;
    }

    /// <summary>
    /// One controller as the file keeps it. While Running, the axis goes from Position toward
    /// Target, starting at Since (UTC ticks); Command is the last motion command (move 1, left 3,
    /// right 4, stop 5, home 6). HomeSensor is where the home sensor stands in the current
    /// coordinates.
    /// </summary>
    public class StandInController
    {
        public string Name;
        public int Position;
        public int Target;
        public uint Command;
        public bool Running;
        public long Since;
        public int HomeSensor;
        public move_settings_t Move;
        public home_settings_t Home;
        public edges_settings_t Edges;
        public engine_settings_t Engine;
        public entype_settings_t Entype;
        public feedback_settings_t Feedback;

        internal int Current()
        {
            if (!Running)
            {
                return Position;
            }
            double steps = Move.Speed * (DateTime.UtcNow.Ticks - Since) / (double)TimeSpan.TicksPerSecond;
            if (steps >= Math.Abs((long)Target - Position))
            {
                return Target;
            }
            return Position + Math.Sign(Target - Position) * (int)steps;
        }

        /// <summary>
        /// Restarts the running motion from where the axis stands now, so that a new speed or
        /// origin applies from this moment on.
        /// </summary>
        internal void Rebase()
        {
            Position = Current();
            Since = DateTime.UtcNow.Ticks;
            Running = Running && Position != Target;
        }

        internal void Start(int target, uint command)
        {
            Rebase();
            Target = target;
            Command = command;
            Running = true;
        }

        internal void Shift(int by)
        {
            Rebase();
            Position += by;
            Target += by;
            HomeSensor += by;
        }
    }

    public static class API
    {
        public const int ENUMERATE_PROBE = 0x01;

        const string NamePrefix = "stand-in:";
        static readonly object sync = new object();
        static readonly XmlSerializer serializer = new XmlSerializer(typeof(List<StandInController>), new XmlRootAttribute("Controllers"));
        static readonly List<List<StandInController>> enumerations = new List<List<StandInController>>();
        static readonly Dictionary<int, StandInController> open = new Dictionary<int, StandInController>();
        static List<StandInController> controllers = new List<StandInController>();
        static string path;
        static int lastHandle;

        /// <summary>
        /// Reads the controllers from the file, writing two new ones where it is missing. The
        /// address hint is ignored: no network connection is opened.
        /// </summary>
        public static IntPtr enumerate_devices(int enumerate_flags, string hints)
        {
            lock (sync)
            {
                path = Path.GetFullPath(Environment.GetEnvironmentVariable("XIMC_DEVICES") ?? "controllers.xml");
                if (File.Exists(path))
                {
                    using (FileStream stream = File.OpenRead(path))
                    {
                        controllers = (List<StandInController>)serializer.Deserialize(stream);
                    }
                }
                else
                {
                    controllers = new List<StandInController> { NewController("Axis 1"), NewController("Axis 2") };
                    Save();
                }
                enumerations.Add(controllers);
                return new IntPtr(enumerations.Count);
            }
        }

        public static int get_device_count(IntPtr device_enumeration)
        {
            lock (sync)
            {
                List<StandInController> found = Enumeration(device_enumeration);
                return found == null ? -1 : found.Count;
            }
        }

        public static string get_device_name(IntPtr device_enumeration, int device_index)
        {
            lock (sync)
            {
                List<StandInController> found = Enumeration(device_enumeration);
                return found == null || device_index < 0 || device_index >= found.Count ? null : NamePrefix + device_index;
            }
        }

        /// <summary>
        /// Gives a handle to the controller of a name from get_device_name, or -1.
        /// </summary>
        public static int open_device(string uri)
        {
            lock (sync)
            {
                int index;
                if (uri == null || !uri.StartsWith(NamePrefix) || !int.TryParse(uri.Substring(NamePrefix.Length), out index) || index < 0 || index >= controllers.Count)
                {
                    return -1;
                }
                open[++lastHandle] = controllers[index];
                return lastHandle;
            }
        }

        public static Result close_device(ref int id)
        {
            lock (sync)
            {
                return open.Remove(id) ? Result.ok : Result.error;
            }
        }

        public static Result get_controller_name(int id, ref controller_name_t controller_name)
        {
            return Get(id, ref controller_name, c => new controller_name_t { ControllerName = c.Name });
        }

        public static Result set_controller_name(int id, ref controller_name_t controller_name)
        {
            string name = controller_name.ControllerName;
            return Change(id, c => c.Name = name);
        }

        /// <summary>
        /// MvCmdSts is 0x80 plus the last motion command while it runs, the command alone after.
        /// </summary>
        public static Result get_status(int id, ref status_t status)
        {
            return Get(id, ref status, c =>
            {
                int current = c.Current();
                return new status_t { CurPosition = current, MvCmdSts = c.Running && current != c.Target ? 0x80 | c.Command : c.Command };
            });
        }

        public static Result get_move_settings(int id, ref move_settings_t move_settings)
        {
            return Get(id, ref move_settings, c => c.Move);
        }

        public static Result set_move_settings(int id, ref move_settings_t move_settings)
        {
            move_settings_t given = move_settings;
            return Change(id, c =>
            {
                c.Rebase();
                c.Move = given;
            });
        }

        public static Result get_home_settings(int id, ref home_settings_t home_settings)
        {
            return Get(id, ref home_settings, c => c.Home);
        }

        public static Result set_home_settings(int id, ref home_settings_t home_settings)
        {
            home_settings_t given = home_settings;
            return Change(id, c => c.Home = given);
        }

        public static Result get_edges_settings(int id, ref edges_settings_t edges_settings)
        {
            return Get(id, ref edges_settings, c => c.Edges);
        }

        public static Result set_edges_settings(int id, ref edges_settings_t edges_settings)
        {
            edges_settings_t given = edges_settings;
            return Change(id, c => c.Edges = given);
        }

        public static Result get_engine_settings(int id, ref engine_settings_t engine_settings)
        {
            return Get(id, ref engine_settings, c => c.Engine);
        }

        public static Result set_engine_settings(int id, ref engine_settings_t engine_settings)
        {
            engine_settings_t given = engine_settings;
            return Change(id, c => c.Engine = given);
        }

        public static Result set_entype_settings(int id, ref entype_settings_t entype_settings)
        {
            entype_settings_t given = entype_settings;
            return Change(id, c => c.Entype = given);
        }

        public static Result set_feedback_settings(int id, ref feedback_settings_t feedback_settings)
        {
            feedback_settings_t given = feedback_settings;
            return Change(id, c => c.Feedback = given);
        }

        /// <summary>
        /// Position is the current position times A, EncPosition the current position in steps.
        /// </summary>
        public static Result get_position_calb(int id, ref get_position_calb_t the_get_position, ref calibration_t calibration)
        {
            double a = calibration.A;
            return Get(id, ref the_get_position, c =>
            {
                int current = c.Current();
                return new get_position_calb_t { Position = (float)(current * a), EncPosition = current };
            });
        }

        /// <summary>
        /// Makes the current position Position / A; the home sensor stays where it physically is.
        /// </summary>
        public static Result set_position_calb(int id, ref set_position_calb_t the_set_position, ref calibration_t calibration)
        {
            double wanted = the_set_position.Position / calibration.A;
            return Change(id, c => c.Shift((int)Math.Round(wanted) - c.Current()));
        }

        /// <summary>
        /// Moves to position, kept within the borders where BorderFlags is set.
        /// </summary>
        public static Result command_move(int id, int Position, int uPosition)
        {
            return Change(id, c => c.Start(c.Edges.BorderFlags != 0 ? Math.Max(c.Edges.LeftBorder, Math.Min(c.Edges.RightBorder, Position)) : Position, 1));
        }

        public static Result command_left(int id)
        {
            return Change(id, c => c.Start(c.Edges.LeftBorder, 3));
        }

        public static Result command_right(int id)
        {
            return Change(id, c => c.Start(c.Edges.RightBorder, 4));
        }

        public static Result command_home(int id)
        {
            return Change(id, c => c.Start(c.HomeSensor + c.Home.HomeDelta, 6));
        }

        public static Result command_stop(int id)
        {
            return Change(id, c =>
            {
                c.Rebase();
                c.Running = false;
                c.Command = 5;
            });
        }

        /// <summary>
        /// Lets the running motion reach its end at once.
        /// </summary>
        public static Result command_wait_for_stop(int id, uint refresh_interval_ms)
        {
            return Change(id, c =>
            {
                c.Position = c.Running ? c.Target : c.Position;
                c.Running = false;
            });
        }

        public static Result command_zero(int id)
        {
            return Change(id, c => c.Shift(-c.Current()));
        }

        /// <summary>
        /// The state is kept in the file already.
        /// </summary>
        public static Result command_save_settings(int id)
        {
            lock (sync)
            {
                return open.ContainsKey(id) ? Result.ok : Result.error;
            }
        }

        static StandInController NewController(string name)
        {
            StandInController c = new StandInController();
            c.Name = name;
            c.Move.Speed = 990;
            c.Move.Accel = 1500;
            c.Move.Decel = 1500;
            c.Edges.BorderFlags = 15;
            c.Edges.LeftBorder = -364000;
            c.Edges.RightBorder = 364000;
            return c;
        }

        static List<StandInController> Enumeration(IntPtr device_enumeration)
        {
            int index = device_enumeration.ToInt32() - 1;
            return index >= 0 && index < enumerations.Count ? enumerations[index] : null;
        }

        /// <summary>
        /// Gives what read takes from the controller of an open handle; an unknown or closed
        /// handle gets an error and the value stays.
        /// </summary>
        static Result Get<T>(int id, ref T value, Func<StandInController, T> read)
        {
            lock (sync)
            {
                StandInController c;
                if (!open.TryGetValue(id, out c))
                {
                    return Result.error;
                }
                value = read(c);
                return Result.ok;
            }
        }

        /// <summary>
        /// Changes the controller of an open handle and writes the file back.
        /// </summary>
        static Result Change(int id, Action<StandInController> change)
        {
            lock (sync)
            {
                StandInController c;
                if (!open.TryGetValue(id, out c))
                {
                    return Result.error;
                }
                change(c);
                Save();
                return Result.ok;
            }
        }

        static void Save()
        {
            using (FileStream stream = File.Create(path))
            {
                serializer.Serialize(stream, controllers);
            }
        }
    }
}
