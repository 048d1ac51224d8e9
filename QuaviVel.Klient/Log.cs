using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace QuaviVel.Klient {    
    /// <summary>
    /// Log pro provoz, chyby a připojení
    /// </summary>
    public static class Log {
        /// <summary>
        /// Značí název aplikace
        /// </summary>
        static string appName = "RALBERIO";

        /// <summary>
        /// Značí, jestli selhal zápis do Eventlogu (aby se zápis do Eventlogu netvořil opakovaně)
        /// </summary>
        static bool NelzeZapisovatZalogovano = false;

        private static int pocetOdeslanych;

        private static int pocetPrijatych;

        /// <summary>
        /// Dnešní datum pro název souboru logu
        /// </summary>
        static string Datum {
            get {
                // Month and day are zero-padded to two digits, so month 3 and day 7 become "03"
                // and "07". All three log files of one day share this prefix, and each new day
                // starts new files.
                return string.Format("{0}{1:00}{2:00}", DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
            }
        }

        
        /// <summary>
        /// Cesta k logu do souboru klienta
        /// </summary>
        public static string CestaKLoguProvozu {
            get {
                // The path is rebuilt on every call. A change to the log folder setting, or
                // passing midnight, takes effect on the next write.
                return Konfigurator.Nastaveni.NastaveniAplikace.LogSlozkaLogu + "\\" + Datum + ".log";
            }
        }

        /// <summary>
        /// Cesta k logu do souboru připojení klienta
        /// </summary>
        public static string CestaKLoguPripojeni {
            get {
                return Konfigurator.Nastaveni.NastaveniAplikace.LogSlozkaLogu + "\\" + Datum + "_Control.log";
            }
        }

        /// <summary>
        /// Cesta k logu do souboru chyb klienta
        /// </summary>
        public static string CestaKLoguChyb {
            get {
                return Konfigurator.Nastaveni.NastaveniAplikace.LogSlozkaLogu + "\\" + Datum + "_ErrorLog.log";
            }
        }

        private static string slozka;

        /// <summary>
        /// Cesta ke složce - Logy do souborů
        /// </summary>
        public static string Slozka {
            get {
                return slozka;
            }
            set {
                slozka = value;
            }
        }
        private static string pripona;

        /// <summary>
        /// Přípona : log
        /// </summary>
        public static string Pripona {
            get {
                return pripona;
            }
            set {
                pripona = value;
            }
        }

        /// <summary>
        /// Uloží chybu do příslušného chybového logu
        /// </summary>
        /// <param name="message">Chybová zpráva nebo kompletní vyjímka, která se ukládá to logu chyb</param>
        public static void UlozChybu(Exception message) {
            if (Konfigurator.Nastaveni.NastaveniAplikace.LogVytvaretDebugLog && Directory.Exists(Konfigurator.Nastaveni.NastaveniAplikace.LogSlozkaLogu)) {
                // The writer opens in append mode, so each entry is added to the day's existing
                // file.
                TextWriter logWriter = null;
                try {
                    logWriter = new StreamWriter(CestaKLoguChyb, true);
                    // The SOAP exception type prefix is removed so the server's message reads
                    // without it.
                    logWriter.WriteLine(DateTime.Now.ToString() + " - " + message.ToString().Replace("System.Web.Services.Protocols.SoapException:", ""));
                }
                catch(Exception ex) {
                    // A failed write to the error log is reported to the Windows Event Log instead
                    // of back to a file.
                    ZalogujNelzeZapsatError(ex);
                }
                finally {
                    if(logWriter != null) {
                        logWriter.Close();
                        logWriter.Dispose(); 
                    }
                }
            }
        }

        /// <summary>
        /// Uloží informaci o připojení (pro informaci) do logu připojení
        /// </summary>
        /// <param name="pripojeno">Stav připojení k serveru, když je null je nevím, true je připojeno, false je nepřipojeno</param>
        public static void ZalogujPripojeni(bool? pripojeno) {
            // Old logs are cleaned up on every connection log call, before the new entry is
            // written. This runs even when connection logging is turned off.
            SmazStareLogy();
            if (Konfigurator.Nastaveni.NastaveniAplikace.LogVytvaretLogPripojeni && Directory.Exists(Konfigurator.Nastaveni.NastaveniAplikace.LogSlozkaLogu)) {
                string zprava = string.Empty;
                TextWriter logWriter = null;
                // A null state falls to the default branch and logs that the connection could not
                // be established.
                switch(pripojeno) {
                    case true:
                        zprava = Properties.Resources.logNavazanoSpojeni;
                        break;
                    case false:
                        zprava = Properties.Resources.logSpojeniUkonceno;
                        break;
                    default:
                        zprava = Properties.Resources.logSpojeniNelzeNavazat;
                        break;
                }
                try {
                    logWriter = new StreamWriter(CestaKLoguPripojeni, true);
                    logWriter.WriteLine(DateTime.Now.ToString() + " - " + zprava);
                }
                catch(Exception ex) {
                    // The error log is written only when the debug log setting is on, so with it
                    // off this failure leaves no record.
                    UlozChybu(ex);
                }
                finally {
                    if(logWriter != null) {
                        logWriter.Close();
                        logWriter.Dispose(); 
                    }
                }
            }
        }

        /// <summary>
        /// Uloží hlášení provozuschopnosti (pro informaci) do logu provozu
        /// </summary>
        /// <param name="message">Textová zpráva, která se ukládá do logu provozu</param>
        public static void ZalogujProvoz(string message) {
            if (Konfigurator.Nastaveni.NastaveniAplikace.LogVytvaretLogProvozu && Directory.Exists(Konfigurator.Nastaveni.NastaveniAplikace.LogSlozkaLogu)) {
                TextWriter logWriter = null;
                try {
                    logWriter = new StreamWriter(CestaKLoguProvozu, true);
                    logWriter.WriteLine(DateTime.Now.ToString() + " - " + message);
                }
                catch(Exception ex) {
                    UlozChybu(ex);
                }
                finally {
                    if(logWriter != null) {
                        logWriter.Close();
                        logWriter.Dispose();   
                    }
                }
            }
        }

        /// <summary>
        /// Zaloguje do Eventlogu nemožnost vytvořit log do souboru
        /// </summary>
        /// <param name="ex">Chyba, která nastala</param>
        private static void ZalogujNelzeZapsatError(Exception ex) {
            // The flag is never reset, so the Event Log receives at most one entry per process
            // run.
            if(!NelzeZapisovatZalogovano) {
                EventLog noviEvent = new EventLog();
                noviEvent.Source = appName;
                noviEvent.WriteEntry(Properties.Resources.chybaNelzeZalogovat);
                NelzeZapisovatZalogovano = true;
            }
        }

        /// <summary>
        /// Smaže logy, které má mazat automaticky po uplynutí zadaného časového období
        /// </summary>
        private static void SmazStareLogy() {
            try {
                if(Konfigurator.Nastaveni.NastaveniAplikace.LogMazatStareSoubory && Konfigurator.Nastaveni.NastaveniAplikace.LogMazatPoDnech > 0 && Directory.Exists(Konfigurator.Nastaveni.NastaveniAplikace.LogSlozkaLogu)) {
                    // Only files with the log extension are taken. Any exception ends the loop and
                    // goes to the error log.
                    string[] logfiles = Directory.GetFiles(Konfigurator.Nastaveni.NastaveniAplikace.LogSlozkaLogu, "*.log");
                    TimeSpan timeDiff = new TimeSpan();
                    // The check above requires a value greater than zero, so zero or a negative
                    // setting turns deletion off.
                    int minDniProSmazani = Konfigurator.Nastaveni.NastaveniAplikace.LogMazatPoDnech;
                    foreach(string soubor in logfiles) {
                        // Creation time is compared in UTC. Days counts whole days only, so an age
                        // of 2 days 23 hours counts as 2.
                        timeDiff = DateTime.UtcNow - File.GetCreationTimeUtc(soubor);
                        if(timeDiff.Days >= minDniProSmazani) {
                            File.Delete(soubor);
                        }
                    }
                }
            }
            catch(Exception ex) {
                UlozChybu(ex);
            }
        }
    }
}
