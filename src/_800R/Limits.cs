namespace _800R_Application._800R
{
    /// <summary>
    /// Fixed limits and presets shared by the command handler, plus mutable static state for the
    /// offsets and device handles.
    /// </summary>
    public class Limits
    {
        //assigns azimuth axis maximum limit values
        public static int azi_Maxi_Velo
        {
            // Velocities are in command units. The controller receives each one multiplied by 33.
            get { return 45; }
        }

        public static int azi_Maxi_Acce
        {
            // Accelerations are in command units. The controller receives each one divided by 6,
            // so 18000 becomes 3000.
            get { return 18000; }
        }

        public static int azi_Maxi_Dece
        {
            get { return 18000; }
        }

        public static float azi_Maxi_Step
        {
            get { return 360; }
        }


        //assigns elevation axis maximum limit values
        public static int ele_Maxi_Velo
        {
            get { return 45; }
        }

        public static int ele_Maxi_Acce
        {
            get { return 18000; }
        }

        public static int ele_Maxi_Dece
        {
            get { return 18000; }
        }

        public static float ele_Maxi_Step
        {
            get { return 360; }
        }

        //turn table offset values update object where this values are called
        public static float ele_Maxi_POSoffset
        {
            // Offsets are in whole degrees, and the limit applies to the offset itself, which
            // replaces the last one.
            get { return 180; }
        }

        public static float ele_Maxi_NEGoffset
        {
            get { return -180; }
        }

        public static float azi_Maxi_POSoffset
        {
            get { return 180; }
        }

        public static float azi_Maxi_NEGoffset
        {
            get { return -180; }
        }


        //defines the preset values for the elevation axis
        
        public static int ele_PRES_Velo
        {
            get { return 30; }
        }

        //defines the preset values for the azimuth axis


        public static int azi_PRES_Velo
        {
            get { return 30; }
        }

        public static int ele_PRES_Acce
        {
            get { return 9000; }
        }

        public static int ele_PRES_Dece
        {
            get { return 9000; }
        }

        public static int azi_PRES_Acce
        {
            get { return 9000; }
        }

        public static int azi_PRES_Dece
        {
            get { return 9000; }
        }

        public static int azi_PRES_offset
        {
            get { return 0; }
        }

        public static int ele_PRES_offset
        {
            get { return 0; }
        }

        public static int azi_PRES_stepsize
        {
            get { return 10; }
        }

        public static int ele_PRES_stepsize
        {
            get { return 10; }
        }

        public static int port_number
        {
            get { return 200; }
        }

        public static string file_path
        {
            get { return "Errorlog.txt"; }
        }

        public static string Version_No
        {
            get { return "1.01"; }
        }
        
     
       
 
        /// <summary>
        /// Current offset in degrees for each axis. It starts at 0 on every run and is changed only
        /// by a successful OFFS.
        /// </summary>
        public static float azimuth_last_offset;
        public static float elevation_last_offset;

        /// <summary>
        /// These handles must be set before the first command is handled; every controller call
        /// uses them.
        /// </summary>
        public static int azimuth_device_id;
        public static int elevation_device_id;


    }
}
