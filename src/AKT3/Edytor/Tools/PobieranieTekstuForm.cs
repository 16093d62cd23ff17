/*
 * Modal dialog that shows a piece of text in a multi-line box and hands back the edited text only
 * when OK is pressed.
 */
using System.Windows.Forms;

namespace AKT3.Edytor.Tools
{
	/// <summary>
	/// Okno do poprawienia tekstu.
	/// </summary>
	public class PobieranieTekstuForm : Form
	{
		private TextBox tekstTextBox;
		private Button okButton;
		private Button anulujButton;

		public PobieranieTekstuForm()
		{
			// The box does not set AcceptsReturn, so Enter triggers the form's AcceptButton (OK)
			// instead of adding a new line.
			tekstTextBox = new TextBox { Name = "tekstTextBox", Multiline = true, ScrollBars = ScrollBars.Vertical, Location = new System.Drawing.Point(8, 8), Size = new System.Drawing.Size(464, 184) };
			okButton = new Button { Name = "okButton", Text = "OK", DialogResult = DialogResult.OK, Location = new System.Drawing.Point(288, 200), Size = new System.Drawing.Size(88, 24) };
			anulujButton = new Button { Name = "anulujButton", Text = "Anuluj", DialogResult = DialogResult.Cancel, Location = new System.Drawing.Point(384, 200), Size = new System.Drawing.Size(88, 24) };
			Controls.AddRange(new Control[] { tekstTextBox, okButton, anulujButton });
			AcceptButton = okButton;
			CancelButton = anulujButton;
			ClientSize = new System.Drawing.Size(480, 232);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Text = "Tekst";
		}

		/// <summary>Pokazuje tekst do poprawienia; OK oddaje poprawiony, Anuluj zostawia go bez zmian.</summary>
		public void EdytujTekst(ref string tekst)
		{
			tekstTextBox.Text = tekst;
			// Cancel, Escape or closing the window all leave the caller's string unchanged,
			// because it is assigned only on OK.
			if (ShowDialog() == DialogResult.OK)
				tekst = tekstTextBox.Text;
		}
	}
}
