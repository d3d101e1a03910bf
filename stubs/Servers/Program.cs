using System;

namespace TalriNex.LicensingHelper
{
	// Starts both licence server stand-ins: Servers.exe <activation http prefix> <licence server net.tcp address>.
	internal static class Program
	{
		private static void Main(string[] args)
		{
			ActivationServer.Start(args[0]);
			LicenseServer.Start(args[1]);
			Console.WriteLine("Refusing activations at {0} and seats at {1}; Enter stops.", args[0], args[1]);
			Console.ReadLine();
		}
	}
}
