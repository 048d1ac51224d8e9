/*
 * Tests the static Nastaveni: the default file written when none exists, reloading saved values
 * and a missing explicit file. They also cover the switches behind PouzitePriorityStazeni and
 * PouzitArchivace, and server settings stored and read through the in-process server, including
 * errors. Each test first calls Pomocnik.VychoziNastaveni because the settings are shared by the
 * whole process.
 */
using System;
using System.IO;
using System.Linq;
using QuaviVel.Konfigurator;
using QuaviVel.Konfigurator.Properties;
using Xunit;

namespace QuaviVel.Tests
{
	public class NastaveniTests
	{
		[Fact]
		public void BezSouboruSeZapiseVychoziNastaveni()
		{
			Nastaveni nastaveni = Pomocnik.VychoziNastaveni();

			Assert.True(File.Exists(Pomocnik.SouborVProfilu));
			Assert.Equal("http://localhost:8080/", nastaveni.AdresaServeru);
			Assert.Equal(60, nastaveni.IntervalPripojeni);
			Assert.Equal(30, nastaveni.LogMazatPoDnech);
			Assert.True(nastaveni.LogVytvaretLogPripojeni);
		}

		[Fact]
		public void UlozeneNastaveniSeNacteZeSouboru()
		{
			Nastaveni nastaveni = Pomocnik.VychoziNastaveni();
			nastaveni.IdUzivatele = "U1";
			nastaveni.IntervalPripojeni = 5;
			nastaveni.AdresatiSeznam.Add(new Nastaveni.AdresatSeznam("Jan", "U2", "01", "ano", "ne"));
			nastaveni.UlozitNastaveni();

			Nastaveni.NacistNastaveni(Pomocnik.SouborVProfilu);

			// NacistNastaveni replaces NastaveniAplikace with a new object, so the values checked
			// below come from the file and not from the object changed above.
			Assert.NotSame(nastaveni, Nastaveni.NastaveniAplikace);
			Assert.Equal("U1", Nastaveni.NastaveniAplikace.IdUzivatele);
			Assert.Equal(5, Nastaveni.NastaveniAplikace.IntervalPripojeni);
			Nastaveni.AdresatSeznam adresat = Nastaveni.NastaveniAplikace.AdresatiSeznam.Single();
			Assert.Equal("Jan", adresat.Jmeno);
			Assert.Equal("U2", adresat.Id);
		}

		[Fact]
		public void ChybejiciSouborAPrepinaceSeznamuASlozky()
		{
			// An explicit path to a file that does not exist throws instead of writing defaults,
			// unlike the null path that VychoziNastaveni passes.
			Exception chyba = Assert.Throws<Exception>(() => Nastaveni.NacistNastaveni(Path.Combine(Pomocnik.NovaSlozka(), "nastaveni.xml")));
			Assert.Equal(Resources.chybaConfigSouborNenalezen, chyba.Message);

			Nastaveni nastaveni = Pomocnik.VychoziNastaveni();
			nastaveni.PrijemPripony = "pdf;xml";
			nastaveni.PrijemPouzitPrioritu = false;
			nastaveni.OdeslaniPouzitArchovat = false;
			// With the switches off, both properties give an empty string even though
			// PrijemPripony is set. The service reads an empty PouzitArchivace as delete after
			// sending instead of archiving.
			Assert.Equal("", nastaveni.PouzitePriorityStazeni);
			Assert.Equal("", nastaveni.PouzitArchivace);
			nastaveni.PrijemPouzitPrioritu = true;
			nastaveni.OdeslaniPouzitArchovat = true;
			Assert.Equal("pdf;xml", nastaveni.PouzitePriorityStazeni);
			Assert.Equal(nastaveni.OdeslaniSlozkaArchivace, nastaveni.PouzitArchivace);
		}

		[Fact]
		public void NastaveniServeruSeUloziANacte()
		{
			Nastaveni nastaveni = Pomocnik.VychoziNastaveni();
			// A new id on each run keeps earlier values out of the check, since the server's
			// per-user store lives as long as the process.
			Pomocnik.Prihlasit(nastaveni, "N" + Guid.NewGuid().ToString("N"));
			Nastaveni.ServerNastaveni.DobaPoslani = 7;
			Nastaveni.PrepisUrlProxy();
			Nastaveni.UlozServerNastaveni();
			// Setting 1 here makes the 7 read back below prove a reload from the server.
			Nastaveni.ServerNastaveni.DobaPoslani = 1;

			Nastaveni.NacistServerNastaveni();
			Assert.Equal(7, Nastaveni.ServerNastaveni.DobaPoslani);

			// Uživatel bez uložených nastavení dostane null a předchozí nastavení zůstane
			nastaveni.IdUzivatele = "N" + Guid.NewGuid().ToString("N");
			Nastaveni.NacistServerNastaveni();
			Assert.Equal(7, Nastaveni.ServerNastaveni.DobaPoslani);

			// Proces, který nastavení aplikace ještě nečetl, je načte sám
			nastaveni.UlozitNastaveni();
			AppDomain.CreateDomain("bez nastavení", null, AppDomain.CurrentDomain.SetupInformation).DoCallBack(Nastaveni.NacistServerNastaveni);
		}

		[Fact]
		public void NastaveniServeruBezSpojeniNeboPrihlaseniHodiChybu()
		{
			Nastaveni nastaveni = Pomocnik.VychoziNastaveni();
			// An empty password makes the server refuse the login, so the call fails with a SOAP
			// fault wrapped in an Exception that carries the connection-error text.
			Pomocnik.Prihlasit(nastaveni, "N1", "");
			Exception chyba = Assert.Throws<Exception>(() => Nastaveni.NacistServerNastaveni());
			Assert.Equal(Resources.chybaNavazaniSpojeniSeServerem, chyba.Message);
			Assert.IsType<System.Web.Services.Protocols.SoapException>(chyba.InnerException);
			chyba = Assert.Throws<Exception>(() => Nastaveni.UlozServerNastaveni());
			Assert.IsType<System.Web.Services.Protocols.SoapException>(chyba.InnerException);

			Pomocnik.Prihlasit(nastaveni, "N1");
			// The test expects nothing to listen on port 1 of localhost, so this failure is a
			// WebException under the same message.
			nastaveni.AdresaServeru = "http://localhost:1/";
			chyba = Assert.Throws<Exception>(() => Nastaveni.NacistServerNastaveni());
			Assert.Equal(Resources.chybaNavazaniSpojeniSeServerem, chyba.Message);
			Assert.IsType<System.Net.WebException>(chyba.InnerException);
		}
	}
}
