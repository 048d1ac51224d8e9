/*
 * Loads settings from the file named by the first argument (null when none is given) and prints
 * the server's DobaPoslani. With a second argument, it first saves that value as the new
 * DobaPoslani on the server and then in the local file. Any exception gives exit code 1.
 */
using System;
using QuaviVel.Konfigurator;

namespace QuaviVel.Priklad
{
	/// <summary>
	/// Příklad použití Konfigurátoru: NastaveniPriklad.exe [soubor nastavení] [nová doba poslání]
	/// (prázdná cesta "" znamená výchozí soubor v profilu)
	/// </summary>
	static class Program
	{
		static int Main(string[] args)
		{
			try {
				Nastaveni.NacistNastaveni(args.Length > 0 ? args[0] : null);
				Nastaveni nastaveni = Nastaveni.NastaveniAplikace;
				Console.WriteLine("Adresa serveru: " + nastaveni.AdresaServeru);
				Console.WriteLine("Id uživatele: " + nastaveni.IdUzivatele);
				Console.WriteLine("Priority stahování: " + nastaveni.PouzitePriorityStazeni);
				Console.WriteLine("Archivace: " + nastaveni.PouzitArchivace);
				Nastaveni.NacistServerNastaveni();
				if (args.Length > 1) {
					Nastaveni.ServerNastaveni.DobaPoslani = int.Parse(args[1]);
					Nastaveni.UlozServerNastaveni();
					nastaveni.UlozitNastaveni();
				}
				Console.WriteLine("Doba poslání: " + Nastaveni.ServerNastaveni.DobaPoslani);
				return 0;
			} catch (Exception ex) {
				Console.WriteLine(ex.Message);
				// The tests show failures of the server-settings calls wrapped with the SOAP or
				// network error as InnerException, so both messages are printed.
				if (ex.InnerException != null)
					Console.WriteLine(ex.InnerException.Message);
				return 1;
			}
		}
	}
}
