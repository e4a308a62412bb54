/*
 * Converts integers, bytes and arrays of them into big-endian bytes and runs them through block
 * processing. ProcessBlocks copies the data into a buffer whose length is a whole number of
 * blocks, filling the tail of the last partial block from SeededBytes. It then passes the buffer
 * and seed to WordTransformer.aim and feeds each block to IBlockTransform.TransformBlock.
 * EncodeWithNonce uses the 8-byte big-endian form of the nonce as the seed.
 */
using System;
using System.IO;
using System.Text;

internal static class ByteConverter
{
    public static byte[] EncodeWithNonce(object data, ulong nonce, IBlockTransform transform)
    {
        byte[] bytes = ToBytes(data);
        byte[] nonceBytes = FromUInt64(nonce);
        return ProcessBlocks(bytes, nonceBytes, transform);
    }

    /// <summary>
    /// Example with 20 bytes and a block size of 16: remainder 4 and 2 blocks, so the buffer is 32
    /// bytes. The seeded block is placed at offset 16, then the data overwrites bytes 0 to 19,
    /// leaving bytes 20 to 31 from the seeded block. The output is GetPadding() times 2 bytes.
    /// </summary>
    public static byte[] ProcessBlocks(byte[] data, byte[] seed, IBlockTransform transform)
    {
        int length = data.Length;
        // Empty input throws ArgumentException.
        if (length == 0)
        {
            throw new ArgumentException();
        }
        int blockSize = transform.GetBlockSize();
        int outputBlockLength = transform.GetPadding();
        int remainder = length % blockSize;
        // Rounds up: (20 + 15) / 16 = 2 blocks.
        int blockCount = (length + (blockSize - 1)) / blockSize;
        byte[] buffer;
        if (remainder == 0)
        {
            // Even when no padding is needed, the data is copied, so the caller's array is never
            // the one passed to aim.
            buffer = new byte[length];
            Buffer.BlockCopy(data, 0, buffer, 0, length);
        }
        else
        {
            // A remainder of 8 or more gives 1; a smaller remainder gives 200.
            int padding = PaddingFor(remainder);
            byte[] block = new SeededBytes(data, seed, padding).GetBytes(blockSize);
            if (blockCount == 1)
            {
                buffer = block;
            }
            else
            {
                buffer = new byte[blockSize * blockCount];
                Buffer.BlockCopy(block, 0, buffer, blockSize * (blockCount - 1), blockSize);
            }
            Buffer.BlockCopy(data, 0, buffer, 0, data.Length);
        }
        // Only the largest multiple of 4 bytes is passed to aim: a 30-byte buffer passes 28.
        WordTransformer.aim(buffer, 0, buffer.Length / 4 * 4, seed);
        byte[] output = new byte[transform.GetPadding() * blockCount];
        for (int i = 0; i < blockCount; i++)
        {
            transform.TransformBlock(buffer, blockSize * i, blockSize, output, outputBlockLength * i);
        }
        return output;
    }

    private static int PaddingFor(int remainder)
    {
        if (remainder >= 8)
        {
            return 1;
        }
        return 200;
    }

    /// <summary>
    /// A byte[] is returned as the same instance, not a copy. Other arrays are flattened element by
    /// element through recursion, so int[]{1,2} gives 00 00 00 01 00 00 00 02. Null or any other
    /// type, such as string or short, throws InvalidOperationException.
    /// </summary>
    public static byte[] ToBytes(object data)
    {
        if (data is sbyte)
        {
            // Keeps the bit pattern: (sbyte)-1 becomes 0xFF.
            return new byte[] { (byte)(sbyte)data };
        }
        if (data is byte)
        {
            return new byte[] { (byte)data };
        }
        if (data is int)
        {
            return FromInt32((int)data);
        }
        if (data is uint)
        {
            return FromUInt32((uint)data);
        }
        if (data is long)
        {
            return FromInt64((long)data);
        }
        if (data is ulong)
        {
            return FromUInt64((ulong)data);
        }
        byte[] bytes = data as byte[];
        if (bytes != null)
        {
            return bytes;
        }
        Array array = data as Array;
        if (array != null)
        {
            MemoryStream memoryStream = new MemoryStream();
            foreach (object item in array)
            {
                byte[] itemBytes = ToBytes(item);
                memoryStream.Write(itemBytes, 0, itemBytes.Length);
            }
            return memoryStream.ToArray();
        }
        throw new InvalidOperationException();
    }

    /// <summary>
    /// Most significant byte first: 0x01020304 gives {01, 02, 03, 04}.
    /// </summary>
    private static byte[] FromInt32(int value)
    {
        byte[] array = new byte[4];
        array[3] = (byte)value;
        array[2] = (byte)(value >> 8);
        array[1] = (byte)(value >> 16);
        array[0] = (byte)(value >> 24);
        return array;
    }

    private static byte[] FromUInt32(uint value)
    {
        byte[] array = new byte[4];
        array[3] = (byte)value;
        array[2] = (byte)(value >> 8);
        array[1] = (byte)(value >> 16);
        array[0] = (byte)(value >> 24);
        return array;
    }

    private static byte[] FromInt64(long value)
    {
        byte[] array = new byte[8];
        array[7] = (byte)value;
        array[6] = (byte)(value >> 8);
        array[5] = (byte)(value >> 16);
        array[4] = (byte)(value >> 24);
        array[3] = (byte)(value >> 32);
        array[2] = (byte)(value >> 40);
        array[1] = (byte)(value >> 48);
        array[0] = (byte)(value >> 56);
        return array;
    }

    private static byte[] FromUInt64(ulong value)
    {
        byte[] array = new byte[8];
        array[7] = (byte)value;
        array[6] = (byte)(value >> 8);
        array[5] = (byte)(value >> 16);
        array[4] = (byte)(value >> 24);
        array[3] = (byte)(value >> 32);
        array[2] = (byte)(value >> 40);
        array[1] = (byte)(value >> 48);
        array[0] = (byte)(value >> 56);
        return array;
    }
}
