/*
 * Writes text to the Windows debugger output through kernel32 OutputDebugString, adding a newline
 * so each message ends its line.
 */
using System.Runtime.InteropServices;

namespace SolveVel.Classes
{
	public class Trace
	{
		[DllImport("kernel32.dll", CharSet = CharSet.Unicode)]
		static extern void OutputDebugString(string msg);
		public static void Message(string msg)
        {
            OutputDebugString(msg + "\n");
        }
	}
}
