/*
 * A settings dialog for the document editor that shows formatting options, fee texts and rounding
 * styles, loads them from EdytorConfiguration.Edytor and writes them back. On Load the form
 * rereads the configuration, binds the two alignment combos to their option lists and calls
 * LoadIni, which copies the stored values into the controls and then writes the configuration
 * back. The save button copies the controls into the same Edytor object through SaveIni, writes
 * the configuration and closes the form. Fee list rows and rounding combos are matched to
 * configuration fields purely by position, so their order in the layout, in LoadIni and in SaveIni
 * must stay in step. A separate tab overwrites the repertory settings file with the newest copy
 * stored in the database.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;
using AKT3.Edytor;
using AKT3.Edytor.Oplaty;
using Word = Microsoft.Office.Interop.Word;
using AKT3.Classes;
using AKT3.Classes.DataBase;
using AKT3.Classes.Configuration;

namespace AKT3.Edytor.Tools
{
	/// <summary>
	/// Fixed-border dialog with no minimize or maximize box; its public bool properties read the
	/// checkboxes directly, so they report what is on screen rather than what was last saved.
	/// </summary>
	public class UstawieniaForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.Container components;
		/// <summary>
		/// Static, so the Word application assigned through WordApplication on any instance is
		/// shared by every instance of this form.
		/// </summary>
		private static Word.Application mWordApp;
		/// <summary>
		/// Static like mWordApp, so all instances share it; HeaderText only reads it.
		/// </summary>
		private static string mHeaderText;
        private System.Windows.Forms.Button zapStr;
		/// <summary>
		/// Each alignment combo gets its own list, because binding both to one list object would
		/// make them share one BindingContext position, and choosing in one combo would move the
		/// other.
		/// </summary>
		private System.Collections.ArrayList mAlignOptions = new System.Collections.ArrayList();
		private System.Collections.ArrayList mAlignOptions2 = new System.Collections.ArrayList();
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.CheckBox checkBox6;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage oplatyTabPage;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ListView oplatyListView;
        private System.Windows.Forms.ColumnHeader lpOplatyColumnHeader;
        private System.Windows.Forms.ColumnHeader typOplatyColumnHeader;
        private System.Windows.Forms.ColumnHeader tekstColumnHeader;
        private System.Windows.Forms.CheckBox checkBox8;
        private System.Windows.Forms.CheckBox checkBox7;
        private System.Windows.Forms.CheckBox checkBox4;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.CheckBox checkBox5;
        private System.Windows.Forms.CheckBox checkBox9;
        private System.Windows.Forms.CheckBox spacjeWZakladkachCheckBox;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox dodajZlCheckBox;
        private System.Windows.Forms.CheckBox zaznaczajGrupyCheckBox;
        private System.Windows.Forms.CheckBox zaznaczajRodzajeCheckBox;
        private System.Windows.Forms.TabPage zaokragleniaTabPage;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox cbPOplataNotarialna;
        private System.Windows.Forms.ComboBox cbPPCC;
        private System.Windows.Forms.ComboBox cbPPodatekDarowizny;
        private System.Windows.Forms.ComboBox cbPOplataSkarbowa;
        private System.Windows.Forms.ComboBox cbPOplataSadowa;
        private System.Windows.Forms.ComboBox cbPODKW;
        private System.Windows.Forms.ComboBox cbPPodatekVat;
        private System.Windows.Forms.ComboBox cbODKW;
        private System.Windows.Forms.ComboBox cbOplataSadowa;
        private System.Windows.Forms.ComboBox cbOplataSkarbowa;
        private System.Windows.Forms.ComboBox cbPodatekDarowizny;
        private System.Windows.Forms.ComboBox cbPCC;
        private System.Windows.Forms.ComboBox cbOplataNotarialna;
        private System.Windows.Forms.ComboBox cbPodatekVat;
        private System.Windows.Forms.TextBox separatorDatyTB;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button LoadIniZDBBT;
        private System.Windows.Forms.CheckBox czyscSymboleCheckBox;

        /// <summary>
        /// The option lists are filled before InitializeComponent, with values 1 to 3 at indices 0
        /// to 2. loadAlign then sets default checkbox states, which LoadIni overwrites when the
        /// form loads.
        /// </summary>
        public UstawieniaForm()
		{
			mAlignOptions.Add( new AlignOptionObject( "do lewej", 1 ) );
			mAlignOptions.Add( new AlignOptionObject( "do prawej", 2 ) );
			mAlignOptions.Add( new AlignOptionObject( "do srodka", 3 ) );

			mAlignOptions2.Add(new AlignOptionObject("do lewej", 1));
			mAlignOptions2.Add( new AlignOptionObject( "do prawej", 2 ) );
			mAlignOptions2.Add( new AlignOptionObject( "do srodka", 3 ) );

			InitializeComponent();
			loadAlign();



		}
		#region Cleanup
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
		#region Word

		/// <summary>
		/// Each getter reads the checkbox at call time, so callers see unsaved edits made in the
		/// open dialog.
		/// </summary>
		public bool spacjeWZakladkach
		{
			get { return spacjeWZakladkachCheckBox.Checked; }

		}
		public bool zaznaczajRodzajeOplat
		{
			get { return zaznaczajRodzajeCheckBox.Checked; }

		}
		public bool zaznaczajGrupyOplat
		{
			get { return zaznaczajGrupyCheckBox.Checked; }
		}
		public bool dodajZl
		{
			get { return dodajZlCheckBox.Checked; }
		}


		/// <summary>
		/// The setter writes the static field, so assigning it on one instance changes it for all
		/// of them.
		/// </summary>
		public Word.Application WordApplication
		{
			set { mWordApp = value; }
			get { return mWordApp; }
		}
		public string HeaderText
		{
			get { return mHeaderText; }
		}
		#endregion

		/// <summary>
		/// Builds the four tabs. The seven fee rows are created in a fixed order that LoadIni and
		/// SaveIni address by index. The fourteen rounding combos share the same thirteen options:
		/// the cbP column sits under the base-rounding heading and the other column under the
		/// amount-rounding heading.
		/// </summary>
		private void InitializeComponent()
		{
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] {
            "1",
            "Opłata notarialna",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem(new string[] {
            "2",
            "Podatek VAT",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem(new string[] {
            "3",
            "Opłata SD",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem(new string[] {
            "4",
            "Opłata PCC",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem5 = new System.Windows.Forms.ListViewItem(new string[] {
            "5",
            "Opłata sądowa",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem6 = new System.Windows.Forms.ListViewItem(new string[] {
            "6",
            "Opłata skarbowa",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem7 = new System.Windows.Forms.ListViewItem(new string[] {
            "7",
            "Opłata za księgę wieczystą",
            ""}, -1);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UstawieniaForm));
            this.zapStr = new System.Windows.Forms.Button();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dodajZlCheckBox = new System.Windows.Forms.CheckBox();
            this.zaznaczajGrupyCheckBox = new System.Windows.Forms.CheckBox();
            this.zaznaczajRodzajeCheckBox = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.separatorDatyTB = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.spacjeWZakladkachCheckBox = new System.Windows.Forms.CheckBox();
            this.checkBox9 = new System.Windows.Forms.CheckBox();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.checkBox8 = new System.Windows.Forms.CheckBox();
            this.checkBox7 = new System.Windows.Forms.CheckBox();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBox6 = new System.Windows.Forms.CheckBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.LoadIniZDBBT = new System.Windows.Forms.Button();
            this.oplatyTabPage = new System.Windows.Forms.TabPage();
            this.oplatyListView = new System.Windows.Forms.ListView();
            this.lpOplatyColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.typOplatyColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.tekstColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.zaokragleniaTabPage = new System.Windows.Forms.TabPage();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.cbPodatekVat = new System.Windows.Forms.ComboBox();
            this.cbODKW = new System.Windows.Forms.ComboBox();
            this.cbOplataSadowa = new System.Windows.Forms.ComboBox();
            this.cbOplataSkarbowa = new System.Windows.Forms.ComboBox();
            this.cbPodatekDarowizny = new System.Windows.Forms.ComboBox();
            this.cbPCC = new System.Windows.Forms.ComboBox();
            this.cbOplataNotarialna = new System.Windows.Forms.ComboBox();
            this.cbPPodatekVat = new System.Windows.Forms.ComboBox();
            this.cbPODKW = new System.Windows.Forms.ComboBox();
            this.cbPOplataSadowa = new System.Windows.Forms.ComboBox();
            this.cbPOplataSkarbowa = new System.Windows.Forms.ComboBox();
            this.cbPPodatekDarowizny = new System.Windows.Forms.ComboBox();
            this.cbPPCC = new System.Windows.Forms.ComboBox();
            this.cbPOplataNotarialna = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.czyscSymboleCheckBox = new System.Windows.Forms.CheckBox();
            this.tabPage1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.oplatyTabPage.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.zaokragleniaTabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // zapStr
            // 
            this.zapStr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.zapStr.Location = new System.Drawing.Point(528, 288);
            this.zapStr.Name = "zapStr";
            this.zapStr.Size = new System.Drawing.Size(72, 23);
            this.zapStr.TabIndex = 7;
            this.zapStr.Text = "Zapisz";
            this.zapStr.Click += new System.EventHandler(this.zapStr_Click);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.groupBox4);
            this.tabPage1.Controls.Add(this.groupBox3);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(592, 254);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Formatowanie";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dodajZlCheckBox);
            this.groupBox1.Controls.Add(this.zaznaczajGrupyCheckBox);
            this.groupBox1.Controls.Add(this.zaznaczajRodzajeCheckBox);
            this.groupBox1.Location = new System.Drawing.Point(8, 125);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(576, 40);
            this.groupBox1.TabIndex = 22;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Opłaty";
            // 
            // dodajZlCheckBox
            // 
            this.dodajZlCheckBox.Location = new System.Drawing.Point(16, 16);
            this.dodajZlCheckBox.Name = "dodajZlCheckBox";
            this.dodajZlCheckBox.Size = new System.Drawing.Size(152, 16);
            this.dodajZlCheckBox.TabIndex = 4;
            this.dodajZlCheckBox.Text = "Dodawaj \'zł\' przy kwotach";
            // 
            // zaznaczajGrupyCheckBox
            // 
            this.zaznaczajGrupyCheckBox.Location = new System.Drawing.Point(184, 16);
            this.zaznaczajGrupyCheckBox.Name = "zaznaczajGrupyCheckBox";
            this.zaznaczajGrupyCheckBox.Size = new System.Drawing.Size(184, 16);
            this.zaznaczajGrupyCheckBox.TabIndex = 3;
            this.zaznaczajGrupyCheckBox.Text = "Zaznaczaj kolorami grupy opłat";
            this.zaznaczajGrupyCheckBox.CheckedChanged += new System.EventHandler(this.zaznaczajGrupyCheckBox_CheckedChanged);
            // 
            // zaznaczajRodzajeCheckBox
            // 
            this.zaznaczajRodzajeCheckBox.Location = new System.Drawing.Point(376, 16);
            this.zaznaczajRodzajeCheckBox.Name = "zaznaczajRodzajeCheckBox";
            this.zaznaczajRodzajeCheckBox.Size = new System.Drawing.Size(192, 16);
            this.zaznaczajRodzajeCheckBox.TabIndex = 2;
            this.zaznaczajRodzajeCheckBox.Text = "Zaznaczaj kolorami rodzaje opłat";
            this.zaznaczajRodzajeCheckBox.CheckedChanged += new System.EventHandler(this.zaznaczajRodzajeCheckBox_CheckedChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.czyscSymboleCheckBox);
            this.groupBox4.Controls.Add(this.separatorDatyTB);
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Controls.Add(this.spacjeWZakladkachCheckBox);
            this.groupBox4.Controls.Add(this.checkBox9);
            this.groupBox4.Controls.Add(this.checkBox5);
            this.groupBox4.Location = new System.Drawing.Point(8, 171);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(576, 80);
            this.groupBox4.TabIndex = 21;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Inne";
            // 
            // separatorDatyTB
            // 
            this.separatorDatyTB.Location = new System.Drawing.Point(274, 14);
            this.separatorDatyTB.MaxLength = 1;
            this.separatorDatyTB.Name = "separatorDatyTB";
            this.separatorDatyTB.Size = new System.Drawing.Size(32, 20);
            this.separatorDatyTB.TabIndex = 5;
            this.separatorDatyTB.Text = "-";
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label3.Location = new System.Drawing.Point(182, 17);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(86, 16);
            this.label3.TabIndex = 4;
            this.label3.Text = "Separator daty:";
            // 
            // spacjeWZakladkachCheckBox
            // 
            this.spacjeWZakladkachCheckBox.Location = new System.Drawing.Point(16, 58);
            this.spacjeWZakladkachCheckBox.Name = "spacjeWZakladkachCheckBox";
            this.spacjeWZakladkachCheckBox.Size = new System.Drawing.Size(136, 16);
            this.spacjeWZakladkachCheckBox.TabIndex = 3;
            this.spacjeWZakladkachCheckBox.Text = "Spacje w zakładkach";
            // 
            // checkBox9
            // 
            this.checkBox9.Location = new System.Drawing.Point(16, 37);
            this.checkBox9.Name = "checkBox9";
            this.checkBox9.Size = new System.Drawing.Size(160, 16);
            this.checkBox9.TabIndex = 2;
            this.checkBox9.Text = "Liczba na początku";
            // 
            // checkBox5
            // 
            this.checkBox5.Location = new System.Drawing.Point(16, 16);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Size = new System.Drawing.Size(160, 16);
            this.checkBox5.TabIndex = 1;
            this.checkBox5.Text = "Data liczbowo na początku";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.checkBox8);
            this.groupBox3.Controls.Add(this.checkBox7);
            this.groupBox3.Controls.Add(this.checkBox4);
            this.groupBox3.Controls.Add(this.checkBox2);
            this.groupBox3.Controls.Add(this.comboBox2);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Location = new System.Drawing.Point(8, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(576, 68);
            this.groupBox3.TabIndex = 20;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Osoby";
            // 
            // checkBox8
            // 
            this.checkBox8.Location = new System.Drawing.Point(376, 38);
            this.checkBox8.Name = "checkBox8";
            this.checkBox8.Size = new System.Drawing.Size(144, 24);
            this.checkBox8.TabIndex = 17;
            this.checkBox8.Text = "Kreskuj przy wstawieniu";
            // 
            // checkBox7
            // 
            this.checkBox7.Location = new System.Drawing.Point(176, 16);
            this.checkBox7.Name = "checkBox7";
            this.checkBox7.Size = new System.Drawing.Size(192, 24);
            this.checkBox7.TabIndex = 16;
            this.checkBox7.Text = "Usuwaj tekst wewnątrz zakładek";
            // 
            // checkBox4
            // 
            this.checkBox4.Location = new System.Drawing.Point(376, 16);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new System.Drawing.Size(120, 24);
            this.checkBox4.TabIndex = 15;
            this.checkBox4.Text = "Opis w nowej linii";
            // 
            // checkBox2
            // 
            this.checkBox2.Location = new System.Drawing.Point(16, 16);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(144, 24);
            this.checkBox2.TabIndex = 14;
            this.checkBox2.Text = "Nazwisko jako pierwsze";
            // 
            // comboBox2
            // 
            this.comboBox2.DisplayMember = "AlignText";
            this.comboBox2.ItemHeight = 13;
            this.comboBox2.Location = new System.Drawing.Point(120, 40);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(112, 21);
            this.comboBox2.TabIndex = 13;
            this.comboBox2.ValueMember = "AlignValue";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label2.Location = new System.Drawing.Point(13, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(88, 16);
            this.label2.TabIndex = 12;
            this.label2.Text = "Wyrównaj osobę";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.checkBox6);
            this.groupBox2.Controls.Add(this.comboBox1);
            this.groupBox2.Location = new System.Drawing.Point(8, 77);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(576, 42);
            this.groupBox2.TabIndex = 19;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Paragrafy";
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(8, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(104, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "Wyrównaj paragraf";
            // 
            // checkBox6
            // 
            this.checkBox6.Location = new System.Drawing.Point(376, 15);
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.Size = new System.Drawing.Size(152, 16);
            this.checkBox6.TabIndex = 2;
            this.checkBox6.Text = "Usuwaj tekst paragrafu";
            // 
            // comboBox1
            // 
            this.comboBox1.DisplayMember = "AlignText";
            this.comboBox1.ItemHeight = 13;
            this.comboBox1.Location = new System.Drawing.Point(120, 13);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(112, 21);
            this.comboBox1.TabIndex = 1;
            this.comboBox1.ValueMember = "AlignValue";
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.LoadIniZDBBT);
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Size = new System.Drawing.Size(592, 254);
            this.tabPage7.TabIndex = 8;
            this.tabPage7.Text = "Plik ustawień w bazie";
            // 
            // LoadIniZDBBT
            // 
            this.LoadIniZDBBT.Location = new System.Drawing.Point(3, 3);
            this.LoadIniZDBBT.Name = "LoadIniZDBBT";
            this.LoadIniZDBBT.Size = new System.Drawing.Size(583, 23);
            this.LoadIniZDBBT.TabIndex = 0;
            this.LoadIniZDBBT.Text = "Odświerz ustawienia z repertorium";
            this.LoadIniZDBBT.UseVisualStyleBackColor = true;
            this.LoadIniZDBBT.Click += new System.EventHandler(this.LoadIniZDBBT_Click);
            // 
            // oplatyTabPage
            // 
            this.oplatyTabPage.Controls.Add(this.oplatyListView);
            this.oplatyTabPage.Location = new System.Drawing.Point(4, 22);
            this.oplatyTabPage.Name = "oplatyTabPage";
            this.oplatyTabPage.Size = new System.Drawing.Size(592, 254);
            this.oplatyTabPage.TabIndex = 3;
            this.oplatyTabPage.Text = "Teksty opłat";
            // 
            // oplatyListView
            // 
            this.oplatyListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.lpOplatyColumnHeader,
            this.typOplatyColumnHeader,
            this.tekstColumnHeader});
            this.oplatyListView.FullRowSelect = true;
            this.oplatyListView.GridLines = true;
            this.oplatyListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            listViewItem1.StateImageIndex = 0;
            listViewItem2.StateImageIndex = 0;
            listViewItem3.StateImageIndex = 0;
            listViewItem4.StateImageIndex = 0;
            listViewItem5.StateImageIndex = 0;
            listViewItem6.StateImageIndex = 0;
            listViewItem7.StateImageIndex = 0;
            this.oplatyListView.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3,
            listViewItem4,
            listViewItem5,
            listViewItem6,
            listViewItem7});
            this.oplatyListView.Location = new System.Drawing.Point(8, 8);
            this.oplatyListView.MultiSelect = false;
            this.oplatyListView.Name = "oplatyListView";
            this.oplatyListView.Size = new System.Drawing.Size(584, 224);
            this.oplatyListView.TabIndex = 2;
            this.oplatyListView.UseCompatibleStateImageBehavior = false;
            this.oplatyListView.View = System.Windows.Forms.View.Details;
            this.oplatyListView.ItemActivate += new System.EventHandler(this.oplatyListView_ItemActivate);
            // 
            // lpOplatyColumnHeader
            // 
            this.lpOplatyColumnHeader.Text = "Lp";
            this.lpOplatyColumnHeader.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.lpOplatyColumnHeader.Width = 25;
            // 
            // typOplatyColumnHeader
            // 
            this.typOplatyColumnHeader.Text = "Typ Opłaty";
            this.typOplatyColumnHeader.Width = 111;
            // 
            // tekstColumnHeader
            // 
            this.tekstColumnHeader.Text = "Tekst opłaty";
            this.tekstColumnHeader.Width = 439;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.oplatyTabPage);
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.Controls.Add(this.zaokragleniaTabPage);
            this.tabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tabControl1.ItemSize = new System.Drawing.Size(57, 18);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(600, 280);
            this.tabControl1.TabIndex = 0;
            // 
            // zaokragleniaTabPage
            // 
            this.zaokragleniaTabPage.Controls.Add(this.label13);
            this.zaokragleniaTabPage.Controls.Add(this.label12);
            this.zaokragleniaTabPage.Controls.Add(this.cbPodatekVat);
            this.zaokragleniaTabPage.Controls.Add(this.cbODKW);
            this.zaokragleniaTabPage.Controls.Add(this.cbOplataSadowa);
            this.zaokragleniaTabPage.Controls.Add(this.cbOplataSkarbowa);
            this.zaokragleniaTabPage.Controls.Add(this.cbPodatekDarowizny);
            this.zaokragleniaTabPage.Controls.Add(this.cbPCC);
            this.zaokragleniaTabPage.Controls.Add(this.cbOplataNotarialna);
            this.zaokragleniaTabPage.Controls.Add(this.cbPPodatekVat);
            this.zaokragleniaTabPage.Controls.Add(this.cbPODKW);
            this.zaokragleniaTabPage.Controls.Add(this.cbPOplataSadowa);
            this.zaokragleniaTabPage.Controls.Add(this.cbPOplataSkarbowa);
            this.zaokragleniaTabPage.Controls.Add(this.cbPPodatekDarowizny);
            this.zaokragleniaTabPage.Controls.Add(this.cbPPCC);
            this.zaokragleniaTabPage.Controls.Add(this.cbPOplataNotarialna);
            this.zaokragleniaTabPage.Controls.Add(this.label11);
            this.zaokragleniaTabPage.Controls.Add(this.label10);
            this.zaokragleniaTabPage.Controls.Add(this.label9);
            this.zaokragleniaTabPage.Controls.Add(this.label8);
            this.zaokragleniaTabPage.Controls.Add(this.label7);
            this.zaokragleniaTabPage.Controls.Add(this.label6);
            this.zaokragleniaTabPage.Controls.Add(this.label4);
            this.zaokragleniaTabPage.Location = new System.Drawing.Point(4, 22);
            this.zaokragleniaTabPage.Name = "zaokragleniaTabPage";
            this.zaokragleniaTabPage.Size = new System.Drawing.Size(592, 254);
            this.zaokragleniaTabPage.TabIndex = 9;
            this.zaokragleniaTabPage.Text = "Zaokrąglenia";
            // 
            // label13
            // 
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label13.Location = new System.Drawing.Point(384, 8);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(192, 16);
            this.label13.TabIndex = 22;
            this.label13.Text = "Zaokrąglanie kwoty, podatku";
            // 
            // label12
            // 
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label12.Location = new System.Drawing.Point(184, 8);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(192, 16);
            this.label12.TabIndex = 21;
            this.label12.Text = "Zaokrąglanie podstawy do obliczeń";
            // 
            // cbPodatekVat
            // 
            this.cbPodatekVat.Items.AddRange(new object[] {
            "brak",
            "1 zł w górę",
            "1 zł w dół",
            "1 zł 0,50 g w gurę poniżej w dół",
            "10 gr w górę",
            "10 gr w dół",
            "10 gr 5 gr w gurę poniżej w dół",
            "1 gr w górę",
            "1 gr w dół",
            "1 gr 0,5 gr w gurę poniżej w dół",
            "0,1 gr w górę",
            "0,1 gr w dół",
            "0,1 gr 0,05 gr w gurę poniżej w dół"});
            this.cbPodatekVat.Location = new System.Drawing.Point(384, 176);
            this.cbPodatekVat.Name = "cbPodatekVat";
            this.cbPodatekVat.Size = new System.Drawing.Size(184, 21);
            this.cbPodatekVat.TabIndex = 20;
            // 
            // cbODKW
            // 
            this.cbODKW.Items.AddRange(new object[] {
            "brak",
            "1 zł w górę",
            "1 zł w dół",
            "1 zł 0,50 g w gurę poniżej w dół",
            "10 gr w górę",
            "10 gr w dół",
            "10 gr 5 gr w gurę poniżej w dół",
            "1 gr w górę",
            "1 gr w dół",
            "1 gr 0,5 gr w gurę poniżej w dół",
            "0,1 gr w górę",
            "0,1 gr w dół",
            "0,1 gr 0,05 gr w gurę poniżej w dół"});
            this.cbODKW.Location = new System.Drawing.Point(384, 152);
            this.cbODKW.Name = "cbODKW";
            this.cbODKW.Size = new System.Drawing.Size(184, 21);
            this.cbODKW.TabIndex = 19;
            // 
            // cbOplataSadowa
            // 
            this.cbOplataSadowa.Items.AddRange(new object[] {
            "brak",
            "1 zł w górę",
            "1 zł w dół",
            "1 zł 0,50 g w gurę poniżej w dół",
            "10 gr w górę",
            "10 gr w dół",
            "10 gr 5 gr w gurę poniżej w dół",
            "1 gr w górę",
            "1 gr w dół",
            "1 gr 0,5 gr w gurę poniżej w dół",
            "0,1 gr w górę",
            "0,1 gr w dół",
            "0,1 gr 0,05 gr w gurę poniżej w dół"});
            this.cbOplataSadowa.Location = new System.Drawing.Point(384, 128);
            this.cbOplataSadowa.Name = "cbOplataSadowa";
            this.cbOplataSadowa.Size = new System.Drawing.Size(184, 21);
            this.cbOplataSadowa.TabIndex = 18;
            // 
            // cbOplataSkarbowa
            // 
            this.cbOplataSkarbowa.Items.AddRange(new object[] {
            "brak",
            "1 zł w górę",
            "1 zł w dół",
            "1 zł 0,50 g w gurę poniżej w dół",
            "10 gr w górę",
            "10 gr w dół",
            "10 gr 5 gr w gurę poniżej w dół",
            "1 gr w górę",
            "1 gr w dół",
            "1 gr 0,5 gr w gurę poniżej w dół",
            "0,1 gr w górę",
            "0,1 gr w dół",
            "0,1 gr 0,05 gr w gurę poniżej w dół"});
            this.cbOplataSkarbowa.Location = new System.Drawing.Point(384, 104);
            this.cbOplataSkarbowa.Name = "cbOplataSkarbowa";
            this.cbOplataSkarbowa.Size = new System.Drawing.Size(184, 21);
            this.cbOplataSkarbowa.TabIndex = 17;
            // 
            // cbPodatekDarowizny
            // 
            this.cbPodatekDarowizny.Items.AddRange(new object[] {
            "brak",
            "1 zł w górę",
            "1 zł w dół",
            "1 zł 0,50 g w gurę poniżej w dół",
            "10 gr w górę",
            "10 gr w dół",
            "10 gr 5 gr w gurę poniżej w dół",
            "1 gr w górę",
            "1 gr w dół",
            "1 gr 0,5 gr w gurę poniżej w dół",
            "0,1 gr w górę",
            "0,1 gr w dół",
            "0,1 gr 0,05 gr w gurę poniżej w dół"});
            this.cbPodatekDarowizny.Location = new System.Drawing.Point(384, 80);
            this.cbPodatekDarowizny.Name = "cbPodatekDarowizny";
            this.cbPodatekDarowizny.Size = new System.Drawing.Size(184, 21);
            this.cbPodatekDarowizny.TabIndex = 16;
            // 
            // cbPCC
            // 
            this.cbPCC.Items.AddRange(new object[] {
            "brak",
            "1 zł w górę",
            "1 zł w dół",
            "1 zł 0,50 g w gurę poniżej w dół",
            "10 gr w górę",
            "10 gr w dół",
            "10 gr 5 gr w gurę poniżej w dół",
            "1 gr w górę",
            "1 gr w dół",
            "1 gr 0,5 gr w gurę poniżej w dół",
            "0,1 gr w górę",
            "0,1 gr w dół",
            "0,1 gr 0,05 gr w gurę poniżej w dół"});
            this.cbPCC.Location = new System.Drawing.Point(384, 56);
            this.cbPCC.Name = "cbPCC";
            this.cbPCC.Size = new System.Drawing.Size(184, 21);
            this.cbPCC.TabIndex = 15;
            // 
            // cbOplataNotarialna
            // 
            this.cbOplataNotarialna.Items.AddRange(new object[] {
            "brak",
            "1 zł w górę",
            "1 zł w dół",
            "1 zł 0,50 g w gurę poniżej w dół",
            "10 gr w górę",
            "10 gr w dół",
            "10 gr 5 gr w gurę poniżej w dół",
            "1 gr w górę",
            "1 gr w dół",
            "1 gr 0,5 gr w gurę poniżej w dół",
            "0,1 gr w górę",
            "0,1 gr w dół",
            "0,1 gr 0,05 gr w gurę poniżej w dół"});
            this.cbOplataNotarialna.Location = new System.Drawing.Point(384, 32);
            this.cbOplataNotarialna.Name = "cbOplataNotarialna";
            this.cbOplataNotarialna.Size = new System.Drawing.Size(184, 21);
            this.cbOplataNotarialna.TabIndex = 14;
            // 
            // cbPPodatekVat
            // 
            this.cbPPodatekVat.Items.AddRange(new object[] {
            "brak",
            "1 zł w górę",
            "1 zł w dół",
            "1 zł 0,50 g w gurę poniżej w dół",
            "10 gr w górę",
            "10 gr w dół",
            "10 gr 5 gr w gurę poniżej w dół",
            "1 gr w górę",
            "1 gr w dół",
            "1 gr 0,5 gr w gurę poniżej w dół",
            "0,1 gr w górę",
            "0,1 gr w dół",
            "0,1 gr 0,05 gr w gurę poniżej w dół"});
            this.cbPPodatekVat.Location = new System.Drawing.Point(184, 176);
            this.cbPPodatekVat.Name = "cbPPodatekVat";
            this.cbPPodatekVat.Size = new System.Drawing.Size(184, 21);
            this.cbPPodatekVat.TabIndex = 13;
            // 
            // cbPODKW
            // 
            this.cbPODKW.Items.AddRange(new object[] {
            "brak",
            "1 zł w górę",
            "1 zł w dół",
            "1 zł 0,50 g w gurę poniżej w dół",
            "10 gr w górę",
            "10 gr w dół",
            "10 gr 5 gr w gurę poniżej w dół",
            "1 gr w górę",
            "1 gr w dół",
            "1 gr 0,5 gr w gurę poniżej w dół",
            "0,1 gr w górę",
            "0,1 gr w dół",
            "0,1 gr 0,05 gr w gurę poniżej w dół"});
            this.cbPODKW.Location = new System.Drawing.Point(184, 152);
            this.cbPODKW.Name = "cbPODKW";
            this.cbPODKW.Size = new System.Drawing.Size(184, 21);
            this.cbPODKW.TabIndex = 12;
            // 
            // cbPOplataSadowa
            // 
            this.cbPOplataSadowa.Items.AddRange(new object[] {
            "brak",
            "1 zł w górę",
            "1 zł w dół",
            "1 zł 0,50 g w gurę poniżej w dół",
            "10 gr w górę",
            "10 gr w dół",
            "10 gr 5 gr w gurę poniżej w dół",
            "1 gr w górę",
            "1 gr w dół",
            "1 gr 0,5 gr w gurę poniżej w dół",
            "0,1 gr w górę",
            "0,1 gr w dół",
            "0,1 gr 0,05 gr w gurę poniżej w dół"});
            this.cbPOplataSadowa.Location = new System.Drawing.Point(184, 128);
            this.cbPOplataSadowa.Name = "cbPOplataSadowa";
            this.cbPOplataSadowa.Size = new System.Drawing.Size(184, 21);
            this.cbPOplataSadowa.TabIndex = 11;
            // 
            // cbPOplataSkarbowa
            // 
            this.cbPOplataSkarbowa.Items.AddRange(new object[] {
            "brak",
            "1 zł w górę",
            "1 zł w dół",
            "1 zł 0,50 g w gurę poniżej w dół",
            "10 gr w górę",
            "10 gr w dół",
            "10 gr 5 gr w gurę poniżej w dół",
            "1 gr w górę",
            "1 gr w dół",
            "1 gr 0,5 gr w gurę poniżej w dół",
            "0,1 gr w górę",
            "0,1 gr w dół",
            "0,1 gr 0,05 gr w gurę poniżej w dół"});
            this.cbPOplataSkarbowa.Location = new System.Drawing.Point(184, 104);
            this.cbPOplataSkarbowa.Name = "cbPOplataSkarbowa";
            this.cbPOplataSkarbowa.Size = new System.Drawing.Size(184, 21);
            this.cbPOplataSkarbowa.TabIndex = 10;
            // 
            // cbPPodatekDarowizny
            // 
            this.cbPPodatekDarowizny.Items.AddRange(new object[] {
            "brak",
            "1 zł w górę",
            "1 zł w dół",
            "1 zł 0,50 g w gurę poniżej w dół",
            "10 gr w górę",
            "10 gr w dół",
            "10 gr 5 gr w gurę poniżej w dół",
            "1 gr w górę",
            "1 gr w dół",
            "1 gr 0,5 gr w gurę poniżej w dół",
            "0,1 gr w górę",
            "0,1 gr w dół",
            "0,1 gr 0,05 gr w gurę poniżej w dół"});
            this.cbPPodatekDarowizny.Location = new System.Drawing.Point(184, 80);
            this.cbPPodatekDarowizny.Name = "cbPPodatekDarowizny";
            this.cbPPodatekDarowizny.Size = new System.Drawing.Size(184, 21);
            this.cbPPodatekDarowizny.TabIndex = 9;
            // 
            // cbPPCC
            // 
            this.cbPPCC.Items.AddRange(new object[] {
            "brak",
            "1 zł w górę",
            "1 zł w dół",
            "1 zł 0,50 g w gurę poniżej w dół",
            "10 gr w górę",
            "10 gr w dół",
            "10 gr 5 gr w gurę poniżej w dół",
            "1 gr w górę",
            "1 gr w dół",
            "1 gr 0,5 gr w gurę poniżej w dół",
            "0,1 gr w górę",
            "0,1 gr w dół",
            "0,1 gr 0,05 gr w gurę poniżej w dół"});
            this.cbPPCC.Location = new System.Drawing.Point(184, 56);
            this.cbPPCC.Name = "cbPPCC";
            this.cbPPCC.Size = new System.Drawing.Size(184, 21);
            this.cbPPCC.TabIndex = 8;
            // 
            // cbPOplataNotarialna
            // 
            this.cbPOplataNotarialna.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cbPOplataNotarialna.Items.AddRange(new object[] {
            "brak",
            "1 zł w górę",
            "1 zł w dół",
            "1 zł 0,50 g w gurę poniżej w dół",
            "10 gr w górę",
            "10 gr w dół",
            "10 gr 5 gr w gurę poniżej w dół",
            "1 gr w górę",
            "1 gr w dół",
            "1 gr 0,5 gr w gurę poniżej w dół",
            "0,1 gr w górę",
            "0,1 gr w dół",
            "0,1 gr 0,05 gr w gurę poniżej w dół"});
            this.cbPOplataNotarialna.Location = new System.Drawing.Point(184, 32);
            this.cbPOplataNotarialna.Name = "cbPOplataNotarialna";
            this.cbPOplataNotarialna.Size = new System.Drawing.Size(184, 21);
            this.cbPOplataNotarialna.TabIndex = 7;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(16, 184);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(136, 16);
            this.label11.TabIndex = 6;
            this.label11.Text = "Podatek VAT";
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(16, 160);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(136, 16);
            this.label10.TabIndex = 5;
            this.label10.Text = "Opłata za założenie księgi wieczystej";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(16, 136);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(136, 16);
            this.label9.TabIndex = 4;
            this.label9.Text = "Opłata sądowa";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(16, 112);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(136, 16);
            this.label8.TabIndex = 3;
            this.label8.Text = "Opłata skarbowa";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(16, 88);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(136, 16);
            this.label7.TabIndex = 2;
            this.label7.Text = "Podatek od darowizny";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(16, 64);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(136, 16);
            this.label6.TabIndex = 1;
            this.label6.Text = "Podatek od czynnosci";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(16, 40);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(136, 16);
            this.label4.TabIndex = 0;
            this.label4.Text = "Opłata notarialna";
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Stan";
            this.columnHeader1.Width = 35;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Lp";
            this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader2.Width = 25;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Nazwa pola";
            this.columnHeader3.Width = 132;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Słowa kluczowe";
            this.columnHeader4.Width = 385;
            // 
            // czyscSymboleCheckBox
            // 
            this.czyscSymboleCheckBox.Location = new System.Drawing.Point(176, 38);
            this.czyscSymboleCheckBox.Name = "czyscSymboleCheckBox";
            this.czyscSymboleCheckBox.Size = new System.Drawing.Size(202, 16);
            this.czyscSymboleCheckBox.TabIndex = 6;
            this.czyscSymboleCheckBox.Text = "Wyczyść symbole przed wysłaniem do repertorium";
            // 
            // UstawieniaForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(602, 319);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.zapStr);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UstawieniaForm";
            this.Text = "Parametry";
            this.VisibleChanged += new System.EventHandler(this.UstawieniaForm_VisibleChanged);
            this.Load += new System.EventHandler(this.UstawieniaForm_Load);
            this.tabPage1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.tabPage7.ResumeLayout(false);
            this.oplatyTabPage.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.zaokragleniaTabPage.ResumeLayout(false);
            this.ResumeLayout(false);

		}

        /// <summary>
        /// Runs on user clicks and also when LoadIni assigns Checked from configuration, though
        /// only if the value actually changes. It calls obslugaOplat at once to switch group
        /// colouring on or off, independent of saving.
        /// </summary>
        private void zaznaczajGrupyCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            if (zaznaczajGrupyCheckBox.Checked)
            {
                obslugaOplat.ZaznaczGrupyOplatKolorami();
            }
            else
            {
                obslugaOplat.WylaczZaznaczenieGrupOplat();
            }
        }

        /// <summary>
        /// Same pattern as the group checkbox, applied to fee kinds.
        /// </summary>
        private void zaznaczajRodzajeCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            if (zaznaczajRodzajeCheckBox.Checked)
            {
                obslugaOplat.ZaznaczRodzajeOplatKolorami();
            }
            else
            {
                obslugaOplat.WylaczZaznaczenieRodzajowOplat();
            }
        }


        /// <summary>
        /// With MultiSelect off, SelectedItems[0] is the single selected row and column 2 holds its
        /// fee text. The text is passed by ref to EdytujTekst, and whatever that call leaves in it
        /// is written back to the row.
        /// </summary>
        private void oplatyListView_ItemActivate(object sender, System.EventArgs e)
        {
            PobieranieTekstuForm ptform = new PobieranieTekstuForm();
            string tekstOplaty = oplatyListView.SelectedItems[0].SubItems[2].Text;
            ptform.EdytujTekst(ref tekstOplaty);
            oplatyListView.SelectedItems[0].SubItems[2].Text = tekstOplaty;
        }

        /// <summary>
        /// Binding has to come before LoadIni, because InitializeComponent adds no items to these
        /// combos, and setting SelectedIndex on an empty combo throws. LoadIni also calls
        /// ReadConfiguration itself.
        /// </summary>
        private void UstawieniaForm_Load(object sender, System.EventArgs e)
        {
            EdytorConfiguration.ReadConfiguration();

            comboBox1.DataSource = mAlignOptions;
            comboBox2.DataSource = mAlignOptions2;
            LoadIni();
        }

        private void zapStr_Click(object sender, System.EventArgs e)
        {
            // These two lines store SelectedValue (AlignValue 1 to 3), but SaveIni(false)
            // reassigns both from SelectedIndex. For "do prawej", for example, the value 2 is
            // replaced by index 1 before writing.
            EdytorConfiguration.Edytor.StringAligin = Convert.ToInt32(comboBox2.SelectedValue);
            EdytorConfiguration.Edytor.Paraligin = Convert.ToInt32(comboBox1.SelectedValue);
            EdytorConfiguration.Edytor.SurnameBf = checkBox2.Checked;
            EdytorConfiguration.Edytor.AddCurr = dodajZlCheckBox.Checked;
            EdytorConfiguration.Edytor.DescBelow = checkBox4.Checked;
            EdytorConfiguration.Edytor.DateAfter = checkBox5.Checked;
            EdytorConfiguration.Edytor.NumberAfter = checkBox9.Checked;
            EdytorConfiguration.Edytor.DelPartText = checkBox6.Checked;
            EdytorConfiguration.Edytor.DelosText = checkBox7.Checked;
            EdytorConfiguration.Edytor.LinePerson = checkBox8.Checked;
            // Passing false makes SaveIni gather every control into the configuration, write it
            // and close the dialog.
            this.SaveIni(false);
        }

        private void UstawieniaForm_VisibleChanged(object sender, System.EventArgs e)
        {


        }

        /// <summary>
        /// Shows the subkey names under HKEY_CURRENT_USER\Software\Microsoft one message box at a
        /// time. i is tested after each box, so it returns once i reaches 11, after eleven boxes at
        /// most. The first GetSubKeyNames result is replaced before it is used.
        /// </summary>
        private void button3_Click(object sender, System.EventArgs e)
        {
            string[] oa = Registry.CurrentUser.GetSubKeyNames();
            RegistryKey Edytor = Registry.CurrentUser.OpenSubKey("Software\\Microsoft");
            int i = 0;
            oa = Edytor.GetSubKeyNames();
            foreach (string s in oa)
            {
                MessageBox.Show(s, "UWAGA");
                i++;
                if (i > 10)
                {
                    return;
                }
            }
        }

		#region Backup i ustawienia


        
        private void LoadIniZDBBT_Click(object sender, System.EventArgs e)
        {

            // IFNULL turns the MAX of an empty table into 0, so an empty table sends control to
            // the else branch, which reports that no settings exist.
            int ID_UST = Convert.ToInt32(DataBaseEx.QueryDs("SELECT IFNULL(MAX(id_ust_ini), 0) FROM `ustawienia_ini`").Tables[0].Rows[0][0].ToString());
            if (ID_UST > 0)
            {
                // rep.ini is written first so that the following ReadConfiguration loads the
                // database copy.
                UstawieniaIni Ustawienia = new UstawieniaIni(ID_UST);
                Ustawienia.ZapiszNaDysku(RepertoriumConfiguration2.SavePath + "\\" + "rep.ini");
                RepertoriumConfiguration2.ReadConfiguration();
                MessageBox.Show("Ustawienia zostały wczytane !!!", "UWAGA !!!");
            }
            else
            {
                MessageBox.Show("Brak jest jakichkolwiek ustawień w bazie !!!", "UWAGA !!!");
            }
        }
		#endregion
		/// <summary>
		/// Fills the fee text column with default texts by row position. Rows 4 and 6 take column 1
		/// of row 2, its fee-type label, instead of a text of their own.
		/// </summary>
		private void SetDefaultOplaty()
		{

			#region [Tekst oplat]
			oplatyListView.Items[0].SubItems[2].Text="Za dokonanie czynności notarialnych na podstawie § 9 pkt 2 i § 12 rozporządzenia Ministra Sprawiedliwości z dnia 9.04.1991 r. w sprawie taksy notarialnej (Dz. U. nr 33, poz. 146 z późn. zm.) pobrano od aktu:";
			oplatyListView.Items[1].SubItems[2].Text="Tytułem podatku VAT na podstawie  art. 18 ust. 1 ustawy z dnia 08.01.1993 r o podatku od towarów i usług oraz podatku akcyzowym  -  pobrano według stawki 22 %:";
			oplatyListView.Items[2].SubItems[2].Text="podatku od darowizny nie pobrano (I grupa podatkowa) art. 16 Ustawy o podatku od spadków i darowizn (Dz.U. Nr 45 z 1983r., poz. 207 z póź.zm.)";
			oplatyListView.Items[3].SubItems[2].Text="Tytułem podatku od czynności cywilnoprawnych - na podstawie art. 7. ust. 1 pkt. 8 ustawy z dnia  09.09.2000 r. o podatku od czynności cywilnoprawnych ( Dz. U.  nr 86. poz. 959) - pobrano:";
			oplatyListView.Items[4].SubItems[2].Text=oplatyListView.Items[2].SubItems[1].Text;
			oplatyListView.Items[5].SubItems[2].Text=
				"na oryginale\r\n opłaty skarbowej nie pobrano załącznik do Ustawy o opłacie skarbowej z dnia 9 września 2000 roku (teks jednolity Dz. U. Nr 253 z 2004 roku poz. 2532\r\n"+
				"na wypisach\r\n" +
				"Opłaty    skarbowej    w    kwocie ...........................    zł  (art. 1 pkt.  1  ppkt.2 Ustawy o opłacie skarbowej z dnia 9 września 2000 roku - teks jednolity Dz. U. Nr 253 z 2004 roku poz. 2532) ";
			oplatyListView.Items[6].SubItems[2].Text=oplatyListView.Items[2].SubItems[1].Text;
			#endregion
		
		
		}

		/// <summary>
		/// Default states applied in the constructor. The SelectedValue assignments run before the
		/// Load handler binds the combos, and LoadIni later overwrites all of these from
		/// configuration.
		/// </summary>
		private void loadAlign()
		{
			comboBox1.SelectedValue=1;
			comboBox2.SelectedValue=1;
			checkBox2.Checked=false;
			dodajZlCheckBox.Checked=false;
			checkBox4.Checked=true;
			checkBox5.Checked=false;
			checkBox6.Checked=false;
			checkBox7.Checked=false;
			checkBox8.Checked=false;
			checkBox9.Checked=false;
		}

		/// <summary>
		/// Any exception is swallowed. A bad stored value stops the copy at that line, leaves later
		/// controls in their previous state and skips the WriteConfiguration call at the end.
		/// </summary>
		public void LoadIni()
		{
				try
				{
					EdytorConfiguration.ReadConfiguration();
					AKT3.Classes.Configuration.Edytor.Edytor edy = EdytorConfiguration.Edytor;

					IpAddress.Ip = edy.Ip;
					// The stored alignment is an index into the three options, 0 to 2. Any other
					// value throws ArgumentOutOfRangeException and ends the load through the
					// catch.
					comboBox1.SelectedIndex = edy.Paraligin;
					comboBox2.SelectedIndex = edy.StringAligin;
					checkBox2.Checked = edy.SurnameBf;
					dodajZlCheckBox.Checked = edy.AddCurr;
					checkBox4.Checked = edy.DescBelow;
					checkBox5.Checked = edy.DateAfter;
					separatorDatyTB.Text = edy.DateSeparator;
					checkBox6.Checked = edy.DelPartText;
					checkBox7.Checked = edy.DelosText;
					checkBox8.Checked = edy.LinePerson;
					checkBox9.Checked = edy.NumberAfter;
					czyscSymboleCheckBox.Checked = edy.CzyscSymbole;                    
					spacjeWZakladkachCheckBox.Checked = edy.SpacjeWZakladkach;
					// Setting these can raise the CheckedChanged handlers, which apply or remove
					// fee colouring right away.
					zaznaczajGrupyCheckBox.Checked = edy.ZaznaczajGrupyOplat;
					zaznaczajRodzajeCheckBox.Checked = edy.ZaznaczarRodzajeOplat;


					// Row order comes from InitializeComponent: 0 notarial, 1 VAT, 2 SD, 3 PCC, 4
					// court, 5 stamp, 6 land register. SaveIni reads the rows back in the same
					// order.
					oplatyListView.Items[0].SubItems[2].Text = edy.NotarialnaText;
					oplatyListView.Items[1].SubItems[2].Text = edy.VatText;
					oplatyListView.Items[2].SubItems[2].Text = edy.SdText;
					oplatyListView.Items[3].SubItems[2].Text = edy.PccText;
					oplatyListView.Items[4].SubItems[2].Text = edy.SadowaText;
					oplatyListView.Items[5].SubItems[2].Text = edy.SkarbowaText;
					oplatyListView.Items[6].SubItems[2].Text = edy.ZakwText;

                    // Styles are stored as strings holding a combo index from 0 to 12.
                    // Convert.ToInt32 gives 0 for null and throws on non-numeric text, while a
                    // stored "-1" just clears the selection.
                    cbPOplataNotarialna.SelectedIndex = Convert.ToInt32(edy.PNotarialnaStyl);
                    cbPPodatekVat.SelectedIndex = Convert.ToInt32(edy.PVatStyl);
                    cbPPodatekDarowizny.SelectedIndex = Convert.ToInt32(edy.PsdStyl);
                    cbPPCC.SelectedIndex = Convert.ToInt32(edy.PPccStyl);
                    cbPOplataSadowa.SelectedIndex = Convert.ToInt32(edy.PSadowaStyl);
                    cbPOplataSkarbowa.SelectedIndex = Convert.ToInt32(edy.PSkarbowaStyl);
                    cbPODKW.SelectedIndex = Convert.ToInt32(edy.PZakeStyl);

                    cbOplataNotarialna.SelectedIndex = Convert.ToInt32(edy.KNotarialnaStyl);
                    cbPodatekVat.SelectedIndex = Convert.ToInt32(edy.KVatStyl);
                    cbPodatekDarowizny.SelectedIndex = Convert.ToInt32(edy.KSdStyl);
                    cbPCC.SelectedIndex = Convert.ToInt32(edy.KPccStyl);
                    cbOplataSadowa.SelectedIndex = Convert.ToInt32(edy.KSadowaStyl);
                    cbOplataSkarbowa.SelectedIndex = Convert.ToInt32(edy.KSkarbowaStyl);
                    cbODKW.SelectedIndex = Convert.ToInt32(edy.KZaKwStyl);

                    // Reached only if every assignment above succeeded.
                    EdytorConfiguration.WriteConfiguration();
                }
                catch { } 
		}

		/// <summary>
		/// When first is true, nothing is gathered from the controls and WriteConfiguration(true)
		/// is called directly. Both branches close the form afterwards.
		/// </summary>
		public void SaveIni(bool first)
		{
				if (first)
				{
					EdytorConfiguration.WriteConfiguration(first);
				}
				else
				{
					AKT3.Classes.Configuration.Edytor.Edytor edy = EdytorConfiguration.Edytor;
					edy.Ip = IpAddress.Ip;
					// Indices are saved, not AlignValue, so "do lewej" is stored as 0. This
					// matches LoadIni, which assigns the value back to SelectedIndex.
					edy.Paraligin = comboBox1.SelectedIndex;
					edy.StringAligin = comboBox2.SelectedIndex;

					edy.SurnameBf = checkBox2.Checked;
					edy.AddCurr = dodajZlCheckBox.Checked;
					edy.DescBelow = checkBox4.Checked;
					edy.DateAfter = checkBox5.Checked;
					edy.DateSeparator = separatorDatyTB.Text;
					edy.DelPartText = checkBox6.Checked;
					edy.DelosText = checkBox7.Checked;
					edy.LinePerson = checkBox8.Checked;
					edy.NumberAfter = checkBox9.Checked;
					edy.SpacjeWZakladkach = spacjeWZakladkachCheckBox.Checked;
					edy.ZaznaczajGrupyOplat = zaznaczajGrupyCheckBox.Checked;
					edy.ZaznaczarRodzajeOplat = zaznaczajRodzajeCheckBox.Checked;
					edy.CzyscSymbole = czyscSymboleCheckBox.Checked;

					edy.NotarialnaText = oplatyListView.Items[0].SubItems[2].Text;
					edy.VatText = oplatyListView.Items[1].SubItems[2].Text;
					edy.SdText = oplatyListView.Items[2].SubItems[2].Text;
					edy.PccText = oplatyListView.Items[3].SubItems[2].Text;
					edy.SadowaText = oplatyListView.Items[4].SubItems[2].Text;
					edy.SkarbowaText = oplatyListView.Items[5].SubItems[2].Text;
					edy.ZakwText = oplatyListView.Items[6].SubItems[2].Text;

                    // SelectedIndex is -1 when nothing is chosen, so "-1" can be stored here, and
                    // LoadIni turns it back into an empty selection.
                    edy.PNotarialnaStyl = cbPOplataNotarialna.SelectedIndex.ToString();
                    edy.PVatStyl = cbPPodatekVat.SelectedIndex.ToString();
                    edy.PsdStyl = cbPPodatekDarowizny.SelectedIndex.ToString();
                    edy.PPccStyl = cbPPCC.SelectedIndex.ToString();
                    edy.PSadowaStyl = cbPOplataSadowa.SelectedIndex.ToString();
                    edy.PSkarbowaStyl = cbPOplataSkarbowa.SelectedIndex.ToString();
                    edy.PZakeStyl = cbPODKW.SelectedIndex.ToString();

                    edy.KNotarialnaStyl = cbOplataNotarialna.SelectedIndex.ToString();
                    edy.KVatStyl = cbPodatekVat.SelectedIndex.ToString();
                    edy.KSdStyl = cbPodatekDarowizny.SelectedIndex.ToString();
                    edy.KPccStyl = cbPCC.SelectedIndex.ToString();
                    edy.KSadowaStyl = cbOplataSadowa.SelectedIndex.ToString();
                    edy.KSkarbowaStyl = cbOplataSkarbowa.SelectedIndex.ToString();
                    edy.KZaKwStyl = cbODKW.SelectedIndex.ToString();

					EdytorConfiguration.WriteConfiguration(first);
				}
				Close();
		}

		/// <summary>
		/// Item type for the alignment combos. DisplayMember and ValueMember bind to the AlignText
		/// and AlignValue properties, not to the public fields.
		/// </summary>
		public class AlignOptionObject
		{
			public AlignOptionObject( string alText, int alVal)
			{
				mAlignText = alText;
				mAlignVal = alVal;
			}
			public int mAlignVal;
			public string mAlignText;

			public string AlignText
			{ get { return mAlignText; } }
			public int AlignValue
			{ get { return mAlignVal; } }
		}
	}
}
