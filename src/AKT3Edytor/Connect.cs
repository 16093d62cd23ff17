/*
 * Entry points of the Word add-in. OnConnection has to run before any command: it hands the Word
 * application to EdytorTools, loads the editor settings and sets IpAddress.Ip, which every
 * database connection string ends with. Most commands open a modal form and return when it closes.
 * ZapiszDoRepertorium turns the form's data into one repertorium row, then into repertorium_strona
 * and repertorium_oplata rows that carry that row's id.
 */
using System.Collections;
using System.Globalization;
using System.Windows.Forms;
using Word = Microsoft.Office.Interop.Word;
using AKT3.Classes;
using AKT3.Classes.Configuration;
using AKT3.DataBase;
using AKT3.Edytor.Oplaty;
using AKT3.Edytor.Osoby;
using AKT3.Edytor.Tools;

namespace AKT3Edytor
{
	/// <summary>
	/// Dodatek AKT3 Edytor: Word podłącza go (OnConnection), a jego polecenia otwierają okna edytora.
	/// </summary>
	public class Connect
	{
		public void OnConnection(object application)
		{
			EdytorTools.mWordApp = (Word.Application)application;
			// The settings have to be read first, because the next line takes the server address
			// from them.
			EdytorConfiguration.ReadConfiguration();
			IpAddress.Ip = EdytorConfiguration.Edytor.Ip;
		}

		public void WstawDate()
		{
			using (WstawDateForm form = new WstawDateForm(false)) form.ShowDialog();
		}

		public void WstawDateDokumentu()
		{
			// With true the form also stores the date in the documentdate variable, and asks
			// before it replaces one that is already there, as the tests show.
			using (WstawDateForm form = new WstawDateForm(true)) form.ShowDialog();
		}

		public void Statystyka()
		{
			using (OkreslanieStatystykiForm form = new OkreslanieStatystykiForm()) form.ShowDialog();
		}

		public void BazaOplat()
		{
			ArrayList kopia = new ArrayList();
			// The form gets new objects built from each fee of the document, not the list returned
			// by OplatyDokumentu.
			foreach (OplataTextControlObject o in obslugaOplat.OplatyDokumentu())
				kopia.Add(new OplataTextControlObject(o));
			using (BazaOplatForm form = new BazaOplatForm(kopia)) form.ShowDialog();
		}

		public void Ustawienia()
		{
			using (UstawieniaForm form = new UstawieniaForm()) form.ShowDialog();
		}

		public void WstawOsobeZBazy()
		{
			obslugaKlientow.WstawOsobeZBazy();
		}

		public void PrzeksztalcWOsobe()
		{
			obslugaKlientow.PrzeksztalcWOsobe();
		}

		/// <summary>Pokazuje dane aktu; OK zapisuje je jako wpis do repertorium.</summary>
		public void ZapiszDoRepertorium()
		{
			using ZapiszDoRepertoriumForm form = new ZapiszDoRepertoriumForm();
			if (form.ShowDialog() != DialogResult.OK)
				return;
			// Rows are read by position, from their second column: rows 0, 1, 2, 4 and 5 are used,
			// while the fourth value comes from form.idNotariusza.
			ListView.ListViewItemCollection dane = form.listView1.Items;
			BazaDanych baza = new BazaDanych(IpAddress.Ip);
			baza.wykonaj_kwerende("INSERT INTO repertorium VALUES('', '" + BazaOplatForm.DoSql(dane[0].SubItems[1].Text) + "', '"
				+ BazaOplatForm.DoSql(dane[1].SubItems[1].Text) + "', '" + BazaOplatForm.DoSql(dane[2].SubItems[1].Text) + "', '"
				+ form.idNotariusza + "', '" + BazaOplatForm.DoSql(dane[4].SubItems[1].Text) + "', '"
				+ BazaOplatForm.DoSql(dane[5].SubItems[1].Text) + "', '" + BazaOplatForm.DoSql(form.trescRichTextBox.Text) + "')");
			string id = baza.wykonaj_kwerende("SELECT LAST_INSERT_ID()").GetSchemaTable().Rows[0][0].ToString();
			int lp = 1;
			// Parties get lp 1, 2, 3 and so on in the order of form.strony, because lp++ gives the
			// value before it is raised.
			foreach (ClientFromDoc osoba in form.strony)
			{
				baza.wykonaj_kwerende("INSERT INTO repertorium_strona VALUES('" + id + "', '" + lp++ + "', '" + BazaOplatForm.DoSql(osoba.Surname)
					+ "', '" + BazaOplatForm.DoSql(osoba.Name) + "', '" + BazaOplatForm.DoSql(osoba.Text) + "')");
			}
			foreach (DaneGrupyOplat d in form.oplaty ?? new ArrayList())
			{
				// InvariantCulture keeps a dot as the decimal separator, so 1234.5 is written as
				// '1234.5' even under a Polish culture. Unset grupaPodatkowaSD and stawkaPCC are
				// written as -1.
				baza.wykonaj_kwerende(string.Format(CultureInfo.InvariantCulture,
					"INSERT INTO repertorium_oplata VALUES('{0}', '{1}', '{2}', '{3}', '{4}', '{5}', '{6}', '{7}', '{8}', '{9}', '{10}')",
					id, d.wartoscPrzedmiotu, d.grupaPodatkowaSD, d.sdKwota, d.stawkaPCC, d.pccKwota, d.skarbowaKwota, d.sadowaKwota,
					d.zaKWKwota, d.notarialnaKwota, d.vatKwota));
			}
			baza.CloseConnection();
		}
	}
}
