// Stand-in for Google.Protobuf.ByteString (protobuf runtime): an immutable run of bytes.
namespace Google.Protobuf
{
	/// <summary>
	/// CopyFrom clones its array; Wrap keeps it uncopied.
	/// </summary>
	public sealed class ByteString
	{
		internal readonly byte[] bytes;

		private ByteString(byte[] bytes)
		{
			this.bytes = bytes;
		}

		public static ByteString Empty { get; } = new ByteString(new byte[0]);

		public int Length => this.bytes.Length;

		internal static ByteString Wrap(byte[] bytes)
		{
			return new ByteString(bytes);
		}

		public static ByteString CopyFrom(params byte[] bytes)
		{
			return new ByteString((byte[])bytes.Clone());
		}
	}
}
