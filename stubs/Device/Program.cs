// The start: boots the stand-in device (data folder `device/` in the working folder, or the first argument),
// launches the app's main launcher activity, prints the screen, then runs the commands read from standard
// input (StandIn.Commands) until `quit` or the end of input. The server database is CYVOLIO_SERVER_DB
// (default server.db in the working folder), made with the demo data when missing.
using System;

namespace Device
{
	public static class Program
	{
		public static void Main(string[] args)
		{
			StandIn.Device.Boot(args.Length > 0 ? args[0] : "device");
			StandIn.Device.Launch(typeof(CyvoLio.RetailOrder.Service1).Assembly);
			Console.WriteLine(StandIn.Commands.Run("screen"));
			string line;
			while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
			{
				Console.WriteLine("> " + line);
				Console.WriteLine(StandIn.Commands.Run(line));
			}
		}
	}
}
