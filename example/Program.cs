using System;
using System.Windows.Forms;
using MazeRoot.CommonMaze;

namespace MazeRoot.Example
{
	/// <summary>
	/// Opens the high scores as the game does after a win.
	/// </summary>
	public class Program
	{
		[STAThread]
		static void Main()
		{
			Scores scores = new Scores();
			scores.Add("10-10-1", "Alice", new TimeSpan(0, 1, 12));
			scores.Add("10-10-1", "Bob", new TimeSpan(0, 2, 5));
			scores.Add("20-15-1", "Carol", new TimeSpan(0, 4, 30));
			scores.Add("9-20-1", "Dave", new TimeSpan(0, 3, 2));

			// The player has just solved a 10 x 10 maze.
			int place = scores.Add("10-10-1", "Player", new TimeSpan(0, 1, 40));
			Application.Run(new ScoresForm(scores, new int[] {10, 10}, place));
		}
	}
}
