/*
 * An actor that can be stream-serialized and has a settable position and direction vector.
 */
using Utilities.Math;
using Utilities.Streams.Interfaces;

namespace MazeRoot.GDIPlusGUI.Actors
{
	public interface IActor : IStreamSerializable
	{
		Vector3D Position
		{
			get;
			set;
		}

		Vector3D Direction
		{
			get;
			set;
		}
	}
}
