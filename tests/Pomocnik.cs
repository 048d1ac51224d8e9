using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using QuaviVel.Konfigurator;
using QuaviVel.Stubs;
using Xunit;

// Nastavení aplikace je jedno na celý proces, testy proto běží postupně
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace QuaviVel.Tests
{
	static class Pomocnik
	{
		private static readonly Lazy<string> adresaServeru = new Lazy<string>(() => {
			TcpListener volny = new TcpListener(IPAddress.Loopback, 0);
			volny.Start();
			int port = ((IPEndPoint)volny.LocalEndpoint).Port;
			volny.Stop();
			string adresa = "http://localhost:" + port + "/";
			ServerNahrada.Spustit(adresa);
			return adresa;
		});

		/// <summary>
		/// Adresa náhrady serveru, spuštěné při prvním použití na volném portu
		/// </summary>
		public static string AdresaServeru => adresaServeru.Value;

		public static string SouborVProfilu =>
			Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "RALBERIO", "nastaveni.xml");

		/// <summary>
		/// Zapíše výchozí nastavení do profilu a načte ho, složky pak přesměruje do nové dočasné složky
		/// a vytvoří je jako OnStart služby
		/// </summary>
		public static Nastaveni VychoziNastaveni()
		{
			File.Delete(SouborVProfilu);
			Nastaveni.NacistNastaveni(null);
			Nastaveni nastaveni = Nastaveni.NastaveniAplikace;
			string slozka = NovaSlozka();
			nastaveni.OdeslaniSlozkaOdeslani = Directory.CreateDirectory(Path.Combine(slozka, "Upload")).FullName;
			nastaveni.OdeslaniSlozkaArchivace = Path.Combine(slozka, "Archiv");
			nastaveni.PrijemSlozkaPrijem = Directory.CreateDirectory(Path.Combine(slozka, "Download")).FullName;
			nastaveni.LogSlozkaLogu = Directory.CreateDirectory(Path.Combine(slozka, "Log")).FullName;
			return nastaveni;
		}

		public static string NovaSlozka()
		{
			return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "QuaviVelTest", Guid.NewGuid().ToString("N"))).FullName;
		}

		public static void Prihlasit(Nastaveni nastaveni, string id, string heslo = "heslo")
		{
			nastaveni.AdresaServeru = AdresaServeru;
			nastaveni.UzivatelskeJmeno = id.ToLowerInvariant();
			nastaveni.Heslo = heslo;
			nastaveni.IdUzivatele = id;
		}

		public static string Log(string pripona)
		{
			string cesta = Path.Combine(Nastaveni.NastaveniAplikace.LogSlozkaLogu, DateTime.Now.ToString("yyyyMMdd") + pripona);
			return File.Exists(cesta) ? File.ReadAllText(cesta) : null;
		}
	}
}
