/*
 * Windows form for managing named fee groups kept in a MySQL database. Table lista holds group
 * names, oplata_dok holds fees, and oplata_dok_lista links each fee id to a group id. Picking a
 * group loads its fees into listaOplat. That is the shared list which oplatyListView only mirrors
 * through OdswiezOplatyListView, so every change to the list is followed by that redraw. Saving
 * writes listaOplat under the name typed in nazwaTextBox, replacing a group of the same name after
 * confirmation. Deleting removes links, fees and the group row. Wstaw passes listaOplat out and
 * closes the form.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Resources;
using AKT3.Edytor.Tools;
using AKT3.DataBase;

using MySQLDriverCS;
using System.Collections.Generic;

namespace AKT3.Edytor.Oplaty
{
  public class BazaOplatForm : Form

  {
    /// <summary>
    /// Fees of type OplataTextControlObject shown in the lower list. The order of entries here is
    /// the order saved to the database and passed on by Wstaw. Selecting a group replaces this with
    /// a new list read from the database.
    /// </summary>
    private System.Collections.ArrayList listaOplat = null;
    private System.Windows.Forms.ListView grupyOplatListView;
    private System.Windows.Forms.ListView oplatyListView;
    private System.Windows.Forms.ColumnHeader lpColumnHeader;
    private System.Windows.Forms.ColumnHeader nazwaColumnHeader;
    private System.Windows.Forms.ColumnHeader lp2ColumnHeader;
    private System.Windows.Forms.ColumnHeader typColumnHeader;
    private System.Windows.Forms.ColumnHeader tekstColumnHeader;
    private System.Windows.Forms.ColumnHeader kwotaColumnHeader;
    private System.Windows.Forms.Button usunButton;
    private System.Windows.Forms.Button zapiszButton;
    private TextBox nazwaTextBox;
    private Button wstawButton;
    private System.ComponentModel.Container components = null;
    private Label label1;
    private Button wGoreButton;
    private Button wDolButton;
    private Button zamknijButton;
    private GroupBox groupBox1;
    private GroupBox groupBox2;
    private Button button1;
    private Label label2;
    private ListView listView1;
    private ColumnHeader columnHeader1;
    private ColumnHeader columnHeader2;
    private ColumnHeader columnHeader3;
    private ColumnHeader columnHeader4;

    /// <summary>
    /// Starts with an empty fee list, so Zapisz refuses to save and Wstaw asks for a group until
    /// one is selected.
    /// </summary>
    public BazaOplatForm()

    {
      InitializeComponent();
      this.nazwaTextBox.Enabled = true;
      this.zapiszButton.Enabled = true;
      this.wstawButton.Enabled = true;
      PobierzZBazyNazwyGrup();
      this.listaOplat = new ArrayList();
      grupyOplatListView.Focus();
    }

    /// <summary>
    /// The caller's ArrayList is kept by reference, not copied. The reorder buttons therefore swap
    /// entries in the caller's list too, until selecting a group replaces listaOplat with a new
    /// list.
    /// </summary>
    public BazaOplatForm(ArrayList listaOplat)

    {

      InitializeComponent();

      this.nazwaTextBox.Enabled = true;
      this.zapiszButton.Enabled = true;
      this.wstawButton.Enabled = true;
      this.listaOplat = listaOplat;
      OdswiezOplatyListView();
      PobierzZBazyNazwyGrup();
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)

    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()

    {
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(BazaOplatForm));
      this.grupyOplatListView = new System.Windows.Forms.ListView();
      this.lpColumnHeader = new System.Windows.Forms.ColumnHeader();
      this.nazwaColumnHeader = new System.Windows.Forms.ColumnHeader();
      this.oplatyListView = new System.Windows.Forms.ListView();
      this.lp2ColumnHeader = new System.Windows.Forms.ColumnHeader();
      this.typColumnHeader = new System.Windows.Forms.ColumnHeader();
      this.tekstColumnHeader = new System.Windows.Forms.ColumnHeader();
      this.kwotaColumnHeader = new System.Windows.Forms.ColumnHeader();
      this.usunButton = new System.Windows.Forms.Button();
      this.zapiszButton = new System.Windows.Forms.Button();
      this.nazwaTextBox = new System.Windows.Forms.TextBox();
      this.wstawButton = new System.Windows.Forms.Button();
      this.label1 = new System.Windows.Forms.Label();
      this.wGoreButton = new System.Windows.Forms.Button();
      this.wDolButton = new System.Windows.Forms.Button();
      this.zamknijButton = new System.Windows.Forms.Button();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.groupBox2 = new System.Windows.Forms.GroupBox();
      this.button1 = new System.Windows.Forms.Button();
      this.label2 = new System.Windows.Forms.Label();
      this.listView1 = new System.Windows.Forms.ListView();
      this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
      this.SuspendLayout();
      // 
      // grupyOplatListView
      // 
      this.grupyOplatListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.lpColumnHeader,
            this.nazwaColumnHeader});
      this.grupyOplatListView.FullRowSelect = true;
      this.grupyOplatListView.GridLines = true;
      this.grupyOplatListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
      this.grupyOplatListView.HideSelection = false;
      this.grupyOplatListView.Location = new System.Drawing.Point(16, 16);
      this.grupyOplatListView.Name = "grupyOplatListView";
      this.grupyOplatListView.Size = new System.Drawing.Size(664, 232);
      this.grupyOplatListView.TabIndex = 5;
      this.grupyOplatListView.View = System.Windows.Forms.View.Details;
      this.grupyOplatListView.SelectedIndexChanged += new System.EventHandler(this.grupyOplatListView_SelectedIndexChanged);
      // 
      // lpColumnHeader
      // 
      this.lpColumnHeader.Text = "Lp.";
      this.lpColumnHeader.Width = 27;
      // 
      // nazwaColumnHeader
      // 
      this.nazwaColumnHeader.Text = "Nazwa";
      this.nazwaColumnHeader.Width = 619;
      // 
      // oplatyListView
      // 
      this.oplatyListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.lp2ColumnHeader,
            this.typColumnHeader,
            this.tekstColumnHeader,
            this.kwotaColumnHeader});
      this.oplatyListView.FullRowSelect = true;
      this.oplatyListView.GridLines = true;
      this.oplatyListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
      this.oplatyListView.HideSelection = false;
      this.oplatyListView.Location = new System.Drawing.Point(16, 312);
      this.oplatyListView.MultiSelect = false;
      this.oplatyListView.Name = "oplatyListView";
      this.oplatyListView.Size = new System.Drawing.Size(600, 120);
      this.oplatyListView.TabIndex = 5;
      this.oplatyListView.View = System.Windows.Forms.View.Details;
      // 
      // lp2ColumnHeader
      // 
      this.lp2ColumnHeader.Text = "Lp.";
      this.lp2ColumnHeader.Width = 27;
      // 
      // typColumnHeader
      // 
      this.typColumnHeader.Text = "Typ opłaty";
      this.typColumnHeader.Width = 86;
      // 
      // tekstColumnHeader
      // 
      this.tekstColumnHeader.Text = "Tekst";
      this.tekstColumnHeader.Width = 404;
      // 
      // kwotaColumnHeader
      // 
      this.kwotaColumnHeader.Text = "Kwota";
      // 
      // usunButton
      // 
      this.usunButton.Location = new System.Drawing.Point(616, 256);
      this.usunButton.Name = "usunButton";
      this.usunButton.Size = new System.Drawing.Size(64, 24);
      this.usunButton.TabIndex = 2;
      this.usunButton.Text = "Usuń";
      this.usunButton.Click += new System.EventHandler(this.usunButton_Click);
      // 
      // zapiszButton
      // 
      this.zapiszButton.Location = new System.Drawing.Point(544, 256);
      this.zapiszButton.Name = "zapiszButton";
      this.zapiszButton.Size = new System.Drawing.Size(64, 24);
      this.zapiszButton.TabIndex = 1;
      this.zapiszButton.Text = "Zapisz";
      this.zapiszButton.Click += new System.EventHandler(this.zapiszButton_Click);
      // 
      // nazwaTextBox
      // 
      this.nazwaTextBox.Location = new System.Drawing.Point(16, 256);
      this.nazwaTextBox.Name = "nazwaTextBox";
      this.nazwaTextBox.Size = new System.Drawing.Size(520, 20);
      this.nazwaTextBox.TabIndex = 0;
      this.nazwaTextBox.Text = "nowa grupa opłat";
      // 
      // wstawButton
      // 
      this.wstawButton.Location = new System.Drawing.Point(496, 448);
      this.wstawButton.Name = "wstawButton";
      this.wstawButton.Size = new System.Drawing.Size(88, 24);
      this.wstawButton.TabIndex = 3;
      this.wstawButton.Text = "Wstaw";
      this.wstawButton.Click += new System.EventHandler(this.wstawButton_Click);
      // 
      // label1
      // 
      this.label1.Location = new System.Drawing.Point(624, 312);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(56, 16);
      this.label1.TabIndex = 3;
      this.label1.Text = "Kolejnosć";
      // 
      // wGoreButton
      // 
      this.wGoreButton.Location = new System.Drawing.Point(624, 336);
      this.wGoreButton.Name = "wGoreButton";
      this.wGoreButton.Size = new System.Drawing.Size(56, 32);
      this.wGoreButton.TabIndex = 6;
      this.wGoreButton.Text = "Przesuń w górę";
      this.wGoreButton.Click += new System.EventHandler(this.wGoreButton_Click);
      // 
      // wDolButton
      // 
      this.wDolButton.Location = new System.Drawing.Point(624, 392);
      this.wDolButton.Name = "wDolButton";
      this.wDolButton.Size = new System.Drawing.Size(56, 32);
      this.wDolButton.TabIndex = 7;
      this.wDolButton.Text = "Przesuń w dół";
      this.wDolButton.Click += new System.EventHandler(this.wDolButton_Click);
      // 
      // zamknijButton
      // 
      this.zamknijButton.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.zamknijButton.Location = new System.Drawing.Point(600, 448);
      this.zamknijButton.Name = "zamknijButton";
      this.zamknijButton.Size = new System.Drawing.Size(88, 24);
      this.zamknijButton.TabIndex = 4;
      this.zamknijButton.Text = "Zamknij";
      // 
      // groupBox1
      // 
      this.groupBox1.Location = new System.Drawing.Point(8, 0);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(680, 288);
      this.groupBox1.TabIndex = 7;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "Grupy opłat";
      // 
      // groupBox2
      // 
      this.groupBox2.Location = new System.Drawing.Point(8, 288);
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.Size = new System.Drawing.Size(680, 152);
      this.groupBox2.TabIndex = 7;
      this.groupBox2.TabStop = false;
      this.groupBox2.Text = "Opłaty w grupie";
      // 
      // button1
      // 
      this.button1.Location = new System.Drawing.Point(616, 328);
      this.button1.Name = "button1";
      this.button1.Size = new System.Drawing.Size(56, 32);
      this.button1.TabIndex = 4;
      this.button1.Text = "Przesuń w górę";
      // 
      // label2
      // 
      this.label2.Location = new System.Drawing.Point(616, 304);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(56, 16);
      this.label2.TabIndex = 3;
      this.label2.Text = "Kolejnosć";
      // 
      // listView1
      // 
      this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
      this.listView1.FullRowSelect = true;
      this.listView1.GridLines = true;
      this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
      this.listView1.HideSelection = false;
      this.listView1.Location = new System.Drawing.Point(8, 312);
      this.listView1.MultiSelect = false;
      this.listView1.Name = "listView1";
      this.listView1.Size = new System.Drawing.Size(600, 120);
      this.listView1.TabIndex = 6;
      this.listView1.View = System.Windows.Forms.View.Details;
      // 
      // columnHeader1
      // 
      this.columnHeader1.Text = "Lp.";
      this.columnHeader1.Width = 27;
      // 
      // columnHeader2
      // 
      this.columnHeader2.Text = "Typ opłaty";
      this.columnHeader2.Width = 86;
      // 
      // columnHeader3
      // 
      this.columnHeader3.Text = "Tekst";
      this.columnHeader3.Width = 404;
      // 
      // columnHeader4
      // 
      this.columnHeader4.Text = "Kwota";
      // 
      // BazaOplatForm
      // 
      this.AcceptButton = this.zamknijButton;
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.ClientSize = new System.Drawing.Size(694, 476);
      this.Controls.Add(this.nazwaTextBox);
      this.Controls.Add(this.usunButton);
      this.Controls.Add(this.zapiszButton);
      this.Controls.Add(this.grupyOplatListView);
      this.Controls.Add(this.groupBox1);
      this.Controls.Add(this.wGoreButton);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.oplatyListView);
      this.Controls.Add(this.wDolButton);
      this.Controls.Add(this.groupBox2);
      this.Controls.Add(this.wstawButton);
      this.Controls.Add(this.zamknijButton);
      this.Controls.Add(this.button1);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.listView1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
      this.Icon = (System.Drawing.Icon)(resources.GetObject("$this.Icon"));
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "BazaOplatForm";
      this.Text = "Baza opłat";
      this.ResumeLayout(false);

    }
    #endregion
    /// <summary>
    /// Zabezpiecza tekst wstawiany do kwerendy SQL
    /// </summary>
    internal static string DoSql(string tekst)

    {
      // A null argument is returned as null rather than reaching Replace.
      if (tekst == null)
        return tekst;
      // Backslashes are doubled before quotes are escaped, so the backslash added before a quote
      // isn't doubled again; a'b\ becomes a\'b\\.
      return tekst.Replace("\\", "\\\\").Replace("'", "\\'");
    }
    /// <summary>
    /// Rebuilds the fee rows from listaOplat: a 1-based ordinal, the fee kind, its text and the
    /// amount in the current culture's fixed-point format. List index i therefore matches row i,
    /// which the reorder buttons rely on.
    /// </summary>
    private void OdswiezOplatyListView()

    {
      int i = 0;
      this.oplatyListView.Items.Clear();
      ListViewItem lis;
      string[] s;
      foreach (OplataTextControlObject o in this.listaOplat)
      {
        s = new string[4];
        s[0] = (i + 1).ToString();
        s[1] = o.Rodzaj;
        s[2] = o.Text;
        s[3] = o.Kwota.ToString("F");
        lis = new ListViewItem(s);
        this.oplatyListView.Items.Add(lis);
        i++;
      }
    }
    /// <summary>
    /// Looks up the group row by name through DataBaseEx.Query and returns the first cell of the
    /// first row, cast to string. A failing query or read shows the message and returns an empty
    /// string, which callers then place into their own queries.
    /// </summary>
    private string PobierzIdListy(string nazwa)

    {
      MySQLDriverCS.MySQLDataReader rs = null;
      DataTable tabela = null;
      string q = null;
      q = "SELECT * FROM lista WHERE nazwa_listy = '" + DoSql(nazwa) + "'";
      try
      {
            rs = AKT3.Classes.DataBase.DataBaseEx.Query(q);
      }
      catch (Exception e)
      {
        MessageBox.Show("Wyjątek: " + e.Message, "UWAGA");
        return "";
      }
      try
      {
        tabela = rs.GetSchemaTable();
      }
      catch (Exception e)
      {
        MessageBox.Show("Wyjątek: " + e.Message, "UWAGA");
        return "";
      }
      return (string)tabela.Rows[0][0];
    }
    /// <summary>
    /// Reloads listaOplat for the group selected in grupyOplatListView. It finds the group id by
    /// name and reads the link rows in oplata_dok_lista ordered by id_oplaty. It then fetches each
    /// fee from oplata_dok on one connection and builds it with EdytorTools.getOplata. A failed
    /// step shows a message and returns false; success closes the connection and redraws the fee
    /// list.
    /// </summary>
    private bool PobierzZBazyOplatyWybranejGrupy()

    {
      AKT3.DataBase.BazaDanych bazaDanych = null;
      MySQLDriverCS.MySQLDataReader rs = null;
      DataTable tableID = null;
      string q = null;
      // Column 1 of the group row holds the name; column 0 is only the displayed ordinal.
      string idGrupy = PobierzIdListy(grupyOplatListView.SelectedItems[0].SubItems[1].Text);

      try
      {
        bazaDanych = new AKT3.DataBase.BazaDanych(AKT3.Classes.IpAddress.Ip);
      }
      catch (Exception e)
      {
        MessageBox.Show("Brak połączenia z serwerem bazy danych.Spróbuj jeszcze raz " + e.ToString(), "UWAGA");
        return false;
      }
      if (grupyOplatListView.SelectedItems.Count == 0)
        return false;

      q = "SELECT * FROM oplata_dok_lista WHERE id_listy= '" + idGrupy + "' ORDER BY id_oplaty";
      try
      {
        rs = bazaDanych.wykonaj_kwerende(q);
      }
      catch (Exception e)
      {
        MessageBox.Show(e.Message);
      }

      try
      {
        tableID = rs.GetSchemaTable();
      }
      catch (Exception e)
      {
        MessageBox.Show("Wyjątek: " + e.Message + " Spróbuj jeszcze raz", "UWAGA");
        return false;
      }
      // The new list is created only after the link rows are read, so an earlier failure leaves
      // the previous fees in place.
      listaOplat = new ArrayList();
      DataTable tabelaOplat = null;
      for (int i = 0; i < tableID.Rows.Count; i++)
      {
        try
        {
          rs = bazaDanych.wykonaj_kwerende("SELECT * FROM oplata_dok WHERE id_oplaty='" + tableID.Rows[i]["id_oplaty"].ToString() + "'");
        }
        catch (Exception e)
        {
          MessageBox.Show(e.Message);
          return false;
        }
        try
        {
          tabelaOplat = rs.GetSchemaTable();
        }
        catch (Exception e)
        {
          MessageBox.Show(e.Message);
          return false;
        }
        listaOplat.Add(EdytorTools.getOplata(tabelaOplat));
      }
      bazaDanych.CloseConnection();
      OdswiezOplatyListView();
      return true;
    }
    /// <summary>
    /// Deletes a group by name in three steps on one connection: the link rows, then each linked
    /// fee, then the group row itself. A group with no links only loses its row in lista. Any
    /// failing query shows a message and returns false.
    /// </summary>
    private bool UsunGrupeOplat(string nazwa)

    {
      AKT3.DataBase.BazaDanych bazaDanych = null;
      MySQLDriverCS.MySQLDataReader rs = null;
      DataTable id = null;
      string q = null;
      string idListy = PobierzIdListy(nazwa);
      try
      {
        bazaDanych = new AKT3.DataBase.BazaDanych(AKT3.Classes.IpAddress.Ip);
      }
      catch (Exception e)
      {
        MessageBox.Show("Brak połączenia z serwerem bazy danych.Spróbuj jeszcze raz " + e.ToString(), "UWAGA");
        return false;
      }
      q = "select * from oplata_dok_lista where id_listy ='" + idListy + "'";
      try
      {
        rs = bazaDanych.wykonaj_kwerende(q);
      }
      catch (Exception e)
      {
        MessageBox.Show("Wyjątek: " + e.Message + " Spróbuj jeszcze raz", "UWAGA");
        return false;
      }
      try
      {
        id = rs.GetSchemaTable();
      }
      catch (Exception e)
      {
        MessageBox.Show("Wyjątek: " + e.Message + " Spróbuj jeszcze raz", "UWAGA");
        return false;
      }
      // The link rows are read before they are deleted, because their id_oplaty values are the
      // only way to find which fees to remove afterwards.
      if (id.Rows.Count > 0)
      {
        q = "delete from oplata_dok_lista where id_listy ='" + idListy + "'";
        try
        {
          rs = bazaDanych.wykonaj_kwerende(q);
        }
        catch (Exception e)
        {
          MessageBox.Show("Wyjątek: " + e.Message + " Spróbuj jeszcze raz", "UWAGA");
          return false;
        }
        try
        {
          for (int i = 0; i < id.Rows.Count; i++)
          {
            q = "delete from oplata_dok where id_oplaty ='" + id.Rows[i]["id_oplaty"].ToString() + "'";
            rs = bazaDanych.wykonaj_kwerende(q);
          }
        }
        catch (Exception e)
        {
          MessageBox.Show("Wyjątek: " + e.Message + " Spróbuj jeszcze raz", "UWAGA");
          return false;
        }
        q = "delete from lista where id_listy ='" + idListy + "'";
        try
        {
          rs = bazaDanych.wykonaj_kwerende(q);
        }
        catch (Exception e)
        {
          MessageBox.Show("Wyjątek: " + e.Message + " Spróbuj jeszcze raz", "UWAGA");
          return false;
        }

      }
      else
      {
        q = "delete from lista where id_listy ='" + idListy + "'";
        try
        {
          rs = bazaDanych.wykonaj_kwerende(q);
        }
        catch (Exception e)
        {
          MessageBox.Show("Wyjątek: " + e.Message + " Spróbuj jeszcze raz", "UWAGA");
          return false;
        }
      }
      bazaDanych.CloseConnection();
      return true;
    }
    /// <summary>
    /// Stores every fee of listaOplat and links it to the given group id. If the group already has
    /// linked fees and the user answers Yes, those fees and links are removed first; answering No
    /// keeps them, and the new fees are added alongside. All queries run on one connection, which
    /// is closed before each return.
    /// </summary>
    private bool WstawOplatyDoBazy(string idListy)

    {
      string[] kwerendy = new string[this.listaOplat.Count];
      OplataTextControlObject oplataTemp;
      int havehead;
      AKT3.DataBase.BazaDanych bazaDanych = null;
      MySQLDriverCS.MySQLDataReader rs = null;
      DataTable tabela = null;

      try
      {
        bazaDanych = new AKT3.DataBase.BazaDanych(AKT3.Classes.IpAddress.Ip);
      }
      catch (Exception e)
      {
        MessageBox.Show("Brak połączenia z serwerem bazy danych.Spróbuj jeszcze raz " + e.ToString(), "UWAGA");
        return false;
      }
      try
      {
        rs = bazaDanych.wykonaj_kwerende("SELECT * FROM oplata_dok_lista WHERE id_listy ='" + idListy + "'");
      }
      catch (Exception e)
      {
        MessageBox.Show(e.Message);
        bazaDanych.CloseConnection();
        return false;
      }
      try
      {
        tabela = rs.GetSchemaTable();
      }
      catch (Exception e)
      {
        MessageBox.Show(e.Message);
        bazaDanych.CloseConnection();
        return false;
      }
      if (tabela.Rows.Count > 0)
      {
        if (MessageBox.Show("Na wybranej liscie są już opłaty.Czy chcesz skasować opłaty z tej listy i zapisać nowe?", "UWAGA", MessageBoxButtons.YesNo) == DialogResult.Yes)
        {
          for (int i = 0; i < tabela.Rows.Count; i++)
          {
            try
            {
              rs = bazaDanych.wykonaj_kwerende("DELETE FROM oplata_dok WHERE id_oplaty ='" + tabela.Rows[i]["id_oplaty"].ToString() + "'");
            }
            catch (Exception e)
            {
              MessageBox.Show(e.Message);
              bazaDanych.CloseConnection();
              return false;
            }

            try
            {
              rs = bazaDanych.wykonaj_kwerende("DELETE FROM oplata_dok_lista WHERE id_listy ='" + tabela.Rows[i]["id_listy"].ToString() + "'");
            }
            catch (Exception e)
            {
              MessageBox.Show(e.Message);
              bazaDanych.CloseConnection();
              return false;
            }
          }
        }
      }
            // Tworzy poszczególne opłaty
      char[] tablica;
      string tekstRTF;
      for (int i = 0; i < listaOplat.Count; i++)
      {
        oplataTemp = (OplataTextControlObject)this.listaOplat[i];
        // Copies all characters of TextRTF except the last one; a 10-character text is stored with
        // 9, and an empty text stays empty.
        tablica = oplataTemp.TextRTF.Length > 0 ? new char[oplataTemp.TextRTF.Length - 1] : new char[0];
        for (int j = 0; j < tablica.Length; j++)
        {
          char c = oplataTemp.TextRTF[j];
          tablica[j] = c;
        }
        tekstRTF = new string(tablica, 0, tablica.Length);
        // Backslashes are doubled before quotes are escaped, in the same order as DoSql.
        tekstRTF = tekstRTF.Replace("\\", "\\\\");
        tekstRTF = tekstRTF.Replace("'", "\\'");
        // HasHead is stored as 1 or 0.
        havehead = oplataTemp.HasHead ? 1 : 0;
        // Formatting with F follows the current culture, so a decimal comma is turned into a dot
        // for the query; 12,5 in a comma culture gives 12,50 and then 12.50.
        string kwota = oplataTemp.Kwota.ToString("F");
        if (kwota.IndexOf(",") != -1)
        {
          kwota = kwota.Replace(',', '.');
        }
        string subj = oplataTemp.SubjectValue.ToString("F");
        if (subj.IndexOf(",") != -1)
        {
          subj = subj.Replace(',', '.');
        }
        string tax = oplataTemp.TaxStawka.ToString("F");
        if (tax.IndexOf(",") != -1)
        {
          tax = tax.Replace(',', '.');
        }

        // One INSERT is built per fee in advance, so every text is prepared before anything is
        // written.
        kwerendy[i] = "INSERT INTO oplata_dok values('', '', '" +
              DoSql(oplataTemp.Rodzaj) + "', '" + kwota + "', '" +
              subj + "', '" + tax + "', '" +  // Podatek
              oplataTemp.TaxGrupa.ToString() + "', '" +
              tekstRTF + "', '" +
              DoSql(oplataTemp.Text) + "', '" +
              havehead + "', '" + DoSql(oplataTemp.Uwagi) + "')";
      }
      // All fees are inserted first, and after each INSERT the new id is read with SELECT
      // LAST_INSERT_ID(). MySQL keeps that value per connection, so the read must use the same
      // bazaDanych and directly follow its own INSERT. masterId[i] ends up holding the id of
      // listaOplat[i].
      string[] masterId = new string[kwerendy.Length];
      for (int i = 0; i < kwerendy.Length; i++)
      {
        try
        {
          bazaDanych.wykonaj_kwerende(kwerendy[i]);
        }
        catch (Exception e)
        {
          MessageBox.Show(e.Message);
          bazaDanych.CloseConnection();
          return false;
        }

        try
        {
          rs = bazaDanych.wykonaj_kwerende("SELECT LAST_INSERT_ID()");
        }
        catch (Exception e)
        {
          MessageBox.Show(e.Message);
          bazaDanych.CloseConnection();
          return false;
        }

        try
        {
          tabela = rs.GetSchemaTable();
        }
        catch (Exception)
        {
          MessageBox.Show("Błąd podczas odczytu ostatniego id", "UWAGA");
          bazaDanych.CloseConnection();
          return false;
        }
        masterId[i] = tabela.Rows[0][0].ToString();
      }
      // Link rows are written only once every fee has an id; they pair the group id with each fee
      // id in list order.
      for (int i = 0; i < masterId.Length; i++)
      {
        try
        {
          bazaDanych.wykonaj_kwerende("INSERT INTO oplata_dok_lista values('" + idListy + "', '" + masterId[i] + "')");
        }
        catch (Exception e)
        {
          MessageBox.Show(e.Message);
          bazaDanych.CloseConnection();
          return false;
        }

      }

      bazaDanych.CloseConnection();
      return true;
    }
    /// <summary>
    /// Creates or replaces a group named newListNamePar and stores listaOplat in it. An existing
    /// name prompts for overwrite: Yes removes the old group with UsunGrupeOplat, and No returns
    /// false without changes. The new lista row is then inserted and its id read back by name. The
    /// fees are written by WstawOplatyDoBazy, whose result is returned.
    /// </summary>
    private bool WstawGrupeDoBazy(string newListNamePar)

    {
      MySQLDriverCS.MySQLDataReader rs = null;
      DataTable tabela = null;
      string q = null;
      q = "SELECT * FROM lista WHERE nazwa_listy ='" + DoSql(newListNamePar) + "'";
      try
      {
        rs = AKT3.Classes.DataBase.DataBaseEx.Query(q);
      }
      catch (Exception e)
      {
        MessageBox.Show("Wyjątek: " + e.Message, "UWAGA");
        return false;
      }
      try
      {
        tabela = rs.GetSchemaTable();
      }
      catch (Exception e)
      {
        MessageBox.Show("Wyjątek: " + e.Message, "UWAGA");
        return false;
      }

      if (tabela.Rows.Count > 0)
      {
        DialogResult result;
        result = MessageBox.Show("Lista o podanej nazwie już istnieje.\nNadpisać dane?", "UWAGA", MessageBoxButtons.YesNo);
        if (result == DialogResult.Yes)
        {
          UsunGrupeOplat(newListNamePar);
        }
        else
        {
          return false;
        }
      }

      // The id column gets an empty string, and the resulting id is then looked up again by name
      // in PobierzIdListy.
      q = "INSERT INTO lista VALUES('', '" + DoSql(newListNamePar) + "')";
      try
      {
        rs = AKT3.Classes.DataBase.DataBaseEx.Query(q);
      }
      catch (Exception e)
      {
        MessageBox.Show("Wyjątek: " + e.Message, "UWAGA");
        return false;
      }
      string idListy = PobierzIdListy(newListNamePar);
      return WstawOplatyDoBazy(idListy);

    }
    /// <summary>
    /// Fills grupyOplatListView from all lista rows ordered by id_listy, numbering them from 1 and
    /// placing the name in the second column. The group id itself isn't kept, so later lookups go
    /// by name.
    /// </summary>
    private void PobierzZBazyNazwyGrup()

    {
            MySQLDriverCS.MySQLDataReader rs = null;
      DataTable tabela = null;
      string q = null;
      q = "SELECT * FROM lista ORDER BY id_listy";
      rs = AKT3.Classes.DataBase.DataBaseEx.Query(q);
      try
      {
        tabela = rs.GetSchemaTable();
      }
      catch (Exception e)
      {
        MessageBox.Show("Wyjątek: " + e.Message, "UWAGA");
        return;
      }
      grupyOplatListView.Items.Clear();
      ListViewItem lis = null;
      string[] s;
      DataRowCollection rows = tabela.Rows;
      for (int i = 0; i < rows.Count; i++)
      {
        s = new string[2];
        s[0] = (i + 1).ToString();
        s[1] = rows[i]["nazwa_listy"].ToString();
        lis = new ListViewItem(s);
        grupyOplatListView.Items.Add(lis);
      }
      grupyOplatListView.Sort();
    }
    /// <summary>
    /// Saves listaOplat under the name in nazwaTextBox; an empty list is refused before any
    /// database work.
    /// </summary>
    private void zapiszButton_Click(object sender, EventArgs e)

    {
      if (this.listaOplat.Count == 0)
      {
        MessageBox.Show("Brak zdefiniowanych opłat", "Uwaga", MessageBoxButtons.OK);
        return;
      }
      if (!WstawGrupeDoBazy(this.nazwaTextBox.Text))
        return;
      PobierzZBazyNazwyGrup();
      oplatyListView.Items.Clear();
      OdswiezOplatyListView();
      // The last row, the one with the highest id_listy in load order, is selected. Setting
      // Selected raises SelectedIndexChanged, which reloads that group's fees from the database
      // and copies its name back to the textbox.
      grupyOplatListView.Items[grupyOplatListView.Items.Count - 1].Selected = true;
      grupyOplatListView.Items[grupyOplatListView.Items.Count - 1].EnsureVisible();
    }
    /// <summary>
    /// Deletes every selected group after one confirmation, using the name in each row's second
    /// column. It then reloads the group names and empties the fee view; listaOplat itself is left
    /// as it was.
    /// </summary>
    private void usunButton_Click(object sender, EventArgs e)

    {
      if (grupyOplatListView.SelectedItems.Count > 0)
      {
        if (MessageBox.Show("Usunąć zaznaczone grupy opłat z bazy danych?", "UWAGA", MessageBoxButtons.YesNo) == DialogResult.No)
          return;
        // The view isn't changed until all deletions finish, so the selected indices stay valid
        // through the loop.
        for (int i = 0; i < grupyOplatListView.SelectedIndices.Count; i++)
        {
          int j = grupyOplatListView.SelectedIndices[i];
          UsunGrupeOplat(grupyOplatListView.Items[j].SubItems[1].Text);
        }
        PobierzZBazyNazwyGrup();
        oplatyListView.Items.Clear();
      }
    }

    /// <summary>
    /// SelectedIndexChanged also fires when a row is deselected, so the count guard skips the
    /// reload then. Copying the name into nazwaTextBox means a following Zapisz targets that group
    /// and leads to the overwrite prompt.
    /// </summary>
    private void grupyOplatListView_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (grupyOplatListView.SelectedItems.Count > 0)
      {
        PobierzZBazyOplatyWybranejGrupy();
        this.nazwaTextBox.Text = this.grupyOplatListView.SelectedItems[0].SubItems[1].Text;
      }
    }

    /// <summary>
    /// Hands listaOplat to obslugaOplat.WstawGrupePobranaZBazy and closes the form; an empty list
    /// only shows a prompt to pick a group.
    /// </summary>
    private void wstawButton_Click(object sender, EventArgs e)
    {
      if (listaOplat.Count>0)
      {
        obslugaOplat.WstawGrupePobranaZBazy(listaOplat);
        this.Close();
      }
      else
      {
        MessageBox.Show("Zaznacz grupę opłat");
      }
    }
    /// <summary>
    /// Przesuwa zaznaczoną opłatę do lista opłat w górę
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void wGoreButton_Click(object sender, EventArgs e)
    {
      //Sprawdzanei czy zaznaczono opłatę w wyzywartce
      if (oplatyListView.SelectedIndices.Count > 0)
      {
        //Indeks zaznaczonej opłaty
        int index = oplatyListView.SelectedIndices[0];
        //Sprawdza czy to nie jest pierowszy element na liście powno należy zamienić kolejnośc
        if (index > 0)
        {
          // Swaps the selected fee with the one above it. The upper fee is copied with the
          // OplataTextControlObject copy constructor before its slot is overwritten. For index 2,
          // entries 1 and 2 change places.
          OplataTextControlObject oplata = new OplataTextControlObject(((OplataTextControlObject)listaOplat[index-1]));
          listaOplat[index-1] = listaOplat[index];
          listaOplat[index] = oplata;
          OdswiezOplatyListView();
          // The moved fee is reselected at its new row, so repeated clicks keep moving it up.
          oplatyListView.Items[index-1].Selected = true;
        }            

      }

    }
    /// <summary>
    /// Przesuwa zaznaczoną opłatę w dół
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void wDolButton_Click(object sender, EventArgs e)
    {
      // Moves down only when a row is selected and it isn't the last; with three rows, index 2 is
      // refused.
      if (oplatyListView.SelectedIndices.Count > 0 && oplatyListView.SelectedIndices[0]<oplatyListView.Items.Count-1 && oplatyListView.Items.Count>1)
      {
        int index = oplatyListView.SelectedIndices[0];
        // Same swap as the upward move, with the fee below copied first and the selection
        // following the fee to index + 1.
        OplataTextControlObject oplata = new OplataTextControlObject(((OplataTextControlObject)listaOplat[index + 1]));
        listaOplat[index+1] = listaOplat[index];
        listaOplat[index] = oplata;
        OdswiezOplatyListView();
        oplatyListView.Items[index+1].Selected = true;
      }


    }


  }
}
