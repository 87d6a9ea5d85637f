// A small stand-in for the Utilities library's IStreamSerializable: only what this code needs.
using System.IO;

namespace Utilities.Streams.Interfaces
{
	/// <summary>
	/// An object that writes itself to a stream and reads itself back.
	/// </summary>
	public interface IStreamSerializable
	{
		/// <summary>
		/// Write the object to the stream.
		/// </summary>
		void Serialize(Stream stream);

		/// <summary>
		/// Read the object from the stream.
		/// </summary>
		void Deserialize(Stream stream);
	}
}
