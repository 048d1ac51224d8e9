/*
 * Runs the process as a Windows service hosting one QuaviVelSluzba instance.
 */
using System.ServiceProcess;

namespace QuaviVel.Sluzba
{
	static class Program
	{
		#region  Statické metódy 

		static void Main()
		{
			ServiceBase[] ServicesToRun = new ServiceBase[] { 
				new QuaviVelSluzba() };
			// Blocks until the service control manager stops the service.
			ServiceBase.Run(ServicesToRun);
		}

		#endregion
	}
}
