// Náhrada webového serveru QuaviVel (SOAP 1.1, jmenný prostor http://tempuri.org/), který zde
// není k dispozici. Obsluhuje jen operace, které volají proxy Klienta a Konfigurátoru, data drží
// v paměti, dokud běží. Přihlášení je jen zástupné: přijme hlavičku s neprázdným jménem a heslem
// a volajícím je pak AuthHeader.UserId.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;
using QuaviVel.Klient.Server;
using QuaviVel.Konfigurator.Server;

namespace QuaviVel.Stubs
{
	public static class ServerNahrada
	{
		const string Ns = "http://tempuri.org/";
		const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";

		private static readonly Dictionary<string, ServerNastaveni> nastaveni = new Dictionary<string, ServerNastaveni>();
		private static readonly List<Prenos> prenosy = new List<Prenos>();

		static void Main(string[] args)
		{
			string prefix = args.Length > 0 ? args[0] : "http://localhost:8080/";
			Spustit(prefix);
			Console.WriteLine("Server naslouchá na " + prefix);
			Thread.Sleep(Timeout.Infinite);
		}

		/// <summary>
		/// Začne naslouchat na prefixu (jen loopback, např. http://localhost:8080/) ve vlákně na pozadí
		/// </summary>
		public static void Spustit(string prefix)
		{
			HttpListener listener = new HttpListener();
			listener.Prefixes.Add(prefix);
			listener.Start();
			Thread vlakno = new Thread(() => {
				while (true) {
					// Klient, který spojení zavřel dřív než odpověď došla, nesmí ukončit obsluhu dalších
					try {
						Obsluz(listener.GetContext());
					} catch (Exception) {
					}
				}
			});
			vlakno.IsBackground = true;
			vlakno.Start();
		}

		private static void Obsluz(HttpListenerContext kontext)
		{
			XmlDocument zadost = new XmlDocument();
			string operace = null;
			object vysledek = null;
			string chyba = null;
			try {
				zadost.Load(kontext.Request.InputStream);
				XmlElement telo = (XmlElement)zadost.GetElementsByTagName("Body", SoapNs)[0];
				XmlElement volani = telo.ChildNodes.OfType<XmlElement>().First();
				XmlElement hlavicka = (XmlElement)zadost.GetElementsByTagName("AuthHeader", Ns)[0];
				AuthHeader prihlaseni = hlavicka == null ? null : Nacti<AuthHeader>(hlavicka);
				string uzivatel = prihlaseni != null && !String.IsNullOrEmpty(prihlaseni.Login) && !String.IsNullOrEmpty(prihlaseni.Heslo) ? prihlaseni.UserId : null;
				operace = volani.LocalName;
				lock (prenosy)
					vysledek = Proved(operace, volani, uzivatel);
			} catch (Exception ex) {
				chyba = ex.Message;
			}

			MemoryStream odpoved = new MemoryStream();
			XmlWriter zapis = XmlWriter.Create(odpoved, new XmlWriterSettings { Encoding = new UTF8Encoding(false) });
			zapis.WriteStartElement("soap", "Envelope", SoapNs);
			zapis.WriteStartElement("Body", SoapNs);
			if (chyba != null) {
				zapis.WriteStartElement("Fault", SoapNs);
				zapis.WriteElementString("faultcode", "soap:Server");
				zapis.WriteElementString("faultstring", chyba);
				zapis.WriteElementString("detail", "");
				zapis.WriteEndElement();
			} else {
				zapis.WriteStartElement(operace + "Response", Ns);
				if (vysledek != null)
					new XmlSerializer(vysledek.GetType(), new XmlRootAttribute(operace + "Result") { Namespace = Ns }).Serialize(zapis, vysledek);
				zapis.WriteEndElement();
			}
			zapis.WriteEndElement();
			zapis.WriteEndElement();
			zapis.Flush();

			kontext.Response.StatusCode = chyba != null ? 500 : 200;
			kontext.Response.ContentType = "text/xml; charset=utf-8";
			kontext.Response.ContentLength64 = odpoved.Length;
			kontext.Response.OutputStream.Write(odpoved.ToArray(), 0, (int)odpoved.Length);
			kontext.Response.Close();
		}

		private static object Proved(string operace, XmlElement volani, string uzivatel)
		{
			if (operace == "OvereniPripojeni")
				return uzivatel != null;
			if (uzivatel == null)
				throw new Exception("Přihlášení nebylo přijato.");
			switch (operace) {
				case "VratNastaveni":
					ServerNastaveni ulozene;
					nastaveni.TryGetValue(uzivatel, out ulozene);
					return ulozene;
				case "UlozNastaveni":
					nastaveni[uzivatel] = Parametr<ServerNastaveni>(volani);
					return null;
				case "PosliSoubor":
					Prenos poslany = Parametr<Prenos>(volani);
					prenosy.Add(new Prenos { Id = prenosy.Count + 1, IdOdesilatel = uzivatel, IdPrijemce = poslany.IdPrijemce, Soubor = poslany.Soubor, DatumOdeslani = DateTime.Now, Odeslano = true });
					return null;
				case "VratSeznamKeStazeni":
					string[] pripony = (Parametr<string>(volani) ?? "").ToLowerInvariant().Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
					return prenosy.Where(p => p.IdPrijemce == uzivatel && !p.Stazeno)
						.OrderBy(p => pripony.Contains(Path.GetExtension(p.Soubor.Jmeno).TrimStart('.').ToLowerInvariant()) ? 0 : 1)
						.Select(p => new Prenos { Id = p.Id, IdOdesilatel = p.IdOdesilatel, IdPrijemce = p.IdPrijemce, Soubor = new Soubor { Jmeno = p.Soubor.Jmeno, Velikost = p.Soubor.Velikost }, Odeslano = p.Odeslano, DatumOdeslani = p.DatumOdeslani })
						.ToArray();
				case "StahniSoubor":
					return Najdi(Parametr<int>(volani), uzivatel).Soubor;
				case "OznacSouborStazeny":
					Prenos stazeny = Najdi(Parametr<int>(volani), uzivatel);
					stazeny.Stazeno = true;
					stazeny.DatumStazeni = DateTime.Now;
					return null;
				default:
					throw new Exception("Neznámá operace " + operace + ".");
			}
		}

		private static Prenos Najdi(int id, string uzivatel)
		{
			return prenosy.FirstOrDefault(p => p.Id == id && p.IdPrijemce == uzivatel) ?? throw new Exception("Přenos " + id + " pro uživatele " + uzivatel + " neexistuje.");
		}

		private static T Parametr<T>(XmlElement volani)
		{
			XmlElement parametr = volani.ChildNodes.OfType<XmlElement>().FirstOrDefault();
			return parametr == null ? default(T) : Nacti<T>(parametr);
		}

		private static T Nacti<T>(XmlElement prvek)
		{
			XmlSerializer serializer = new XmlSerializer(typeof(T), new XmlRootAttribute(prvek.LocalName) { Namespace = prvek.NamespaceURI });
			return (T)serializer.Deserialize(new XmlNodeReader(prvek));
		}
	}
}
