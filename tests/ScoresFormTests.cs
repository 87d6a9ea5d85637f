/*
 * Tests that the scores window and the Scores table agree on order and highlighting. Each test
 * builds its own table, and the form helpers look only at the form's top-level controls, so nested
 * controls are not found.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using MazeRoot.CommonMaze;
using Xunit;

namespace MazeRoot.Tests
{
	public class ScoresFormTests
	{
		private static Scores MakeScores()
		{
			Scores scores = new Scores();
			// Sizes are added out of numeric order, and as text "9-5" would sort after "20-4". Bob
			// goes in before Alice, yet Alice's 30 seconds still puts her first.
			scores.Add("10-20-1", "Carol", TimeSpan.FromSeconds(90));
			scores.Add("9-5-1", "Bob", TimeSpan.FromSeconds(40));
			scores.Add("9-5-1", "Alice", TimeSpan.FromSeconds(30));
			scores.Add("10-3-1", "Dave", TimeSpan.FromSeconds(50));
			scores.Add("20-4-1", "Fred", TimeSpan.FromSeconds(70));
			return scores;
		}

		/// <summary>
		/// Returns the first direct child of type T, or null if there is none.
		/// </summary>
		private static T Find<T>(Form form) where T : Control
		{
			foreach (Control control in form.Controls)
				if (control is T)
					return (T)control;
			return null;
		}

		/// <summary>
		/// Writes each row as "place name time", plus "bold" if bold, so one string compare checks
		/// order, text and highlighting together.
		/// </summary>
		private static string Rows(ListView list)
		{
			string rows = "";
			foreach (ListViewItem item in list.Items)
				rows += item.SubItems[0].Text + " " + item.SubItems[1].Text + " " + item.SubItems[2].Text + (item.Font.Bold ? " bold" : "") + "; ";
			return rows;
		}

		[Fact]
		public void BrowsingShowsSizesInNumericOrderAndTheFirstSizeBestFirst()
		{
			using (ScoresForm form = new ScoresForm(MakeScores()))
			{
				ComboBox combo = Find<ComboBox>(form);
				Assert.Equal(new object[] {"9-5", "10-3", "10-20", "20-4"}, new ArrayList(combo.Items).ToArray());
				Assert.Equal(0, combo.SelectedIndex);
				Assert.Equal("1. Alice 00:00:30; 2. Bob 00:00:40; ", Rows(Find<ListView>(form)));
			}
		}

		[Fact]
		public void AfterAWinTheWonSizeOpensWithOnlyTheNewPlaceBold()
		{
			Scores scores = MakeScores();
			// Eve's 55 seconds comes after Dave's 50, so Add returns place 1, which is row 2.
			int place = scores.Add("10-3-1", "Eve", TimeSpan.FromSeconds(55));
			using (ScoresForm form = new ScoresForm(scores, new int[] {10, 3}, place))
			{
				ComboBox combo = Find<ComboBox>(form);
				ListView list = Find<ListView>(form);
				Assert.Equal("10-3", combo.SelectedItem);
				Assert.Equal("1. Dave 00:00:50; 2. Eve 00:00:55 bold; ", Rows(list));

				// The rows of another size are expected to show no bold row.
				combo.SelectedIndex = 0;
				Assert.Equal("1. Alice 00:00:30; 2. Bob 00:00:40; ", Rows(list));
			}
		}

		[Fact]
		public void AddReturnsThePlaceAndPutsAnEqualTimeAfterTheEarlierOne()
		{
			Scores scores = new Scores();
			Assert.Equal(0, scores.Add("5-5-1", "A", TimeSpan.FromSeconds(20)));
			Assert.Equal(0, scores.Add("5-5-1", "B", TimeSpan.FromSeconds(10)));
			// C ties A at 20 seconds and goes after A, giving B, A, C, so its place is 2.
			Assert.Equal(2, scores.Add("5-5-1", "C", TimeSpan.FromSeconds(20)));

			string names = "";
			foreach (Scores.Score score in scores.GetScores("5-5-1"))
				names += score.Name;
			Assert.Equal("BAC", names);
			Assert.Equal(new object[] {"5-5-1"}, new ArrayList(scores.GetDimensions).ToArray());
			Assert.Empty(scores.GetScores("6-6-1"));
		}
	}
}
