/*
 * Shows the saved high scores for one maze size at a time. The constructor builds the controls and
 * then fills the size combo from the keys in `scores.GetDimensions`. Each key has its last
 * dash-separated part removed, and the list is sorted by width and then height. Changing the
 * selection rebuilds the list from `scores.GetScores` for that size. When the form is opened after
 * a win, it preselects the winning size and shows the new entry's row in bold.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MazeRoot.CommonMaze
{
	/// <summary>
	/// The form that display the scores of the game.
	/// </summary>
	public class ScoresForm : System.Windows.Forms.Form
	{
		#region Controls
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ListView lvScores;
		private System.Windows.Forms.ColumnHeader clmName;
		private System.Windows.Forms.ColumnHeader clmTimeTaken;
		private System.Windows.Forms.ColumnHeader clmPlace;
		private System.Windows.Forms.ComboBox cmbDimensions;
		#endregion

		private System.ComponentModel.Container components = null;
		private Scores scores;
		private string dimensions = null;
		private int place;

		#region Creation
		/// <summary>
		/// Create ScoresForm.
		/// </summary>
		/// <param name="scores">The scores to display.</param>
		public ScoresForm(Scores scores) : this(scores, null, 0) {}

		/// <summary>
		/// Create ScoresForm when user wins.
		/// </summary>
		public ScoresForm(Scores scores, int[] dimensions, int place)
		{
			InitializeComponent();

			this.scores = scores;
			// `InitCombo` reads `this.scores`, so the field has to be assigned first.
			InitCombo();

			if (dimensions != null)
			{
				this.dimensions = dimensions[0].ToString() + "-" + dimensions[1].ToString();
				this.place = place;
				// Setting `SelectedIndex` raises `SelectedIndexChanged`, and that handler reads
				// `this.dimensions` and `place`, so both must be assigned before this line.
				cmbDimensions.SelectedIndex = cmbDimensions.Items.IndexOf(this.dimensions);
			}
			else
			{
				cmbDimensions.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
				if(components != null) components.Dispose();
			base.Dispose(disposing);
		}
		#endregion

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.cmbDimensions = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.lvScores = new System.Windows.Forms.ListView();
			this.clmName = new System.Windows.Forms.ColumnHeader();
			this.clmTimeTaken = new System.Windows.Forms.ColumnHeader();
			this.clmPlace = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(0, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(112, 23);
			this.label1.TabIndex = 0;
			this.label1.Text = "The maze dimension:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cmbDimensions
			// 
			this.cmbDimensions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDimensions.Location = new System.Drawing.Point(112, 0);
			this.cmbDimensions.Name = "cmbDimensions";
			this.cmbDimensions.Size = new System.Drawing.Size(140, 21);
			this.cmbDimensions.TabIndex = 1;
			this.cmbDimensions.SelectedIndexChanged += new System.EventHandler(this.cmbDimensions_SelectedIndexChanged);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(0, 32);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(392, 12);
			this.label2.TabIndex = 0;
			this.label2.Text = "The scores:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lvScores
			// 
			this.lvScores.AllowColumnReorder = true;
			this.lvScores.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						this.clmPlace,
																						this.clmName,
																						this.clmTimeTaken});
			this.lvScores.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.lvScores.FullRowSelect = true;
			this.lvScores.GridLines = true;
			this.lvScores.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvScores.Location = new System.Drawing.Point(0, 43);
			this.lvScores.Name = "lvScores";
			this.lvScores.Size = new System.Drawing.Size(394, 348);
			this.lvScores.TabIndex = 2;
			this.lvScores.View = System.Windows.Forms.View.Details;
			// 
			// clmName
			// 
			this.clmName.Text = "Name";
			this.clmName.Width = 187;
			// 
			// clmTimeTaken
			// 
			this.clmTimeTaken.Text = "Time Taken";
			this.clmTimeTaken.Width = 155;
			// 
			// clmPlace
			// 
			this.clmPlace.Text = "Place";
			this.clmPlace.Width = 48;
			// 
			// ScoresForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(394, 391);
			this.Controls.Add(this.lvScores);
			this.Controls.Add(this.cmbDimensions);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "ScoresForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "The high-scores";
			this.ResumeLayout(false);

		}
		#endregion

		#region Event Handlers
		private void cmbDimensions_SelectedIndexChanged(object sender, EventArgs e)
		{
			lvScores.Items.Clear();
			// Turns the displayed size back into a score key, for example "10-20" becomes
			// "10-20-1".
			string dimensions = (string)cmbDimensions.Items[cmbDimensions.SelectedIndex] + "-1";
			int p = 0;

			foreach (Scores.Score score in scores.GetScores(dimensions))
			{
				System.Drawing.Font font = lvScores.Font;
				// `p` is the row's zero-based index before it is incremented, so a `place` of 0
				// bolds the first row.
				if (dimensions == this.dimensions + "-1" && p == place)
				{
					font = new Font(font.FontFamily, font.SizeInPoints, font.Style | FontStyle.Bold);
				}

				lvScores.Items.Add(new ListViewItem(new string[] {(++p).ToString() + ".", score.Name, score.TimeTaken.ToString()}, 0,
					lvScores.ForeColor, lvScores.BackColor, font));
			}
		}
		#endregion

		#region Helper
		private void InitCombo()
		{
			cmbDimensions.Items.Clear();

			foreach (string dimensions in scores.GetDimensions)
			{
				// Keeps everything before the last dash, for example "10-20-1" is shown as
				// "10-20".
				cmbDimensions.Items.Add(dimensions.Substring(0, dimensions.LastIndexOf('-')));
			}

			//Sort
			bool sorted;
			// A bubble sort over the parsed numbers. Because widths are compared as integers,
			// "9-5" sorts before "10-3", which a plain string comparison would reverse.
			do
			{
				sorted = true;
				for (int i = 0; i < cmbDimensions.Items.Count - 1; i++)
				{
					string dimension1 = (string)cmbDimensions.Items[i];
					string dimension2 = (string)cmbDimensions.Items[i + 1];
					int width1 = int.Parse(dimension1.Substring(0, dimension1.IndexOf('-')));
					int height1 = int.Parse(dimension1.Substring(dimension1.IndexOf('-') + 1));
					int width2 = int.Parse(dimension2.Substring(0, dimension2.IndexOf('-')));
					int height2 = int.Parse(dimension2.Substring(dimension2.IndexOf('-') + 1));

					if (width1 > width2 || (width1 == width2 && height1 > height2))
					{
						cmbDimensions.Items[i] = dimension2;
						cmbDimensions.Items[i + 1] = dimension1;
						sorted = false;
					}
				}
			}
			while (!sorted);
		}
		#endregion
	}
}
