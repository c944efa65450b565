using BrateTec.ds;
using schema.valmetix;
using Xunit;

namespace BrateTec.Tests
{
	/// <summary>
	/// ds.xml written and read as the program's DataSet does (XMLDataSource through ValmeTix).
	/// </summary>
	public class DataSetTests
	{
		private static void write(XMLDataSource xds, string file)
		{
			ValmeTix.writeXMLFile(xds, file, XMLDataSource.SCHEMA, "XMLDataSource");
		}

		private static XMLDataSource read(string file)
		{
			XMLDataSource.Constr constr = XMLDataSource.constructor();
			ValmeTix.readXMLFile(file, XMLDataSource.SCHEMA, "XMLDataSource", constr.asUntyped());
			return constr.dispose();
		}

		/// <summary>
		/// The file must match the XSD the printouts read it by (BuildInRep.XSD).
		/// </summary>
		private static void validate(string file)
		{
			System.Xml.XmlReaderSettings settings = new System.Xml.XmlReaderSettings();
			settings.ValidationType = System.Xml.ValidationType.Schema;
			settings.Schemas.Add(null, System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "ds.xsd"));
			settings.ValidationEventHandler += (sender, e) => throw e.Exception;
			using (System.Xml.XmlReader r = System.Xml.XmlReader.Create(file, settings))
				while (r.Read()) {}
		}

		/// <summary>
		/// A data set with a product and an invoice is saved, a client is added, and it is saved
		/// and read again; the client without a company name keeps that field absent, and the file
		/// matches the XSD of ds.xml.
		/// </summary>
		[Fact]
		public void ClientAddedToSavedDataSetSurvivesSaveAndReload()
		{
			Pozycje lines = Pozycje.EMPTY.add(Pozycja.create(1, 1, 1, 2.5, 22, 12.2, 10));
			XMLDataSource first = XMLDataSource.create(
				Klienci.EMPTY.add(Klient.create(1, "Jan", "Kowalski", "Kowalski i S-ka", "Polna", "1", "2", "Łódź", "90-001", "123-456-78-90")),
				Faktury.EMPTY.add(Faktura.create(1, "FV 1/2026", "2026-12-01", "2026-12-15", 1, 1, 1, lines)),
				Towary.EMPTY.add(Towar.create(1, "Śruba", "szt", 10, 22)));
			string file = System.IO.Path.GetTempFileName();
			try
			{
				write(first, file);
				XMLDataSource loaded = read(file);
				Assert.True(first.eq(loaded));

				Klient added = Klient.create(2, "Anna", "Nowak", null, "Leśna", "5", "", "Kraków", "30-002", "987-654-32-10");
				XMLDataSource second = loaded.setKlienci(loaded.getKlienci().add(added));
				write(second, file);
				XMLDataSource reloaded = read(file);

				Assert.True(second.eq(reloaded));
				Assert.Equal(2, reloaded.getKlienci().size());
				Assert.Null(reloaded.getKlienci().get(1).tryGetNazwa());
				Assert.Equal(12.2, reloaded.getFaktury().get(0).getPozycje().get(0).getCenaBrutto());
				validate(file);
			}
			finally
			{
				System.IO.File.Delete(file);
			}
		}
	}
}
