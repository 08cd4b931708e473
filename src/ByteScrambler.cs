internal static class ByteScrambler
{
    public static byte[] Decrypt(byte[] seedBytes, byte[] eprBytes)
    {
        var constant = seedBytes[1];
        var length = eprBytes.Length;
        var previous = (byte)((length + 11) ^ (constant + 7));
        var seedLow = (seedBytes[0] | ((uint)seedBytes[2] << 8)) + ((uint)previous << 3);

        ushort seedHigh = 0;
        for (var i = 0; i < length; i++)
        {
            if ((i & 1) == 0)
            {
                unchecked { seedLow = seedLow * 0x343FD + 0x269EC3; }
                seedHigh = (ushort)(seedLow >> 0x10);
            }

            var seedByte = (byte)seedHigh;
            seedHigh >>= 8;
            var eprValue = eprBytes[i];
            eprBytes[i] = (byte)(eprValue ^ constant ^ (previous + 3) ^ seedByte);
            previous = eprValue;
        }

        return eprBytes;
    }
}
