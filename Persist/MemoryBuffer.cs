using System.IO;

namespace Persist
{
	/// <summary>
	/// The memory that SaveStoreAsync builds the state file in. Closing the writer over it leaves
	/// it open, so WriteBufferToFileAsync can still copy it to disk afterwards.
	/// </summary>
	public class MemoryBuffer : MemoryStream
	{
		protected override void Dispose(bool disposing)
		{
		}
	}
}
