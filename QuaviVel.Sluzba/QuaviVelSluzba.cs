using System;
using System.IO;
using System.Net;
using System.ServiceProcess;
using System.Threading;
using QuaviVel.Klient;
using QuaviVel.Klient.Server;
using QuaviVel.Konfigurator;

namespace QuaviVel.Sluzba
{
	/// <summary>
	/// Služba, která v intervalu z nastavení posílá soubory serveru a stahuje soubory ze serveru
	/// </summary>
	public class QuaviVelSluzba : ServiceBase
	{
		#region Atributy

		private Timer casovac;
		private readonly object zamekCyklu = new object();
		private readonly StatistikaPrenosu statistika = new StatistikaPrenosu();
		private Server proxy;

		#endregion

		public QuaviVelSluzba()
		{
			ServiceName = "QuaviVelSluzba";
		}

		#region Start a stop

		protected override void OnStart(string[] args)
		{
			Nastaveni nastaveni = Nastaveni.NastaveniAplikace;
			Directory.CreateDirectory(nastaveni.OdeslaniSlozkaOdeslani);
			Directory.CreateDirectory(nastaveni.PrijemSlozkaPrijem);
			Directory.CreateDirectory(nastaveni.LogSlozkaLogu);
			// První cyklus hned, další po IntervalPripojeni sekundách
			casovac = new Timer(Cyklus, null, 0, nastaveni.IntervalPripojeni * 1000);
		}

		protected override void OnStop()
		{
			casovac.Dispose();
			// Počká na dokončení běžícího cyklu
			lock (zamekCyklu) {
			}
		}

		#endregion

		#region Cyklus přenosu

		/// <summary>
		/// Jeden cyklus: ověření připojení, odeslání, příjem a zápis statistiky do logu provozu
		/// </summary>
		internal void Cyklus(object stav)
		{
			// Cykly se nepřekrývají, když předchozí ještě běží, tento se vynechá
			if (!Monitor.TryEnter(zamekCyklu))
				return;
			try {
				Nastaveni nastaveni = Nastaveni.NastaveniAplikace;
				statistika.Vynuluj();
				NastavProxy(nastaveni);
				try {
					if (!proxy.OvereniPripojeni()) {
						Log.ZalogujPripojeni(null);
						return;
					}
				} catch (Exception ex) {
					Log.UlozChybu(ex);
					Log.ZalogujPripojeni(null);
					return;
				}
				Log.ZalogujPripojeni(true);
				Odeslat(nastaveni);
				Prijmout(nastaveni);
				Log.ZalogujPripojeni(false);
				Log.ZalogujProvoz(string.Format(Properties.Resources.logStatistika,
					statistika.PosilanoCelkem, statistika.PoslanoPocetOperaci, statistika.PoslanoPocetChyb,
					statistika.StahovanoCelkem, statistika.StahnutoPocetOperaci, statistika.StahnutoPocetChyb));
			} catch (Exception ex) {
				Log.UlozChybu(ex);
			} finally {
				Monitor.Exit(zamekCyklu);
			}
		}

		/// <summary>
		/// Nastaví adresu, přihlášení a případně proxy server pro volání serveru
		/// </summary>
		private void NastavProxy(Nastaveni nastaveni)
		{
			proxy = new Server();
			proxy.Url = nastaveni.AdresaServeru;
			proxy.AuthHeaderValue = new Konfigurator.Server.AuthHeader();
			proxy.AuthHeaderValue.Login = nastaveni.UzivatelskeJmeno;
			proxy.AuthHeaderValue.Heslo = nastaveni.Heslo;
			proxy.AuthHeaderValue.UserId = nastaveni.IdUzivatele;
			if (nastaveni.NastavitProxy) {
				WebProxy webProxy = new WebProxy(nastaveni.ProxyServer, nastaveni.ProxyPort);
				if (!String.IsNullOrEmpty(nastaveni.ProxyUzivatelskeJmeno))
					webProxy.Credentials = new NetworkCredential(nastaveni.ProxyUzivatelskeJmeno, nastaveni.ProxyHeslo);
				proxy.Proxy = webProxy;
			}
		}

		/// <summary>
		/// Pošle soubory z podsložek složky pro odeslání, název podsložky je id příjemce
		/// </summary>
		private void Odeslat(Nastaveni nastaveni)
		{
			foreach (string slozkaPrijemce in Directory.GetDirectories(nastaveni.OdeslaniSlozkaOdeslani)) {
				foreach (string cesta in Directory.GetFiles(slozkaPrijemce)) {
					if (nastaveni.OdeslaniPouzitPripony && !MaPriponu(cesta, nastaveni.OdeslaniPripony))
						continue;
					statistika.PosilanoCelkem++;
					try {
						Prenos prenos = new Prenos();
						prenos.IdOdesilatel = nastaveni.IdUzivatele;
						prenos.IdPrijemce = Path.GetFileName(slozkaPrijemce);
						prenos.Soubor = new Soubor();
						prenos.Soubor.Jmeno = Path.GetFileName(cesta);
						prenos.Soubor.Data = File.ReadAllBytes(cesta);
						prenos.Soubor.Velikost = prenos.Soubor.Data.Length;
						proxy.PosliSoubor(prenos);
						// Odeslaný soubor se přesune do archivu, bez archivace se smaže
						if (nastaveni.PouzitArchivace == String.Empty) {
							File.Delete(cesta);
						} else {
							string archiv = nastaveni.PouzitArchivace + "\\" + prenos.Soubor.Jmeno;
							Directory.CreateDirectory(nastaveni.PouzitArchivace);
							File.Delete(archiv);
							File.Move(cesta, archiv);
						}
						statistika.PoslanoPocetOperaci++;
					} catch (Exception ex) {
						Log.UlozChybu(ex);
						statistika.PoslanoPocetChyb++;
					}
				}
			}
		}

		/// <summary>
		/// Stáhne soubory, které na serveru čekají na tohoto uživatele
		/// </summary>
		private void Prijmout(Nastaveni nastaveni)
		{
			foreach (Prenos prenos in proxy.VratSeznamKeStazeni(nastaveni.PouzitePriorityStazeni)) {
				statistika.StahovanoCelkem++;
				try {
					Soubor soubor = proxy.StahniSoubor(prenos.Id);
					string slozka = nastaveni.PrijemSlozkaPrijem;
					if (!nastaveni.PrijemNevytvaretPodslozku)
						slozka += "\\" + prenos.IdOdesilatel;
					Directory.CreateDirectory(slozka);
					File.WriteAllBytes(slozka + "\\" + soubor.Jmeno, soubor.Data);
					proxy.OznacSouborStazeny(prenos.Id);
					statistika.StahnutoPocetOperaci++;
				} catch (Exception ex) {
					Log.UlozChybu(ex);
					statistika.StahnutoPocetChyb++;
				}
			}
		}

		/// <summary>
		/// Zjistí, jestli má soubor jednu z přípon v seznamu odděleném středníkem (bez teček)
		/// </summary>
		private static bool MaPriponu(string cesta, string pripony)
		{
			string pripona = Path.GetExtension(cesta).TrimStart('.');
			return Array.Exists(pripony.Split(';'), p => String.Equals(p.Trim(), pripona, StringComparison.OrdinalIgnoreCase));
		}

		#endregion
	}
}
