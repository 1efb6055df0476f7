// Stand-in for Google.Protobuf.Collections.RepeatedField<T> (protobuf runtime): the list behind a
// repeated field, which writes, sizes and reads its elements with a FieldCodec, packed or not.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Google.Protobuf.Collections
{
	public sealed class RepeatedField<T> : IList<T>, IReadOnlyList<T>
	{
		private readonly List<T> list = new List<T>();

		public T this[int index]
		{
			get { return this.list[index]; }
			// A null can be stored through this setter or through Insert. The protobuf runtime's
			// indexer and Insert throw ArgumentNullException for null, as Add does here.
			set { this.list[index] = value; }
		}

		public int Count => this.list.Count;

		public int count => this.list.Count;

		public bool IsReadOnly => false;

		public void Add(T item)
		{
			if (item == null)
			{
				throw new ArgumentNullException(nameof(item));
			}
			this.list.Add(item);
		}

		public void Add(IEnumerable<T> values)
		{
			this.AddRange(values);
		}

		public void AddRange(IEnumerable<T> values)
		{
			foreach (T value in values)
			{
				this.Add(value);
			}
		}

		public void Clear()
		{
			this.list.Clear();
		}

		public bool Contains(T item)
		{
			return this.list.Contains(item);
		}

		public void CopyTo(T[] array, int arrayIndex)
		{
			this.list.CopyTo(array, arrayIndex);
		}

		public bool Remove(T item)
		{
			return this.list.Remove(item);
		}

		public int IndexOf(T item)
		{
			return this.list.IndexOf(item);
		}

		public void Insert(int index, T item)
		{
			this.list.Insert(index, item);
		}

		public void RemoveAt(int index)
		{
			this.list.RemoveAt(index);
		}

		public IEnumerator<T> GetEnumerator()
		{
			return this.list.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}

		/// <summary>
		/// Reads the field the last tag began: one element, or for a number field under its
		/// length-delimited tag a packed run (whichever way this side's codec writes).
		/// </summary>
		public void AddEntriesFrom(CodedInputStream input, FieldCodec<T> codec)
		{
			if (codec.Packable && WireFormat.GetTagWireType(input.LastTag) == WireFormat.WireType.LengthDelimited)
			{
				int oldLimit = input.PushLimit(input.ReadLength());
				while (!input.ReachedLimit)
				{
					this.Add(codec.Read(input));
				}
				input.PopLimit(oldLimit);
				return;
			}
			this.Add(codec.Read(input));
		}

		public int CalculateSize(FieldCodec<T> codec)
		{
			if (this.list.Count == 0)
			{
				return 0;
			}
			int tagSize = CodedOutputStream.ComputeRawVarint64Size(codec.Tag);
			int dataSize = 0;
			foreach (T value in this.list)
			{
				dataSize += codec.Size(value);
			}
			if (codec.Packed)
			{
				return tagSize + CodedOutputStream.ComputeLengthSize(dataSize) + dataSize;
			}
			return tagSize * this.list.Count + dataSize;
		}

		public void WriteTo(CodedOutputStream output, FieldCodec<T> codec)
		{
			if (this.list.Count == 0)
			{
				return;
			}
			if (codec.Packed)
			{
				int dataSize = 0;
				foreach (T value in this.list)
				{
					dataSize += codec.Size(value);
				}
				output.WriteTag(codec.Tag);
				output.WriteLength(dataSize);
				foreach (T value in this.list)
				{
					codec.Write(output, value);
				}
				return;
			}
			foreach (T value in this.list)
			{
				output.WriteTag(codec.Tag);
				codec.Write(output, value);
			}
		}
	}
}
