/*
 * Lets the user pick document kinds for a statistic in the active Word document, spread over two
 * checked lists, and choose one main kind from a drop-down. On load, the lists are built once from
 * the available kinds. Kinds named in the document's stat and mainStat variables are then
 * re-checked, and the main kind is selected last. Each check change updates the rodzaje list, and
 * FromRodzaje then syncs the check marks and drop-down to it. Saving deletes the old variables and
 * writes one variable per chosen kind.
 */
#define TRACE

using System;
using System.Drawing;
using System.Collections;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

using Word = Microsoft.Office.Interop.Word;

using AKT3.Classes.DataBase;
using AKT3.Classes.BasicData;

namespace AKT3.Edytor.Tools
{
	public sealed class OkreslanieStatystykiForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panel;
		private System.Windows.Forms.GroupBox DocumentTypesGroupBox;
		private System.Windows.Forms.Label ListDescriptionLabel;
		private System.Windows.Forms.CheckedListBox types;
		private System.Windows.Forms.CheckedListBox types2;
		private System.Windows.Forms.GroupBox MainTypeGroupBox;
		private System.Windows.Forms.Label MainTypeLabel;
		private System.Windows.Forms.ComboBox main;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Guards Initialize so the lists are filled only on the first Load, even if the form is
		/// shown again.
		/// </summary>
		private bool initialized;
		
		private ListaRodzajow rodzaje;
		private System.Windows.Forms.Button zapiszButton;
		private System.Windows.Forms.Button anulujButton;
		
		private ListaDostepnychRodzajow dostepne;

		/// <summary>
		/// The setter re-syncs the controls to the new list at once; a null value is replaced by an
		/// empty list inside FromRodzaje.
		/// </summary>
		public ListaRodzajow Rodzaje {
			get {
				return rodzaje;
            }
			set {
    			rodzaje = value;
    			FromRodzaje();
	        }
		}

