/*
 * A read-only summary dialog is built entirely in its constructor from the active Word document
 * through EdytorTools. It shows the title, document date, author, notary, statistics codes,
 * parties, paragraph text and fee groups. listView1 has six fixed designer rows, and the loaders
 * write into rows 0 to 4 by index, so they depend on that row order. The loaded data is also kept
 * in public fields so it can be read after the dialog closes. OK and Anuluj only set DialogResult.
 * Activating an editable summary row opens PobieranieTekstuForm to change its text.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using MySQLDriverCS;
using AKT3.Classes.DataBase;
using AKT3.Edytor.Oplaty;

namespace AKT3.Edytor.Tools
{
	public class ZapiszDoRepertoriumForm : System.Windows.Forms.Form
	{
		public System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.ListView osobyStronyListView;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.Label osobyStronyLabel;
		private System.Windows.Forms.ColumnHeader lpColumnHeader;
		private System.Windows.Forms.ColumnHeader nazwiskoColumnHeader;
		private System.Windows.Forms.ColumnHeader imieColumnHeader;
		private System.Windows.Forms.ColumnHeader opisColumnHeader;
        private System.Windows.Forms.ColumnHeader giifColumnHeader;
		private System.Windows.Forms.Label label5;

        /// <summary>
        /// Replaced wholesale by zaladujStrony. Each element is expected to be a ClientFromDoc.
        /// </summary>
        public ArrayList strony = new ArrayList();
		public int idNotariusza;
		public string tytul;
		public string[,] paragraphs;
        public int[] statistics;

        public ArrayList oplaty;
		private System.Windows.Forms.Label oplatyLabel;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button anulujButton;
		private System.Windows.Forms.ListView oplatyListView;
		private System.Windows.Forms.ColumnHeader wartosc;
		private System.Windows.Forms.ColumnHeader grupa;
		private System.Windows.Forms.ColumnHeader spadek;
		private System.Windows.Forms.ColumnHeader stawka;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.ColumnHeader podatek;

		public RichTextBox trescRichTextBox;
        private System.Windows.Forms.ColumnHeader cywilny;
        private System.Windows.Forms.ColumnHeader skarbowa;
        private System.Windows.Forms.ColumnHeader sadowa;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ZapiszDoRepertoriumForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            // tytul must be loaded here, before ZaladujParagrafy, which trims it and puts it first
            // in the text box.
            tytul = EdytorTools.getTytul();
            this.listView1.Items[0].SubItems[1].Text = this.tytul.Trim();
            ZaladujDateCzynnosci();
            ZaladujAutoraDokumentu();
            ZaladujNotariusza();

			statistics = EdytorTools.getStat();
			// Zero or several statistics types only produce an information message. Loading
			// continues either way.
			if(statistics.Length == 0)
			{
				MessageBox.Show("Nie zaznaczono typu dokumentu!", "Statystyka",
					MessageBoxButtons.OK, MessageBoxIcon.Information); 
			}
			if(statistics.Length > 1)
			{
				MessageBox.Show("Zaznaczono więcej niż jeden typ dokumentu", "Statystyka",
					MessageBoxButtons.OK, MessageBoxIcon.Information); 
			}

			string numer;
			// Each code is padded to two digits and followed by ", ", so codes {3, 12} give "03,
			// 12, ", trailing separator included.
			foreach(int key in statistics)
			{
				numer = key.ToString();
				numer = numer.PadLeft(2,'0');
				this.listView1.Items[4].SubItems[1].Text += numer + ", ";
			}
            zaladujStrony();
            ZaladujParagrafy();
            ZaladujOplaty();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] {
            "Nazwa:",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem(new string[] {
            "Data:",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem(new string[] {
            "Autor:",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem(new string[] {
            "Notariusz:",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem5 = new System.Windows.Forms.ListViewItem(new string[] {
            "Statystyka:",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem6 = new System.Windows.Forms.ListViewItem(new string[] {
            "Uwagi:",
            ""}, -1);
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ZapiszDoRepertoriumForm));
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.osobyStronyListView = new System.Windows.Forms.ListView();
            this.lpColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.nazwiskoColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.imieColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.opisColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.giifColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.label5 = new System.Windows.Forms.Label();
            this.osobyStronyLabel = new System.Windows.Forms.Label();
            this.oplatyLabel = new System.Windows.Forms.Label();
            this.okButton = new System.Windows.Forms.Button();
            this.anulujButton = new System.Windows.Forms.Button();
            this.oplatyListView = new System.Windows.Forms.ListView();
            this.wartosc = new System.Windows.Forms.ColumnHeader();
            this.grupa = new System.Windows.Forms.ColumnHeader();
            this.spadek = new System.Windows.Forms.ColumnHeader();
            this.stawka = new System.Windows.Forms.ColumnHeader();
            this.cywilny = new System.Windows.Forms.ColumnHeader();
            this.skarbowa = new System.Windows.Forms.ColumnHeader();
            this.sadowa = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.podatek = new System.Windows.Forms.ColumnHeader();
            this.trescRichTextBox = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listView1.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3,
            listViewItem4,
            listViewItem5,
            listViewItem6});
            this.listView1.Location = new System.Drawing.Point(8, 8);
            this.listView1.Name = "listView1";
            this.listView1.Scrollable = false;
            this.listView1.Size = new System.Drawing.Size(696, 96);
            this.listView1.TabIndex = 0;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.ItemActivate += new System.EventHandler(this.listView1_ItemActivate);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Width = 62;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Width = 574;
            // 
            // osobyStronyListView
            // 
            this.osobyStronyListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.lpColumnHeader,
            this.nazwiskoColumnHeader,
            this.imieColumnHeader,
            this.opisColumnHeader,
            this.giifColumnHeader});
            this.osobyStronyListView.FullRowSelect = true;
            this.osobyStronyListView.GridLines = true;
            this.osobyStronyListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.osobyStronyListView.Location = new System.Drawing.Point(8, 120);
            this.osobyStronyListView.Name = "osobyStronyListView";
            this.osobyStronyListView.Size = new System.Drawing.Size(696, 80);
            this.osobyStronyListView.TabIndex = 0;
            this.osobyStronyListView.View = System.Windows.Forms.View.Details;
            // 
            // lpColumnHeader
            // 
            this.lpColumnHeader.Text = "Lp.";
            this.lpColumnHeader.Width = 28;
            // 
            // nazwiskoColumnHeader
            // 
            this.nazwiskoColumnHeader.Text = "Nazwisko/Nazwa";
            this.nazwiskoColumnHeader.Width = 116;
            // 
            // imieColumnHeader
            // 
            this.imieColumnHeader.Text = "Imię";
            this.imieColumnHeader.Width = 107;
            // 
            // opisColumnHeader
            // 
            this.opisColumnHeader.Text = "Opis";
            this.opisColumnHeader.Width = 398;
            // 
            // giifColumnHeader
            // 
            this.giifColumnHeader.Text = "GIIF";
            this.giifColumnHeader.Width = 36;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(8, 208);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(128, 16);
            this.label5.TabIndex = 23;
            this.label5.Text = "Krótka Tresć czynnosci";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // osobyStronyLabel
            // 
            this.osobyStronyLabel.Location = new System.Drawing.Point(8, 104);
            this.osobyStronyLabel.Name = "osobyStronyLabel";
            this.osobyStronyLabel.Size = new System.Drawing.Size(112, 16);
            this.osobyStronyLabel.TabIndex = 2;
            this.osobyStronyLabel.Text = "Osoby/strony";
            // 
            // oplatyLabel
            // 
            this.oplatyLabel.Location = new System.Drawing.Point(8, 424);
            this.oplatyLabel.Name = "oplatyLabel";
            this.oplatyLabel.Size = new System.Drawing.Size(112, 16);
            this.oplatyLabel.TabIndex = 2;
            this.oplatyLabel.Text = "Opłaty";
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(496, 528);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(96, 24);
            this.okButton.TabIndex = 4;
            this.okButton.Text = "OK";
            // 
            // anulujButton
            // 
            this.anulujButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.anulujButton.Location = new System.Drawing.Point(608, 528);
            this.anulujButton.Name = "anulujButton";
            this.anulujButton.Size = new System.Drawing.Size(96, 24);
            this.anulujButton.TabIndex = 4;
            this.anulujButton.Text = "Anuluj";
            // 
            // oplatyListView
            // 
            this.oplatyListView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.oplatyListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.wartosc,
            this.grupa,
            this.spadek,
            this.stawka,
            this.cywilny,
            this.skarbowa,
            this.sadowa,
            this.columnHeader3,
            this.columnHeader4,
            this.podatek});
            this.oplatyListView.FullRowSelect = true;
            this.oplatyListView.GridLines = true;
            this.oplatyListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.oplatyListView.HideSelection = false;
            this.oplatyListView.Location = new System.Drawing.Point(8, 440);
            this.oplatyListView.MultiSelect = false;
            this.oplatyListView.Name = "oplatyListView";
            this.oplatyListView.Size = new System.Drawing.Size(696, 80);
            this.oplatyListView.TabIndex = 5;
            this.oplatyListView.View = System.Windows.Forms.View.Details;
            // 
            // wartosc
            // 
            this.wartosc.Text = "Wartosć przedmiotu";
            this.wartosc.Width = 106;
            // 
            // grupa
            // 
            this.grupa.Text = "Grupa podatkowa";
            this.grupa.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.grupa.Width = 64;
            // 
            // spadek
            // 
            this.spadek.Text = "SD";
            this.spadek.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.spadek.Width = 59;
            // 
            // stawka
            // 
            this.stawka.Text = "Stawka podatku";
            this.stawka.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.stawka.Width = 62;
            // 
            // cywilny
            // 
            this.cywilny.Text = "PCC";
            this.cywilny.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.cywilny.Width = 54;
            // 
            // skarbowa
            // 
            this.skarbowa.Text = "Skarbowa";
            this.skarbowa.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.skarbowa.Width = 63;
            // 
            // sadowa
            // 
            this.sadowa.Text = "Sądowa";
            this.sadowa.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.sadowa.Width = 62;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Za księgę wieczystą";
            this.columnHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader3.Width = 71;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Notarialna";
            this.columnHeader4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader4.Width = 73;
            // 
            // podatek
            // 
            this.podatek.Text = "Podatek VAT";
            this.podatek.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.podatek.Width = 77;
            // 
            // trescRichTextBox
            // 
            this.trescRichTextBox.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.trescRichTextBox.Location = new System.Drawing.Point(8, 224);
            this.trescRichTextBox.Name = "trescRichTextBox";
            this.trescRichTextBox.ReadOnly = true;
            this.trescRichTextBox.Size = new System.Drawing.Size(696, 192);
            this.trescRichTextBox.TabIndex = 26;
            this.trescRichTextBox.Text = "";
            // 
            // ZapiszDoRepertoriumForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.anulujButton;
            this.ClientSize = new System.Drawing.Size(712, 556);
            this.Controls.Add(this.trescRichTextBox);
            this.Controls.Add(this.oplatyListView);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.osobyStronyLabel);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.osobyStronyListView);
            this.Controls.Add(this.oplatyLabel);
            this.Controls.Add(this.anulujButton);
            this.Controls.Add(this.label5);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ZapiszDoRepertoriumForm";
            this.Text = "Zapisz do Repertorium";
            this.ResumeLayout(false);

        }

		#endregion

        private void listView1_ItemActivate(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count > 0)
            {
                int index = listView1.SelectedIndices[0];
                // Rows 3 (notary) and 4 (statistics) are filled from the document and are not
                // editable here.
                if (index == 3 || index == 4)
                    return;

                PobieranieTekstuForm frm = new PobieranieTekstuForm();
                String tekst = listView1.Items[index].SubItems[1].Text;
                // The text is passed by ref, and whatever EdytujTekst leaves in it is written back
                // to the row.
                frm.EdytujTekst(ref tekst);

                listView1.Items[index].SubItems[1].Text = tekst;
            }
        }

        private void ZaladujNotariusza()
        {
            idNotariusza = EdytorTools.getUslugodawca();

            // A result of -1 means no notary id is available, so the notary row stays empty.
            if (idNotariusza == -1)
                return;

            MySQLDataReader reader = null;
            string query = null;
            string imie = "";
            string nazwisko = "";

            query =	"SELECT * FROM uslugodawca WHERE id_uslugodawcy = '"  
                    +idNotariusza.ToString()+"'";
			
            try
            {
                reader = DataBaseEx.Query(query);
            }
            catch (Exception e)
            {
                // On a query error, a message is shown and the notary row stays empty.
                System.Windows.Forms.MessageBox.Show("Wyjątek: " +e.Message, "UWAGA");
                return;
            }

            if (reader.Read())
            {
                imie = reader["imie"].ToString();
                nazwisko = reader["nazwisko"].ToString();
                this.listView1.Items[3].SubItems[1].Text = imie + " " + nazwisko;
            }
            else
                this.listView1.Items[3].SubItems[1].Text = idNotariusza.ToString();

        }

        private void ZaladujParagrafy()
        {
            string nl = "";
			
            // nl is "\r\n", appended after the title and after each paragraph.
            nl  += '\r';
            nl	+= '\n';

            paragraphs = EdytorTools.getPar();
            tytul = tytul.Trim();
            if (tytul.Length > 0)
                this.trescRichTextBox.Text = tytul +nl ;
            for(int i = 0; i < paragraphs.GetLength(0); i++)
            {
                // Column 1 of each paragraph row holds its text. The text is trimmed and every
                // "--" is removed.
                string text = paragraphs[i,1].ToString().Trim();
				text = text.Replace ("--", "");
                this.trescRichTextBox.Text += text + nl;
            }

			// Fraction and superscript characters become plain ASCII. Because no space is
			// inserted, "5½" turns into "51/2" and "m²" into "m2".
			this.trescRichTextBox.Text = this.trescRichTextBox.Text.Replace('½'.ToString(), "1/2").Replace('⅓'.ToString(), "1/3")
				.Replace('⅔'.ToString(), "2/3").Replace('⅛'.ToString(),"1/8").Replace('⅜'.ToString(), "3/8").Replace('⅝'.ToString(),"5/8")
				.Replace('⅞'.ToString(), "7/8").Replace('¼'.ToString(),"1/4").Replace('¾'.ToString(), "3/4")
				.Replace('²'.ToString(), "2").Replace('³'.ToString(), "3").Replace('¹'.ToString(), "1").Replace('º'.ToString(), "0");
        }

        private void ZaladujOplaty()
        {
            oplaty = obslugaOplat.PobierzDaneGrupOplat();
            // A null result leaves the fees list empty.
            if (oplaty == null) return;

            foreach (DaneGrupyOplat dgo in oplaty)
            {
                string grupaSD = "";
                string stawkaPCC = "";

                // A value of -1 for the SD group or the PCC rate means not applicable and is shown
                // as an empty cell.
                if (dgo.grupaPodatkowaSD != -1)
                    grupaSD = dgo.grupaPodatkowaSD.ToString();

                if (dgo.stawkaPCC != -1)
                    stawkaPCC = dgo.stawkaPCC.ToString();

                // The ten values follow the column order of oplatyListView, from the item value
                // through to VAT.
                this.oplatyListView.Items.Add(new ListViewItem(
                    new string[]{
									dgo.wartoscPrzedmiotu.ToString(),
									grupaSD,
									dgo.sdKwota.ToString(),
									stawkaPCC,
									dgo.pccKwota.ToString(),
									dgo.skarbowaKwota.ToString(),
									dgo.sadowaKwota.ToString(),
									dgo.zaKWKwota.ToString(),
									dgo.notarialnaKwota.ToString(),
									dgo.vatKwota.ToString()}));
            }
        }

   
		private void zaladujStrony()
		{
			this.strony = EdytorTools.getOsoby();
			int lp=0;
			foreach(ClientFromDoc osoba in this.strony)
			{
				// Numbering starts at 1. Only four values are given, so the GIIF column stays
				// blank.
				this.osobyStronyListView.Items.Add(new ListViewItem(new string[]{(lp+1).ToString(),osoba.Surname,osoba.Name, osoba.Text}));
				lp++;
			}
		}

        private void ZaladujAutoraDokumentu()
        {
            // BuiltInDocumentProperties is a late-bound COM object, so it is read through
            // reflection. The code first gets Item("Author"), then reads that property's Value and
            // converts it to text.
            object oDocInfo = EdytorTools.mWordApp.ActiveDocument.BuiltInDocumentProperties;
            Type typeDocInfo = oDocInfo.GetType();
            string szAuthor = "";

            object oInfo = typeDocInfo.InvokeMember("Item"
                , System.Reflection.BindingFlags.GetProperty
                , null
                , oDocInfo
                , new object[] { "Author" });


            Type typeInfo = oInfo.GetType();
            szAuthor = typeInfo.InvokeMember("Value"
                , System.Reflection.BindingFlags.GetProperty
                , null
                , oInfo
                , null
            ).ToString();

            this.listView1.Items[2].SubItems[1].Text = szAuthor;
        }

		private void ZaladujDateCzynnosci()
		{
			string data = EdytorTools.getDocData();
			if(data != null)
			{
				this.listView1.Items[1].SubItems[1].Text = data;
			}
			else
			{
				// When the document has no stored date, today's date is shown as yyyy-MM-dd
				// instead.
				this.listView1.Items[1].SubItems[1].Text = System.DateTime.Now.ToString ("yyyy-MM-dd");
			}
		}
	}
}
