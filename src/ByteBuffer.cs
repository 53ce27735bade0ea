/*
 * A byte queue for received data: put appends at end, and each read advances start.
 */
using System;

/// <summary>
/// 接收缓冲: put 追加收到的字节, readInt/readBytes 从头取出 (整数为大端 4 字节).
/// </summary>
public class ByteBuffer
{
	private byte[] buffer = new byte[1024];
	private int start;
	private int end;

	public void put(byte[] bytes)
	{
		// When there is no room at the end, the unread bytes move to index 0. A new array is made
		// only if they plus the new bytes still exceed capacity, sized max(double, needed).
		if (end + bytes.Length > buffer.Length)
		{
			byte[] newBuffer = buffer;
			if (end - start + bytes.Length > buffer.Length)
			{
				newBuffer = new byte[Math.Max(buffer.Length * 2, end - start + bytes.Length)];
			}
			Array.Copy(buffer, start, newBuffer, 0, end - start);
			buffer = newBuffer;
			end -= start;
			start = 0;
		}
		Array.Copy(bytes, 0, buffer, end, bytes.Length);
		end += bytes.Length;
	}

	public int size()
	{
		return end - start;
	}

	public int readInt()
	{
		byte[] bytes = readBytes(4);
		// Big-endian order, so the bytes 00 00 01 02 give 258.
		return (bytes[0] << 24) | (bytes[1] << 16) | (bytes[2] << 8) | bytes[3];
	}

	public byte[] readBytes(int length)
	{
		byte[] bytes = new byte[length];
		Array.Copy(buffer, start, bytes, 0, length);
		start += length;
		return bytes;
	}
}
