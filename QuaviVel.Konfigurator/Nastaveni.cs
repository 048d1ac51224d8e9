/*
 * Keeps one shared set of application settings, saved as XML in a RALBERIO folder under the
 * roaming application-data folder, and a set of server-side settings read from and written to a
 * web service. A fresh instance takes its defaults from Settings.Default, and its working folders
 * are built under a RALBERIO folder in the user's Personal folder. NastaveniAplikace loads the
 * file on first access, and the other static methods read their credentials and server address
 * from that loaded instance. The shared web-service client gets its Url only from
 * NacistServerNastaveni or PrepisUrlProxy, so one of them must run before UlozServerNastaveni.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Web.Services;
using System.Diagnostics;
using QuaviVel.Konfigurator.Server;
using QuaviVel.Konfigurator.Properties;

namespace QuaviVel.Konfigurator
{
	/// <summary>
	/// Třída, která pracuje s nastavením aplikace
	/// </summary>
	public class Nastaveni
	{
		#region NastaveniSoubor
		/// <summary>
		/// Defaults for a new instance: when the XML file lacks an element, the value from
		/// Settings.Default remains.
		/// </summary>
		private string adresaServeru = Settings.Default.AdresaServeru;
		private bool vyberPripojeni = Settings.Default.VyberPripojeni;
		private string uzivatelskeJmeno = Settings.Default.UzivatelskeJmeno;
		private string idUzivatele = Settings.Default.IdUzivatele;
		private string heslo = Settings.Default.Heslo;
		/// <summary>
		/// Has no entry in Settings.Default, so it starts as false until the XML file sets it.
		/// </summary>
		private bool service;

		private int intervalPripojeni = Settings.Default.IntervalPripojeni;
		private bool nastavitProxy = Settings.Default.NastavitProxy;
		private string proxyServer = Settings.Default.ProxyServer;
		private string proxyUzivatelskeJmeno = Settings.Default.ProxyUzivatelskeJmeno;
		private string proxyHeslo = Settings.Default.ProxyHeslo;
		private int proxyPort = Settings.Default.ProxyPort;

		/// <summary>
		/// Default folders have no trailing backslash, e.g. a Personal folder of D:\Docs gives
		/// D:\Docs\RALBERIO\Upload.
		/// </summary>
		private string odeslaniSlozkaOdeslani = appAdr + "Upload";
		private bool odeslaniPouzitPripony = Settings.Default.OdeslaniPouzitPripony;
		private string odeslaniPripony = Settings.Default.OdeslaniPripony;
		private bool odeslaniPouzitArchovat = Settings.Default.OdeslaniPouzitArchovat;
		private string odeslaniSlozkaArchivace = appAdr + "Archiv";
		private bool odeslaniIndexovat = Settings.Default.PrijemIndexovat;

		private string prijemSlozkaPrijem = appAdr + "Download";
		private bool prijemNevytvaretPodslozku = Settings.Default.PrijemNevytvaretPodslozku;
		private bool prijemUkladatSouboryDlePripony = Settings.Default.PrijemUkladatSouboryDlePripony;
		private bool prijemPouzitPrioritu = Settings.Default.PrijemPouzitPrioritu;
		private string prijemPripony = Settings.Default.PrijemPripony;
		private bool prijemIndexovat = Settings.Default.PrijemIndexovat;

		private bool logVytvaretLogProvozu = Settings.Default.LogVytvaretLogProvozu;
		private bool logVytvaretLogPripojeni = Settings.Default.LogVytvaretLogPripojeni;
		private bool logVytvaretDebugLog = Settings.Default.LogVytvaretDebugLog;
		private string logSlozkaLogu = appAdr + "Log";
		private bool logMazatStareSoubory = Settings.Default.LogMazatStareSoubory;
		private short logMazatPoDnech = Settings.Default.LogMazatPoDnech;
		#endregion

		#region Konstanty pro nastaveni
		/// <summary>
		/// Static fields initialize in textual order, so this must stay above souborSNastavenim, whose
		/// initializer already uses configAdr; moved below, DefaultCestaSouboruNastaveni would see
		/// null and the file path would become "nastaveni.xml" relative to the working folder. Ends
		/// with a backslash, so names are appended directly.
		/// </summary>
		private static string appAdr = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\RALBERIO\\";
		private static string configAdr = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\RALBERIO\\";
		#endregion

		#region Nastavení
		/// <summary>
		/// Holds the single loaded instance; it stays null until NacistNastaveni assigns it.
		/// </summary>
		private static Nastaveni nastaveni = null;

		public static Nastaveni NastaveniAplikace {
			get { 
				if (nastaveni == null)
					NacistNastaveni();
				return nastaveni; 
			}
		}
		#endregion

		#region Private atributy settings
		/// <summary>
		/// Runs during type initialization, so the first use of the class already creates the
		/// config folder and may copy the seed file.
		/// </summary>
		private static string souborSNastavenim = DefaultCestaSouboruNastaveni();

		#endregion

		#region NastaveniServer
		private static ServerNastaveni serverNastaveni = new ServerNastaveni();

		public static ServerNastaveni ServerNastaveni {
			get { 
				// A missing DobaPoslani becomes 0 before the object is returned, even when
				// NacistServerNastaveni has never run.
				if (serverNastaveni.DobaPoslani == null)
					serverNastaveni.DobaPoslani = 0;
				return serverNastaveni; 
			}
		}
		#endregion

		#region Přístupové metody

			/// <summary>
			/// XmlSerializer writes only public read-write members, so each of these properties
			/// becomes an element of the settings file.
			/// </summary>
			public string AdresaServeru {
				get { return adresaServeru; }
				set { adresaServeru = value; }
			}

			public bool VyberPripojeni {
				get { return vyberPripojeni; }
				set { vyberPripojeni = value; }
			}

			public string UzivatelskeJmeno {
				get { return uzivatelskeJmeno; }
				set { uzivatelskeJmeno = value; }
			}

			public string IdUzivatele {
				get { return idUzivatele; }
				set { idUzivatele = value; }
			}


			public string Heslo {
				get { return heslo; }
				set { heslo = value; }
			}

			public bool Service {
				get { return service; }
				set { service = value; }
			}


			public int IntervalPripojeni {
				get { return intervalPripojeni; }
				set { intervalPripojeni = value; }
			}

			public bool NastavitProxy {
				get { return nastavitProxy; }
				set { nastavitProxy = value; }
			}

			public string ProxyServer {
				get { return proxyServer; }
				set { proxyServer = value; }
			}

			public string ProxyUzivatelskeJmeno {
				get { return proxyUzivatelskeJmeno; }
				set { proxyUzivatelskeJmeno = value; }
			}

			public string ProxyHeslo {
				get { return proxyHeslo; }
				set { proxyHeslo = value; }
			}

			public int ProxyPort {
				get { return proxyPort; }
				set { proxyPort = value; }
			}


			public string OdeslaniSlozkaOdeslani {
				get { return odeslaniSlozkaOdeslani; }
				set { odeslaniSlozkaOdeslani = value; }
			}

			public bool OdeslaniPouzitPripony {
				get { return odeslaniPouzitPripony; }
				set { odeslaniPouzitPripony = value; }
			}

			public string OdeslaniPripony {
				get { return odeslaniPripony; }
				set { odeslaniPripony = value; }
			}

			public bool OdeslaniPouzitArchovat {
				get { return odeslaniPouzitArchovat; }
				set { odeslaniPouzitArchovat = value; }
			}

			public string OdeslaniSlozkaArchivace {
				get { return odeslaniSlozkaArchivace; }
				set { odeslaniSlozkaArchivace = value; }
			}

			public bool OdeslaniIndexovatArchiv {
				get { return odeslaniIndexovat; }
				set { odeslaniIndexovat = value; }
			}

			public string PrijemSlozkaPrijem {
				get { return prijemSlozkaPrijem; }
				set { prijemSlozkaPrijem = value; }
			}

			public bool PrijemNevytvaretPodslozku {
				get { return prijemNevytvaretPodslozku; }
				set { prijemNevytvaretPodslozku = value; }
			}

			public bool PrijemPouzitPrioritu {
				get { return prijemPouzitPrioritu; }
				set { prijemPouzitPrioritu = value; }
			}

			public bool PrijemUkladatSouboryDlePripony {
				get { return prijemUkladatSouboryDlePripony; }
				set { prijemUkladatSouboryDlePripony = value; }
			}

			public string PrijemPripony {
				get { return prijemPripony; }
				set { prijemPripony = value; }
			}

			public bool PrijemIndexovat {
				get { return prijemIndexovat; }
				set { prijemIndexovat = value; }
			}


			public bool LogVytvaretLogProvozu {
				get { return logVytvaretLogProvozu; }
				set { logVytvaretLogProvozu = value; }
			}

			public bool LogVytvaretLogPripojeni {
				get { return logVytvaretLogPripojeni; }
				set { logVytvaretLogPripojeni = value; }
			}

			public bool LogVytvaretDebugLog {
				get { return logVytvaretDebugLog; }
				set { logVytvaretDebugLog = value; }
			}

			public string LogSlozkaLogu {
				get { return logSlozkaLogu; }
				set { logSlozkaLogu = value; }
			}

			public bool LogMazatStareSoubory {
				get { return logMazatStareSoubory; }
				set { logMazatStareSoubory = value; }
			}

			public Int16 LogMazatPoDnech {
				get { return logMazatPoDnech; }
				set { logMazatPoDnech = value; }
			}

			public string PouzitePriorityStazeni {
				get {
					// Reads the shared loaded instance, not this one, and may load the file on
					// first use; with PrijemPouzitPrioritu false the result is String.Empty
					// whatever PrijemPripony holds.
					if (NastaveniAplikace.PrijemPouzitPrioritu)
						return NastaveniAplikace.PrijemPripony;
					return String.Empty;
				}
			}

			/// <summary>
			/// Like PouzitePriorityStazeni, this reads the shared instance and returns String.Empty
			/// while archiving is switched off; being get-only, it is not written to the XML file.
			/// </summary>
			public string PouzitArchivace {
				get {
					if (NastaveniAplikace.OdeslaniPouzitArchovat)
						return NastaveniAplikace.OdeslaniSlozkaArchivace.ToString();
					return String.Empty;
				}
			}

		#endregion
		/// <summary>
		/// One recipient entry kept in AdresatiSeznam and stored with the other settings.
		/// </summary>
		public class AdresatSeznam
		{
			private AdresatSeznam() : base() { }
			public AdresatSeznam(String jmeno, String id, String certSn, String sign, String encrypt) {
				this.Jmeno = jmeno;
				this.Id = id;
				this.CertSn = certSn;
				this.Sign = sign;
				this.Encrypt = encrypt;
			}
			/// <summary>
			/// Public fields, so XmlSerializer writes them as child elements of each entry.
			/// </summary>
			public String Jmeno;
			public String Id;
			public String CertSn;
			public String Sign;
			public String Encrypt;
		}
		private List<AdresatSeznam> seznamAdresatu = new List<AdresatSeznam>();
		public List<AdresatSeznam> AdresatiSeznam {
			get { return seznamAdresatu; }
			set { seznamAdresatu = value; }
		}

		/// <summary>
		/// One client shared by all static methods; its Url and AuthHeaderValue carry over from one
		/// call to the next.
		/// </summary>
		private static Server.Server proxy = new Server.Server();
		private Nastaveni(){
		}

		#region Metody
			/// <summary>
			/// Načte nastavení serveru
			/// </summary>
			public static void NacistServerNastaveni() {
				try {
					// A new header is built on every call, so credentials changed since the last
					// call are sent.
					proxy.AuthHeaderValue = new AuthHeader();
					proxy.AuthHeaderValue.Login = NastaveniAplikace.UzivatelskeJmeno;
					proxy.AuthHeaderValue.Heslo = NastaveniAplikace.Heslo;
					proxy.AuthHeaderValue.UserId = NastaveniAplikace.idUzivatele;
					proxy.Url = NastaveniAplikace.AdresaServeru;
					ServerNastaveni tmp = proxy.VratNastaveni();
					// A null reply leaves the previous server settings in place instead of
					// clearing them.
					if (tmp != null)
						serverNastaveni = tmp;
				} catch (Exception e) {
					// Any failure, including a failed lookup of NastaveniAplikace, is rethrown
					// with the resource message and the original exception as its inner exception.
					throw new Exception(Resources.chybaNavazaniSpojeniSeServerem, e);
				}
			}

			/// <summary>
			/// Uloží nastavení serveru
			/// </summary>
			public static void UlozServerNastaveni() {
				try {
					proxy.AuthHeaderValue = new Server.AuthHeader();
					proxy.AuthHeaderValue.Login = NastaveniAplikace.UzivatelskeJmeno;
					proxy.AuthHeaderValue.Heslo = NastaveniAplikace.Heslo;
					proxy.AuthHeaderValue.UserId = NastaveniAplikace.idUzivatele;
					// Url is not set here; the request goes to whatever address
					// NacistServerNastaveni or PrepisUrlProxy last gave the proxy.
					proxy.UlozNastaveni(serverNastaveni);
				} catch (Exception e) {
					throw new Exception(Resources.chybaNavazaniSpojeniSeServerem, e);
				}
			}

			public void ObnovitNastaveni() {
			}

			/// <summary>
			/// Načte nastavení z určeného souboru
			/// </summary>
			/// <param name="cestaKNastaveni"></param>
			public static void NacistNastaveni(string cestaKNastaveni)
			{
				// A non-empty path must name an existing file, and only then does it become the
				// file that later saves write to.
				if (!String.IsNullOrEmpty(cestaKNastaveni)) {
					if (!File.Exists(cestaKNastaveni))
						throw new Exception(Resources.chybaConfigSouborNenalezen);
					souborSNastavenim = cestaKNastaveni;
				} else {
					// Null or an empty string falls back to the default path, which also recreates
					// the folder and copies the seed file if needed.
					souborSNastavenim = DefaultCestaSouboruNastaveni();
				}
				NacistNastaveni();
			}

			/// <summary>
			/// Načte nastavení ze souboru definovaného v 
			/// QuaviVel.Konfigurator.Nastaveni.souborSNastavenim
			/// </summary>
			public static void NacistNastaveni() {
				
				// The private constructor runs here and deserialization calls it once more; the
				// shared static proxy is created only once, so a load keeps its Url.
				Nastaveni deserialized = new Nastaveni();
				XmlSerializer xml = new XmlSerializer(typeof(Nastaveni));

				// With no file yet, the defaults are written first so that the read below always
				// has a file.
				if (!File.Exists(souborSNastavenim)) {
					try {
						StreamWriter sw = new StreamWriter(souborSNastavenim);
						xml.Serialize(sw, deserialized);
						sw.Close();
					} catch (Exception ex) {
						throw new Exception(ex.Message);
					}
					nastaveni = deserialized;
				}

				StreamReader sr = null;
				try {
					sr = new StreamReader(souborSNastavenim);
					deserialized = (Nastaveni)xml.Deserialize(sr);
				} catch (Exception ex) {
					// Only the message is kept; the original exception type and stack trace are
					// lost.
					throw new Exception(ex.Message);
				} finally {
					if (sr != null)
						sr.Close();
				}
				// Replaces the shared instance, so a reload discards any unsaved changes made
				// through NastaveniAplikace.
				nastaveni = deserialized;
			}

			/// <summary>
			/// Vrátí defaultní cestu k souboru nastavení
			/// </summary>
			/// <returns></returns>
			private static string DefaultCestaSouboruNastaveni() {
				// A failure to create the folder is rethrown with only its message.
				if (!Directory.Exists(configAdr)) {
					try {
						Directory.CreateDirectory(configAdr);
					} catch (Exception ex) {
						throw new Exception(ex.Message);
					}
				}

				// Seeds the user's config from a nastaveni.xml placed beside the running
				// executable, but only while the user has none, so an existing user file is never
				// overwritten.
				if (!File.Exists(configAdr + "\\nastaveni.xml") && File.Exists(System.IO.Path.GetDirectoryName(Process.GetCurrentProcess().MainModule.FileName) + "\\nastaveni.xml")) {
					File.Copy(System.IO.Path.GetDirectoryName(Process.GetCurrentProcess().MainModule.FileName) + "\\nastaveni.xml", configAdr + "nastaveni.xml");
				}

				return configAdr + "nastaveni.xml";

			}


			/// <summary>
			/// Uloží nastavení
			/// </summary>
			public void UlozitNastaveni() {

				try {
					// Overwrites the current file and always writes the shared instance held in
					// nastaveni, not the instance this method is called on.
					StreamWriter FileWriter = new StreamWriter(souborSNastavenim);
					XmlSerializer serializedSettings = new XmlSerializer(typeof(Nastaveni));

					//Serialization Setting File
					serializedSettings.Serialize(FileWriter, nastaveni);
					FileWriter.Close();
				} catch (IOException ex) {
					throw new Exception(ex.Message);
				} catch (UnauthorizedAccessException ex) {
					throw new Exception(ex.Message);
				}
			}
		
			/// <summary>
			/// Zapíše URL do proxy
			/// </summary>
			public static void PrepisUrlProxy() {
				// Call after AdresaServeru changes so later calls to UlozServerNastaveni go to the
				// new address.
				proxy.Url = NastaveniAplikace.AdresaServeru;
			}
		#endregion
	}
}
