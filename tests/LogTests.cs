/*
 * Tests the daily files Log writes in LogSlozkaLogu, named yyyyMMdd plus .log for operation,
 * _Control.log for connection and _ErrorLog.log for errors. They cover what each call writes, that
 * a locked file does not throw, disabled logs, removal of old date-named files and a missing
 * folder.
 */
using System;
using System.IO;
using System.Web.Services.Protocols;
using System.Xml;
using QuaviVel.Klient;
using QuaviVel.Klient.Properties;
using QuaviVel.Konfigurator;
using Xunit;

namespace QuaviVel.Tests
{
	public class LogTests
	{
		[Fact]
		public void ZaznamySeZapisiDoDennichSouboru()
		{
			Pomocnik.VychoziNastaveni();

			Log.ZalogujProvoz("provoz běží");
			Log.ZalogujPripojeni(true);
			Log.ZalogujPripojeni(false);
			// true, false and null stand for established, ended and could-not-connect, the values
			// the service passes at the start, the end and the failure of a connection.
			Log.ZalogujPripojeni(null);
			Log.UlozChybu(new SoapException("server odmítl", XmlQualifiedName.Empty));

			Assert.Contains(" - provoz běží", Pomocnik.Log(".log"));
			string pripojeni = Pomocnik.Log("_Control.log");
			Assert.Contains(" - " + Resources.logNavazanoSpojeni, pripojeni);
			Assert.Contains(" - " + Resources.logSpojeniUkonceno, pripojeni);
			Assert.Contains(" - " + Resources.logSpojeniNelzeNavazat, pripojeni);
			string chyby = Pomocnik.Log("_ErrorLog.log");
			// For a SoapException only its message is written, after a two-space separator and
			// without the type name.
			Assert.Contains(" -  server odmítl", chyby);
			Assert.DoesNotContain("SoapException:", chyby);

			// Zamčený denní log: chyba zůstane v logu, nedostane se k volajícímu
			string den = Path.Combine(Nastaveni.NastaveniAplikace.LogSlozkaLogu, DateTime.Now.ToString("yyyyMMdd"));
			using (File.Open(den + "_ErrorLog.log", FileMode.Open, FileAccess.Read, FileShare.None))
				Log.UlozChybu(new Exception("zamčeno"));
			using (File.Open(den + ".log", FileMode.Open, FileAccess.Read, FileShare.None))
				Log.ZalogujProvoz("zamčeno");
			// The first lock blocks the error log itself, so the IOException found here can only
			// come from the failed write to the locked operation log.
			Assert.Contains("IOException", Pomocnik.Log("_ErrorLog.log"));
		}

		[Fact]
		public void VypnutyLogChybejiciSlozkaAMazaniStarych()
		{
			Nastaveni nastaveni = Pomocnik.VychoziNastaveni();
			nastaveni.LogVytvaretLogProvozu = false;
			nastaveni.LogVytvaretDebugLog = false;
			Log.ZalogujProvoz("nic");
			Log.UlozChybu(new Exception("nic"));
			Assert.Null(Pomocnik.Log(".log"));
			Assert.Null(Pomocnik.Log("_ErrorLog.log"));

			string stary = Path.Combine(nastaveni.LogSlozkaLogu, "20000101.log");
			string novy = Path.Combine(nastaveni.LogSlozkaLogu, "20000102.log");
			File.WriteAllText(stary, "");
			File.WriteAllText(novy, "");
			// With the default LogMazatPoDnech of 30, a date-named log last written 30 days ago is
			// removed and one from 29 days ago stays. A file with another name stays whatever its
			// age.
			File.SetLastWriteTimeUtc(stary, DateTime.UtcNow.AddDays(-30));
			File.SetLastWriteTimeUtc(novy, DateTime.UtcNow.AddDays(-29));
			string jiny = Path.Combine(nastaveni.LogSlozkaLogu, "poznamky.txt");
			File.WriteAllText(jiny, "");
			File.SetLastWriteTimeUtc(jiny, DateTime.UtcNow.AddDays(-30));
			Log.ZalogujPripojeni(true);
			Assert.False(File.Exists(stary));
			Assert.True(File.Exists(novy));
			Assert.True(File.Exists(jiny));

			string logy = nastaveni.LogSlozkaLogu;
			nastaveni.LogSlozkaLogu = Path.Combine(logy, "neexistuje");
			nastaveni.LogVytvaretLogProvozu = true;
			Log.ZalogujProvoz("nic");
			Log.ZalogujPripojeni(true);
			Assert.False(Directory.Exists(nastaveni.LogSlozkaLogu));
		}
	}
}
