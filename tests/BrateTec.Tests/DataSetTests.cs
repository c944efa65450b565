using System.IO;
using BrateTec.ds;
using Xunit;

namespace BrateTec.Tests
{
	/// <summary>
	/// ds.xml written and read by the program's DataSet (XMLDataSource through ValmeTix).
	/// </summary>
	public class DataSetTests
	{
		/// <summary>
		/// The file must match the XSD the printouts read it by (BuildInRep.XSD).
		/// </summary>
		private static void validate(string file)
		{
			System.Xml.XmlReaderSettings settings = new System.Xml.XmlReaderSettings();
			settings.ValidationType = System.Xml.ValidationType.Schema;
			using (System.Xml.XmlReader xsd = System.Xml.XmlReader.Create(new MemoryStream(BuildInRep.XSD)))
				settings.Schemas.Add(null, xsd);
			settings.ValidationEventHandler += (sender, e) => throw e.Exception;
			using (System.Xml.XmlReader r = System.Xml.XmlReader.Create(file, settings))
				while (r.Read()) {}
		}

		/// <summary>
		/// A data set with a client, a product and an invoice is written and loaded; a client is
		/// added with the id the data set's generator gives, and it is saved and loaded again. The
		/// client without a company name keeps that field absent, and the file matches the XSD.
		/// </summary>
		[Fact]
		public void ClientAddedToSavedDataSetSurvivesSaveAndReload()
		{
			string file = Path.GetTempFileName();
			DataSet first = DataSet.createDataSet(file, "pl");
			DataSet loaded = null, reloaded = null;
			try
			{
				Pozycje lines = Pozycje.EMPTY.add(Pozycja.create(1, 1, 1, 2.5, 22, 12.2, 10));
				first = first.setClients(Klienci.EMPTY.add(Klient.create(1, "Jan", "Kowalski", "Kowalski i S-ka", "Polna", "1", "2", "Łódź", "90-001", "123-456-78-90")))
					.setProducts(Towary.EMPTY.add(Towar.create(1, "Śruba", "szt", 10, 22)))
					.setInvoices(Faktury.EMPTY.add(Faktura.create(1, "FV 1/2026", "2026-12-01", "2026-12-15", 1, 1, 1, lines)));
				first.writeXML(file);
				loaded = DataSet.createDataSet(file, "pl");
				Assert.True(first.getClients().eq(loaded.getClients()));
				Assert.True(first.getInvoices().eq(loaded.getInvoices()));

				int id = loaded.getClientsSeedGen().next();
				Assert.Equal(2, id);
				DataSet second = loaded.setClients(TypeHelper.addClient(loaded.getClients(),
					Klient.create(id, "Anna", "Nowak", null, "Leśna", "5", "", "Kraków", "30-002", "987-654-32-10")));
				second.writeXML(file);
				reloaded = DataSet.createDataSet(file, "pl");

				Assert.True(second.getClients().eq(reloaded.getClients()));
				Assert.True(second.getProducts().eq(reloaded.getProducts()));
				Assert.Equal(2, reloaded.getClients().size());
				Assert.Null(reloaded.getClients().get(1).tryGetNazwa());
				Assert.Equal(12.2, reloaded.getInvoices().get(0).getPozycje().get(0).getCenaBrutto());
				Assert.False(reloaded.canRemoveClient(1));
				Assert.True(reloaded.canRemoveClient(2));
				validate(file);
			}
			finally
			{
				first.dispose();
				if (loaded != null) loaded.dispose();
				if (reloaded != null) reloaded.dispose();
				File.Delete(file);
			}
		}

		/// <summary>
		/// A saved file cut off halfway is not loaded as an empty data set, which the program
		/// would write over it at close: loading fails and the file stays as it was.
		/// </summary>
		[Fact]
		public void CutOffDataFileIsNotLoadedAsEmpty()
		{
			string file = Path.GetTempFileName();
			try
			{
				DataSet ds = DataSet.createDataSet(file, "pl").setClients(Klienci.EMPTY.add(Klient.create(1, "Jan", "Kowalski", null, "Polna", "1", "2", "Łódź", "90-001", "123-456-78-90")));
				ds.writeXML(file);
				ds.dispose();
				byte[] saved = File.ReadAllBytes(file);
				byte[] cut = new byte[saved.Length / 2];
				System.Array.Copy(saved, cut, cut.Length);
				File.WriteAllBytes(file, cut);

				Assert.Throws<IOException>(() => DataSet.createDataSet(file, "pl"));
				Assert.Equal(cut, File.ReadAllBytes(file));
			}
			finally
			{
				File.Delete(file);
			}
		}
	}
}
