/*
 * Runs single service cycles directly, without the timer, against the in-process server. One user
 * sends a file to another, who then receives it; a second test covers a rejected login followed by
 * an extension filter. Random user ids keep transfers left by other tests out of the counts.
 */
using System;
using System.IO;
using QuaviVel.Klient.Properties;
using QuaviVel.Konfigurator;
using QuaviVel.Sluzba;
using Xunit;

namespace QuaviVel.Tests
{
	public class SluzbaTests
	{
		[Fact]
		public void SouborOdAPrijdeBPoJehoCyklu()
		{
			string a = "A" + Guid.NewGuid().ToString("N");
			string b = "B" + Guid.NewGuid().ToString("N");
			Nastaveni nastaveni = Pomocnik.VychoziNastaveni();
			Pomocnik.Prihlasit(nastaveni, a);
			// The name of the subfolder under the upload folder is the recipient id, here b.
			string soubor = Path.Combine(Directory.CreateDirectory(Path.Combine(nastaveni.OdeslaniSlozkaOdeslani, b)).FullName, "zprava.txt");
			File.WriteAllText(soubor, "ahoj");
			new QuaviVelSluzba().Cyklus(null);

			Assert.False(File.Exists(soubor));
			Assert.Equal("ahoj", File.ReadAllText(Path.Combine(nastaveni.OdeslaniSlozkaArchivace, "zprava.txt")));
			Assert.Contains(Resources.logNavazanoSpojeni, Pomocnik.Log("_Control.log"));
			Assert.Contains(Resources.logSpojeniUkonceno, Pomocnik.Log("_Control.log"));
			// The counts are sent total, sent, send errors, downloaded total, downloaded and
			// download errors: one file sent by a and nothing to download.
			Assert.Contains(string.Format(Sluzba.Properties.Resources.logStatistika, 1, 1, 0, 0, 0, 0), Pomocnik.Log(".log"));

			nastaveni = Pomocnik.VychoziNastaveni();
			Pomocnik.Prihlasit(nastaveni, b);
			new QuaviVelSluzba().Cyklus(null);

			// The received file lands in a subfolder named after the sender a.
			Assert.Equal("ahoj", File.ReadAllText(Path.Combine(nastaveni.PrijemSlozkaPrijem, a, "zprava.txt")));
			Assert.Contains(string.Format(Sluzba.Properties.Resources.logStatistika, 0, 0, 0, 1, 1, 0), Pomocnik.Log(".log"));
		}

		[Fact]
		public void OdmitnutePrihlaseniAPriponaMimoSeznam()
		{
			Nastaveni nastaveni = Pomocnik.VychoziNastaveni();
			Pomocnik.Prihlasit(nastaveni, "C" + Guid.NewGuid().ToString("N"), "");
			string slozka = Directory.CreateDirectory(Path.Combine(nastaveni.OdeslaniSlozkaOdeslani, "D")).FullName;
			File.WriteAllText(Path.Combine(slozka, "a.pdf"), "pdf");
			File.WriteAllText(Path.Combine(slozka, "b.tmp"), "tmp");
			new QuaviVelSluzba().Cyklus(null);
			Assert.Contains(Resources.logSpojeniNelzeNavazat, Pomocnik.Log("_Control.log"));
			Assert.True(File.Exists(Path.Combine(slozka, "a.pdf")));

			nastaveni.Heslo = "heslo";
			nastaveni.OdeslaniPouzitPripony = true;
			// Extensions are matched without regard to case, so a.pdf is sent while b.tmp is
			// skipped and stays.
			nastaveni.OdeslaniPripony = "xml;PDF";
			new QuaviVelSluzba().Cyklus(null);
			Assert.False(File.Exists(Path.Combine(slozka, "a.pdf")));
			Assert.True(File.Exists(Path.Combine(slozka, "b.tmp")));
		}
	}
}
