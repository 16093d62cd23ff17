/*
 * A small dialog lets the user pick a date and type it at the Word selection, as the date in words
 * plus a numeric date in parentheses. The order of the two parts follows
 * EdytorConfiguration.Edytor.DateAfter. When built with insertVarPar true, it also stores the
 * numeric date in the "documentdate" document variable through EdytorTools, and asks before
 * replacing an existing one. On load it shows the date already held by the document, if any, and
 * resizes itself to fit. The Wstaw button and the Enter key both go through insertDocDate, which
 * closes the form when it is done.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using MySQLDriverCS;
using Word = Microsoft.Office.Interop.Word;
using AKT3.Classes.Configuration;

using AKT3.Classes.DataBase;

namespace AKT3.Edytor.Tools
{
	public class WstawDateForm : Form
	{
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.DateTimePicker dateTimePicker1;
		/// <summary>
		/// Set from the constructor. When false, insertDocDate only types text and never touches
		/// the document variable.
		/// </summary>
		public bool mInsertVar;
		private System.Windows.Forms.GroupBox groupBox1;
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;

		public WstawDateForm(bool insertVarPar)
		{
			//
			// Required for Windows Form Designer support
			//
			mInsertVar = insertVarPar;
			InitializeComponent();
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(WstawDateForm));
            this.button1 = new System.Windows.Forms.Button();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.button1.Location = new System.Drawing.Point(64, 56);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(104, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "Wstaw";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new System.Drawing.Point(8, 16);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(208, 20);
            this.dateTimePicker1.TabIndex = 3;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dateTimePicker1);
            this.groupBox1.Location = new System.Drawing.Point(8, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(224, 48);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 88);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(112, 16);
            this.label1.TabIndex = 8;
            this.label1.Text = "Data w dokumencie:";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(128, 88);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 16);
            this.label2.TabIndex = 9;
            // 
            // WstawDateForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(234, 111);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WstawDateForm";
            this.Text = "Data";
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.WstawDateForm_KeyPress);
            this.Load += new System.EventHandler(this.WstawDateForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Trims the input first, so blank or whitespace-only text returns false without any
        /// message. Parsing uses NumberStyles.Float, which accepts a sign, a decimal point and an
        /// exponent, so "1e3" is valid. A format or overflow error shows a matching message and
        /// returns false.
        /// </summary>
        private static bool ValidateTextBoxContent(string content)
        {
            content = content.Trim();
            if (content == "")
                return false;

            try
            {
                decimal.Parse(content, System.Globalization.NumberStyles.Float);
                return true;
            }
            catch (Exception ex)
            {
                if (ex is FormatException)
                    MessageBox.Show("Podano liczbę w nieprawidłowej postaci!");
                if (ex is OverflowException)
                    MessageBox.Show("Podano liczbę za dużą lub za małą!");
                return false;
            }
        }

		private void insertDocDate()
		{
			Word.Document activeDocument = EdytorTools.mWordApp.ActiveDocument;

			Word.Selection currentSelection = activeDocument.Application.Selection;

			string dateSeparator = EdytorConfiguration.Edytor.DateSeparator;
			// The separator goes between each part, so a separator of "." gives the pattern
			// "dd.MM.yyyy": a two-digit day and month and a four-digit year.
			object docDate = dateTimePicker1.Value.ToString("dd"+dateSeparator+"MM"+dateSeparator+"yyyy");

            if (mInsertVar == false)
            {
                if (EdytorConfiguration.Edytor.DateAfter)
                {
                    currentSelection.TypeText("(" + docDate + ") " + Utils.dateInWords(dateTimePicker1.Value));
                }
                else
                {
                    currentSelection.TypeText(Utils.dateInWords(dateTimePicker1.Value) + " (" + docDate + ")");
                }
            }
            else
            {
                // A false result leads to a Yes/No prompt instead of typing. Answering No inserts
                // nothing, but the form still closes.
                if (EdytorTools.insertVariable("documentdate", docDate))
                {
                    if (EdytorConfiguration.Edytor.DateAfter)
                    {
                        currentSelection.TypeText("(" + docDate + ") " + Utils.dateInWords(dateTimePicker1.Value));
                    }
                    else
                    {
                        currentSelection.TypeText(Utils.dateInWords(dateTimePicker1.Value) + " (" + docDate + ")");
                    }
                }
                else
                {
                    DialogResult dr = MessageBox.Show("W tym dokumencie istnieje już data\nCzy chcesz zamienić datę dokumentu", "UWAGA", MessageBoxButtons.YesNo);

                    if (dr == DialogResult.Yes)
                    {
                        if (EdytorConfiguration.Edytor.DateAfter)
                        {
                            currentSelection.TypeText("(" + docDate + ") " + Utils.dateInWords(dateTimePicker1.Value));
                        }
                        else
                        {
                            currentSelection.TypeText(Utils.dateInWords(dateTimePicker1.Value) + " (" + docDate + ")");
                        }
                        // The text is typed before the variable is replaced, so a failed
                        // replacement leaves the typed text in place and only shows a warning.
                        if (EdytorTools.replaceVariable("documentdate", docDate) == false)
                        {
                            MessageBox.Show("Nie podmieniono daty!", "UWAGA");
                        }
                    }
                }
            }
			this.Close();
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			insertDocDate();
		}

		private void radioButton2_CheckedChanged(object sender, System.EventArgs e)
		{
			dateTimePicker1.Enabled = !dateTimePicker1.Enabled;
		}

		private void WstawDateForm_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			int keyCode = System.Convert.ToInt32(e.KeyChar);
			// Enter produces the carriage-return character, whose code equals Keys.Enter.
			// KeyPreview lets the form see this key before the focused control does.
			if(keyCode == (int)Keys.Enter)
			{
				insertDocDate();
			}
			else
				return;
		}

		private void WstawDateForm_Load(object sender, System.EventArgs e)
		{
			string docDate = null;

				docDate =EdytorTools.getDocData();
				// A null date means none is stored. In that case label2 is hidden and the form
				// shrinks. Otherwise the extra height makes room for the label1/label2 row.
				if(docDate == null)  //label is hidden
				{
					this.label2.Visible = false;
					this.Height = 112;
				}
				else //label is visible
				{
					this.label2.Visible = true;
					this.label2.Text = docDate;
					this.Height = 136;
				}
		}
	}
}
