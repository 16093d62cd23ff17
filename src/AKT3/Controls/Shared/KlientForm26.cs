/*
 * Client card dialog. A list on the left shows records from the klient table, and seven text boxes
 * on the right hold one client's fields. Picking a list row fills the boxes and remembers that
 * row's id. OK copies the boxes into the Klient object and then writes them to the database: an
 * UPDATE when a row was picked and an INSERT otherwise. The three static arrays are matched by
 * index.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using AKT3.Classes.DataBase;
using AKT3.Edytor.Oplaty;

namespace AKT3.Controls.Shared
{
	/// <summary>
	/// Karta klienta: dane klienta i kartoteka klientów do wyboru. OK zapisuje klienta w kartotece.
	/// </summary>
	public class KlientForm26 : Form
	{
		/// <summary>
		/// Pola, Kolumny and Etykiety must stay in the same order: index i links a Klient property,
		/// its klient column and its label. Pola names are also resolved by reflection.
		/// </summary>
		private static readonly string[] Pola = { "Imie", "Nazwisko", "Pesel", "NIP", "Regon", "RodzajDokumentu", "Opis" };
		private static readonly string[] Kolumny = { "imie", "nazwisko", "pesel", "nip", "regon", "rodzaj_dokumentu", "opis" };
		private static readonly string[] Etykiety = { "Imię", "Nazwisko/Nazwa", "PESEL", "NIP", "REGON", "Rodzaj dokumentu", "Opis" };

		private Klient klient = new Klient();
		/// <summary>
		/// Stays null until a list row is selected, and it is never reset. Once a row has been
		/// picked, OK always updates that row.
		/// </summary>
		private string idKlienta = null;
		private TextBox[] poleTextBox = new TextBox[Pola.Length];
		private ListView klienciListView;

		public KlientForm26()
		{
			klienciListView = new ListView { Name = "klienciListView", View = View.Details, FullRowSelect = true, GridLines = true, HideSelection = false, MultiSelect = false, Location = new Point(8, 8), Size = new Size(312, 304) };
			klienciListView.Columns.Add("Nazwisko/Nazwa", 130);
			klienciListView.Columns.Add("Imię", 90);
			klienciListView.Columns.Add("PESEL", 85);
			klienciListView.SelectedIndexChanged += new EventHandler(klienciListView_SelectedIndexChanged);
			Controls.Add(klienciListView);
			for (int i = 0; i < Pola.Length; i++)
			{
				Controls.Add(new Label { Text = Etykiety[i], Location = new Point(328, 12 + 28 * i), Size = new Size(104, 16) });
				// Each row is 28 pixels tall. For i = 6 the box starts at y = 176, and with the
				// height of 120 set below it ends at 296, above the buttons at 320.
				poleTextBox[i] = new TextBox { Name = Pola[i] + "TextBox", Location = new Point(432, 8 + 28 * i), Size = new Size(224, 20) };
				Controls.Add(poleTextBox[i]);
			}
			// Index 6 is Opis, the only multi-line field.
			poleTextBox[6].Multiline = true;
			poleTextBox[6].Size = new Size(224, 120);
			Button okButton = new Button { Name = "okButton", Text = "OK", Location = new Point(480, 320), Size = new Size(84, 24) };
			okButton.Click += new EventHandler(okButton_Click);
			// Cancel closes the dialog through its DialogResult and writes nothing.
			Button anulujButton = new Button { Name = "anulujButton", Text = "Anuluj", DialogResult = DialogResult.Cancel, Location = new Point(572, 320), Size = new Size(84, 24) };
			Controls.Add(okButton);
			Controls.Add(anulujButton);
			CancelButton = anulujButton;
			ClientSize = new Size(664, 352);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Text = "Klient";
			ZaladujKlientow();
		}

		/// <summary>Klient pokazany na karcie.</summary>
		public Klient Klient
		{
			get { return klient; }
			set
			{
				klient = value;
				// Each property is read by the name in Pola. If Klient lacks one of those names,
				// GetProperty returns null and the call throws.
				for (int i = 0; i < Pola.Length; i++)
					poleTextBox[i].Text = (string)typeof(Klient).GetProperty(Pola[i]).GetValue(klient);
			}
		}

		private void ZaladujKlientow()
		{
			DataTable klienci = DataBaseEx.Query("SELECT * FROM klient ORDER BY nazwisko, imie").GetSchemaTable();
			foreach (DataRow w in klienci.Rows)
				klienciListView.Items.Add(new ListViewItem(new string[] { w["nazwisko"].ToString(), w["imie"].ToString(), w["pesel"].ToString() }) { Tag = w });
		}

		private void klienciListView_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Clearing the selection fires this event too; the boxes and idKlienta keep their last
			// values then.
			if (klienciListView.SelectedItems.Count == 0)
				return;
			DataRow w = (DataRow)klienciListView.SelectedItems[0].Tag;
			idKlienta = w["id_klienta"].ToString();
			for (int i = 0; i < Pola.Length; i++)
				poleTextBox[i].Text = w[Kolumny[i]].ToString();
		}

		/// <summary>Bierze dane z pól do klienta i zapisuje go w kartotece: wybranego poprawia, nowego dodaje.</summary>
		private void okButton_Click(object sender, EventArgs e)
		{
			string[] wartosci = new string[Pola.Length];
			for (int i = 0; i < Pola.Length; i++)
			{
				// The Klient object is updated before the database write, so it holds the new
				// values even if the query below throws.
				typeof(Klient).GetProperty(Pola[i]).SetValue(klient, poleTextBox[i].Text);
				// Each value is passed through BazaOplatForm.DoSql and wrapped in single quotes to
				// build the SQL literal.
				wartosci[i] = "'" + BazaOplatForm.DoSql(poleTextBox[i].Text) + "'";
			}
			if (idKlienta == null)
			{
				DataBaseEx.Query("INSERT INTO klient (" + string.Join(", ", Kolumny) + ") VALUES(" + string.Join(", ", wartosci) + ")");
			}
			else
			{
				// This turns each quoted value into a "column = value" pair for the SET list, such
				// as nazwisko = 'X'.
				for (int i = 0; i < Pola.Length; i++)
					wartosci[i] = Kolumny[i] + " = " + wartosci[i];
				DataBaseEx.Query("UPDATE klient SET " + string.Join(", ", wartosci) + " WHERE id_klienta = '" + idKlienta + "'");
			}
			// The OK button has no DialogResult of its own, so the dialog closes only here. An
			// exception in either query leaves it open.
			DialogResult = DialogResult.OK;
		}
	}
}
