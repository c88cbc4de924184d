namespace Calvetix.LabSolutions.IO.Generic.Param
{
    /// <summary>
    /// A single time-program entry: Command is applied at Time with the value in Data, matching
    /// TimeProgram_Pac.
    /// </summary>
    public class TimeProgram_IPeak
    {
        public bool Checked { get; set; }
        public int Time { get; set; }
        public double Data { get; set; }
        public TimeProgramCommands_IPeak Command { get; set; }
        public TimeProgram_IPeak() { }
    }
     /// <summary>
     /// Output form of a time-program row. Unlike the editing classes it holds float Data, a short
     /// Check and a code/command pair.
     /// </summary>
     public class TimeProgramForOutput
     {
         /// <summary>  0,1:  </summary>
         public short Check { get; set; }
         /// <summary> ms </summary>
         public int Time { get; set; }
         /// <summary>
         /// Float, so a double taken from the editing classes loses precision when stored here.
         /// </summary>
         public float Data { get; set; }
         public ParamCode paramCode { get; set; }
 
         /// <summary>
         /// init
         /// </summary>
         /// <param name="code">parameter code</param>
         /// <param name="command">AQC command code</param>
         public TimeProgramForOutput(ushort code, string command)
         {
             // The code and command are fixed when the row is built; ParamCode has no setters.
             paramCode = new ParamCode( code, command );
         }

     }


    /// <summary>
    /// Immutable pairing of a parameter code with its command string. The command is stored as
    /// given, with no check for null or empty.
    /// </summary>
    public class ParamCode
    {
        //Param code
        public ushort Code { get; }
        //AQC command code
        public string Command { get; }
        /// <summary>
        /// init
        /// </summary>
        /// <param name="code">parameter code</param>
        /// <param name="command">AQC command code</param>
        public ParamCode(ushort code, string command)
        {
            Code = code;
            Command = command;
        }
    }
}