		public OkreslanieStatystykiForm() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			initialized = false;
		}
		
		private void Initialize() {
		
			rodzaje = new ListaRodzajow();
		
			dostepne = ListaDostepnychRodzajow.Create();

			
			// Skips kinds with status Typ and kind number 1, so list positions are meant to line
			// up with kind numbers starting at 2.
			foreach (Rodzaj r in dostepne) {
			
  				if (r.Status != StatusRodzaju.Typ && r.Numer != 1 ) 
				{
					types.Items.Add($"{r}");
				}
			}
			
			// Items above half move to the second list in their original order, because the loop
			// runs downward and inserts at 0. With 7 items, half is 3: items 6, 5 and 4 move, so
			// the first list keeps 4 and the second gets 3.
			int half = types.Items.Count / 2;
			
			for (int i = types.Items.Count - 1 ; i > half; i--) 
			{
				types2.Items.Insert(0, types.Items[i]);
				types.Items.RemoveAt(i);
			}
				
		}

		private void DocumentTypesGroupBox_SizeChanged(object sender, EventArgs e)
		{
			// Splits the group width between the two lists. At a width of 680, each list is 328
			// wide and the second starts at x = 344.
			types.Width = ( DocumentTypesGroupBox.Width - 24) / 2;
			types2.Width = types.Width;
			types2.Location = new Point( types.Width + 16, types2.Location.Y );
		}
		
		/// <summary>
		/// First clears check marks for kinds no longer in rodzaje, then checks every listed kind
		/// with number above 1 and rebuilds the drop-down from them. A first-list index i stands
		/// for kind i + 2. A second-list index stands for kind i + first-list count + 2.
		/// </summary>
		private void FromRodzaje() {
		
			Rodzaj r;
			
			if (rodzaje == null) {
				rodzaje = new ListaRodzajow();
			}
			
			types.ClearSelected();
			types2.ClearSelected();
			
			// The checked indices are copied first because unchecking changes CheckedIndices while
			// it is being enumerated.
			foreach (int i in new ArrayList(types.CheckedIndices)) {
				
				if (!rodzaje.Contains(dostepne.Get(i + 2))) {
					types.SetItemChecked( i, false );
				}
			}
			
			foreach (int i in new ArrayList(types2.CheckedIndices)) {
				
				if (!rodzaje.Contains(dostepne.Get(i + types.Items.Count + 2))) {
					types2.SetItemChecked( i, false );
				}
			}
			
			main.Items.Clear();
			
			int ind = 0;
			Rodzaj nadrzedny = null;
			
			for (int j = 0; j < rodzaje.Count; j++) {
			
				r = rodzaje[j];
				
				if (r.Status != StatusRodzaju.Typ && r.Numer > 1) {
				
					// Turns a kind number back into a list index. With 10 items in the first list,
					// kind 13 gives i = 11, which is second-list index 1.
					int i = r.Numer - 2;
					if (i < types.Items.Count) {
						types.SetItemChecked(i, true);				
					} else {
						types2.SetItemChecked((i - types.Items.Count), true);				
					}
					main.Items.Add( $"{r}" );
					if (r.CzyNadrzedny) nadrzedny = r;
				}
			}
			
			// Selects the kind marked as main, or falls back to the first drop-down entry when
			// none is marked.
			if (nadrzedny != null) ind = main.Items.IndexOf( $"{nadrzedny}" );
			
			if (main.Items.Count > 0) {
			
				main.Enabled = true;
				main.SelectedIndex = ind;
				
			} else {
			
				main.Enabled = false;
			}
		}
		
		/// <summary>
		/// Acts only when the new state differs from membership in rodzaje, so the SetItemChecked
		/// calls inside FromRodzaje do not loop back into another update. A newly checked kind
		/// becomes the main kind.
		/// </summary>
		private void types_ItemCheck(object sender, ItemCheckEventArgs e)
		{		
			if ((e.NewValue == System.Windows.Forms.CheckState.Checked) && (!(rodzaje.Contains(dostepne.Get(e.Index + 2))))) {
			
				SetMain( rodzaje.Add( dostepne.Get(e.Index + 2) ) );
				
				FromRodzaje();
				
			} else if (((e.NewValue == System.Windows.Forms.CheckState.Unchecked && (rodzaje.Contains(dostepne.Get(e.Index + 2))))))  {

				rodzaje.Remove( dostepne.Get(e.Index + 2) );
				
				FromRodzaje();
			}
		}
		
		private void types2_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			if ((e.NewValue == System.Windows.Forms.CheckState.Checked) && 
				(!(rodzaje.Contains(dostepne.Get(e.Index + types.Items.Count + 2))))) {
			
				SetMain( rodzaje.Add( dostepne.Get(e.Index  + types.Items.Count + 2) ) );
				FromRodzaje();
				
			} else if ((e.NewValue == System.Windows.Forms.CheckState.Unchecked) &&
				(rodzaje.Contains(dostepne.Get(e.Index + types.Items.Count + 2))))  {
				rodzaje.Remove( dostepne.Get(e.Index + types.Items.Count + 2) );
				FromRodzaje();
			}
		}
		
		/// <summary>
		/// Marks only the entry at the given position as main and clears the flag on all others.
		/// </summary>
		private void SetMain( int index ){
		
			for (int i = 0; i < rodzaje.Count; i++) {

				if (i == index) {
				    rodzaje[i].CzyNadrzedny = true;
				}
				else {
					rodzaje[i].CzyNadrzedny = false;
				}
			}
		}
		
		private void main_SelectedIndexChanged(object sender, EventArgs e)
		{
			for (int i = 0; i < rodzaje.Count; i++) {

				// Entries are matched by their text, so the drop-down text and the kind's text
				// form must be identical.
				if ($"{rodzaje[i]}".Equals(main.SelectedItem)) {
				    rodzaje[i].CzyNadrzedny = true;			
				}
				else {
					rodzaje[i].CzyNadrzedny = false;
				}
			}
		}
		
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

		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AKT3.Edytor.Tools.OkreslanieStatystykiForm));
			panel = new System.Windows.Forms.Panel();
			DocumentTypesGroupBox = new System.Windows.Forms.GroupBox();
			zapiszButton = new System.Windows.Forms.Button();
			ListDescriptionLabel = new System.Windows.Forms.Label();
			types = new System.Windows.Forms.CheckedListBox();
			types2 = new System.Windows.Forms.CheckedListBox();
			MainTypeGroupBox = new System.Windows.Forms.GroupBox();
			MainTypeLabel = new System.Windows.Forms.Label();
			main = new System.Windows.Forms.ComboBox();
			anulujButton = new System.Windows.Forms.Button();
			panel.SuspendLayout();
			DocumentTypesGroupBox.SuspendLayout();
			MainTypeGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel
			// 
			panel.Controls.Add(DocumentTypesGroupBox);
			panel.Dock = System.Windows.Forms.DockStyle.Fill;
			panel.Location = new System.Drawing.Point(0, 0);
			panel.Name = "panel";
			panel.Size = new System.Drawing.Size(680, 518);
			panel.TabIndex = 6;
			// 
			// DocumentTypesGroupBox
			//
			DocumentTypesGroupBox.Controls.Add(zapiszButton);
			DocumentTypesGroupBox.Controls.Add(ListDescriptionLabel);
			DocumentTypesGroupBox.Controls.Add(types);
			DocumentTypesGroupBox.Controls.Add(types2);
			DocumentTypesGroupBox.Controls.Add(MainTypeGroupBox);
			DocumentTypesGroupBox.Controls.Add(anulujButton);
			DocumentTypesGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
			DocumentTypesGroupBox.Location = new System.Drawing.Point(0, 0);
			DocumentTypesGroupBox.Name = "DocumentTypesGroupBox";
			DocumentTypesGroupBox.Size = new System.Drawing.Size(680, 518);
			DocumentTypesGroupBox.TabIndex = 2;
			DocumentTypesGroupBox.TabStop = false;
			DocumentTypesGroupBox.Text = "Typy dokumentu";
			DocumentTypesGroupBox.SizeChanged += new System.EventHandler(DocumentTypesGroupBox_SizeChanged);
			// 
			// zapiszButton
			// 
			zapiszButton.Anchor = ((AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))));
			zapiszButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			zapiszButton.Location = new System.Drawing.Point(456, 488);
			zapiszButton.Name = "zapiszButton";
			zapiszButton.Size = new System.Drawing.Size(120, 24);
			zapiszButton.TabIndex = 5;
			zapiszButton.Text = "Zapisz statystykę";
			zapiszButton.Click += new System.EventHandler(zapiszButton_Click);
			// 
			// ListDescriptionLabel
			// 
			ListDescriptionLabel.Anchor = ((AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			ListDescriptionLabel.BackColor = System.Drawing.Color.Transparent;
			ListDescriptionLabel.Location = new System.Drawing.Point(96, 8);
			ListDescriptionLabel.Name = "ListDescriptionLabel";
			ListDescriptionLabel.Size = new System.Drawing.Size(488, 16);
			ListDescriptionLabel.TabIndex = 2;
			ListDescriptionLabel.Text = "Dostępne typy dokumentów:";
			ListDescriptionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// types
			// 
			types.Anchor = ((AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left))));
			types.CheckOnClick = true;
			types.HorizontalScrollbar = true;
			types.Location = new System.Drawing.Point(8, 24);
			types.Name = "types";
			types.Size = new System.Drawing.Size(320, 409);
			types.Sorted = true;
			types.TabIndex = 0;
			types.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(types_ItemCheck);
			// 
			// types2
			// 
			types2.Anchor = ((AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Right))));
			types2.CheckOnClick = true;
			types2.HorizontalScrollbar = true;
			types2.Location = new System.Drawing.Point(336, 24);
			types2.Name = "types2";
			types2.Size = new System.Drawing.Size(336, 409);
			types2.Sorted = true;
			types2.TabIndex = 0;
			types2.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(types2_ItemCheck);
			// 
			// MainTypeGroupBox
			//
			MainTypeGroupBox.Anchor = ((AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			MainTypeGroupBox.Controls.Add(MainTypeLabel);
			MainTypeGroupBox.Controls.Add(main);
			MainTypeGroupBox.Location = new System.Drawing.Point(0, 440);
			MainTypeGroupBox.Name = "MainTypeGroupBox";
			MainTypeGroupBox.Size = new System.Drawing.Size(680, 40);
			MainTypeGroupBox.TabIndex = 4;
			MainTypeGroupBox.TabStop = false;
			MainTypeGroupBox.Text = "Główny typ dokumentu";
			// 
			// MainTypeLabel
			// 
			MainTypeLabel.BackColor = System.Drawing.Color.Transparent;
			MainTypeLabel.Location = new System.Drawing.Point(16, 16);
			MainTypeLabel.Name = "MainTypeLabel";
			MainTypeLabel.Size = new System.Drawing.Size(120, 16);
			MainTypeLabel.TabIndex = 3;
			MainTypeLabel.Text = "Typ główny";
			MainTypeLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// main
			//
			main.Anchor = ((AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			main.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			main.DropDownWidth = 100;
			main.Location = new System.Drawing.Point(136, 8);
			main.MaxDropDownItems = 5;
			main.Name = "main";
			main.Size = new System.Drawing.Size(536, 21);
			main.Sorted = true;
			main.TabIndex = 1;
			main.SelectedIndexChanged += new System.EventHandler(main_SelectedIndexChanged);
			// 
			// anulujButton
			// 
			anulujButton.Anchor = ((AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))));
			anulujButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			anulujButton.Location = new System.Drawing.Point(592, 488);
			anulujButton.Name = "anulujButton";
			anulujButton.Size = new System.Drawing.Size(80, 24);
			anulujButton.TabIndex = 5;
			anulujButton.Text = "Anuluj";
			// 
			// OkreslanieStatystykiForm
			// 
			AcceptButton = zapiszButton;
			AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			CancelButton = anulujButton;
			ClientSize = new System.Drawing.Size(680, 518);
			Controls.Add(panel);
			FormBorderStyle = FormBorderStyle.Fixed3D;
			Icon = (System.Drawing.Icon)(resources.GetObject("$this.Icon"));
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "OkreslanieStatystykiForm";
			Text = "Statystyka";
			Load += new System.EventHandler(OkreslanieStatystykiForm_Load);
			panel.ResumeLayout(false);
			DocumentTypesGroupBox.ResumeLayout(false);
			MainTypeGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		
		/// <summary>
		/// Reads the number before the first space of each item's text, such as 12 from "12 ...".
		/// It returns the whole item text for the first match in either list, or null when there is
		/// none.
		/// </summary>
		private string getDocumentType(int docTypeNumber) {
			IEnumerator en = types.Items.GetEnumerator();
			while(en.MoveNext()) {
				if (Convert.ToInt32(en.Current.ToString().Substring(0, en.Current.ToString().IndexOf(" ")).Trim()) == docTypeNumber)
					return en.Current.ToString();
			}
			en = types2.Items.GetEnumerator();
			while(en.MoveNext()) {
				if (Convert.ToInt32(en.Current.ToString().Substring(0, en.Current.ToString().IndexOf(" ")).Trim()) == docTypeNumber)
					return en.Current.ToString();
			}
			return null;
		}

		private void zapiszButton_Click(object sender, System.EventArgs e)
		{
			Word.Document mWordDocument = EdytorTools.mWordApp.ActiveDocument;
			
			DialogResult rs = DialogResult.Yes;
			
			if (main.Items.Count == 0) {
				rs = MessageBox.Show("Nie wybrano żadnych typów dokumentu. Statystyka będzie pusta. Czy chcesz kontynuować?", "UWAGA", MessageBoxButtons.YesNo);
			}
			
			if (rs == DialogResult.Yes) {
			
				object oldIndex;
				
				// Copies the variables into a list first, so deleting them does not disturb the
				// enumeration.
				IEnumerator en = mWordDocument.Variables.Cast<Word.Variable>().ToList().GetEnumerator();
				
				Word.Variable statVar;
				
				while( en.MoveNext() ) {

					statVar = (Word.Variable)en.Current;

					if (EdytorTools.isStat(statVar.Name, "mainStat") || EdytorTools.isStat(statVar.Name, "stat")) {
					
						oldIndex = statVar.Index;
						mWordDocument.Variables.Item(ref oldIndex).Delete();
					}
				}
				
				en = main.Items.GetEnumerator();
				
				while( en.MoveNext() ) {
				
					object o = en.Current;
					// The variable name is mainStat or stat followed by the kind number, and its
					// value is that same number.
					int rodzaj = Convert.ToInt32( o.ToString().Substring(0, o.ToString().IndexOf(" ")) );
					object value = rodzaj;
					
					if (o.ToString().Equals( main.SelectedItem.ToString() ) ) {
						
						mWordDocument.Variables.Add( "mainStat" + rodzaj, ref value);
					
					} else {
						
						mWordDocument.Variables.Add( "stat" + rodzaj, ref value);
					}
						
				}
							
			}
			// Closes whether the user answered Yes or No, but a No writes nothing.
			Close();
		}
		
		private void OkreslanieStatystykiForm_Load(object sender, System.EventArgs e)
		{
			if (!initialized) {
				Initialize();
				initialized = true;
            }
			// Checking each stored kind fires the ItemCheck handlers, which add it to rodzaje.
			Word.Document mWordDocument = EdytorTools.mWordApp.ActiveDocument;
			
			IEnumerator en = mWordDocument.Variables.GetEnumerator();
			Word.Variable statVar;
			int index;
			
			while( en.MoveNext() ) {

				statVar = (Word.Variable)en.Current;
				
				if (EdytorTools.isStat(statVar.Name, "mainStat") || EdytorTools.isStat(statVar.Name, "stat")) {
				
					// Variables whose number matches no list item are skipped.
					int stat = Convert.ToInt32(statVar.Value);
					
					string doc = getDocumentType(stat);
					
					if (doc == null) {
						continue;
					}
					
					index = types.Items.IndexOf( doc );
					
					if (index == -1) {
						
						index = types2.Items.IndexOf( doc );
						
						types2.SetSelected(index, true);
						types2.SetItemCheckState(index, CheckState.Checked);
						
					} else {
					
						types.SetSelected( index, true );
						types.SetItemCheckState(index, CheckState.Checked);
					}
				}
			}
			
			// Typ główny zaznacza się po zaznaczeniu wszystkich rodzajów (każdy zaznaczony staje się główny).
			foreach (Word.Variable mainVar in mWordDocument.Variables) {
				
				if (EdytorTools.isStat(mainVar.Name, "mainStat")) {
				
					string mainDoc = getDocumentType( Convert.ToInt32( mainVar.Value ) );
					
					if (mainDoc != null) {
						main.SelectedIndex = main.Items.IndexOf( mainDoc );
					}
				}
			}
		}			
	}
}
