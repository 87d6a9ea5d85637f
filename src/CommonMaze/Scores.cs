using System;
using System.Collections;

namespace MazeRoot.CommonMaze
{
	/// <summary>
	/// The high-scores table of the game, one list of scores per maze size.
	/// </summary>
	public class Scores
	{
		/// <summary>
		/// One entry of the table.
		/// </summary>
		public class Score
		{
			private string name;
			private TimeSpan timeTaken;

			internal Score(string name, TimeSpan timeTaken)
			{
				this.name = name;
				this.timeTaken = timeTaken;
			}

			/// <summary>
			/// The name of the player.
			/// </summary>
			public string Name
			{
				get { return name; }
			}

			/// <summary>
			/// The time the player took to solve the maze.
			/// </summary>
			public TimeSpan TimeTaken
			{
				get { return timeTaken; }
			}
		}

		// Maze size key ("W-H-1") to an ArrayList of Score, best first.
		private Hashtable scores = new Hashtable();

		/// <summary>
		/// The maze-size keys that hold scores, written "W-H-1".
		/// </summary>
		public ICollection GetDimensions
		{
			get { return scores.Keys; }
		}

		/// <summary>
		/// The scores of one maze size, best (shortest time) first.
		/// </summary>
		public Score[] GetScores(string dimensions)
		{
			ArrayList list = (ArrayList)scores[dimensions];
			if (list == null)
				return new Score[0];
			return (Score[])list.ToArray(typeof(Score));
		}

		/// <summary>
		/// Add a score, after any equal time, and return the zero-based place it took.
		/// </summary>
		public int Add(string dimensions, string name, TimeSpan timeTaken)
		{
			ArrayList list = (ArrayList)scores[dimensions];
			if (list == null)
			{
				list = new ArrayList();
				scores[dimensions] = list;
			}

			int place = 0;
			while (place < list.Count && ((Score)list[place]).TimeTaken <= timeTaken)
				place++;
			list.Insert(place, new Score(name, timeTaken));
			return place;
		}
	}
}
