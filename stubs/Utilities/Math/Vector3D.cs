// A small stand-in for the Utilities library's Vector3D: only what this code needs.
namespace Utilities.Math
{
	/// <summary>
	/// A point or direction in 3D space.
	/// </summary>
	public class Vector3D
	{
		/// <summary>
		/// The coordinates.
		/// </summary>
		public double X, Y, Z;

		/// <summary>
		/// Create Vector3D.
		/// </summary>
		public Vector3D(double x, double y, double z)
		{
			X = x;
			Y = y;
			Z = z;
		}
	}
}
