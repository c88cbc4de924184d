/*
 * Holds one time-program row for Pac: a checked flag, a time, a value and a command.
 */
namespace Calvetix.LabSolutions.IO.Generic.Param
{
	 public class TimeProgram_Pac 
	 {
		 public bool Checked{get;set;}
		 public int Time { get; set; }
		 public double Data { get; set; }
		 public TimeProgramCommands_Pac Command { get; set; }
		 public TimeProgram_Pac( ) {}
		}
}
