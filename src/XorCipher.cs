/// <summary>
/// Decodes key in place and returns it, XORing each byte with bytes from buffer, a linear
/// congruential sequence seeded from buffer and the length, and the previous input byte.
/// </summary>
internal static class XorCipher
{
    public static byte[] XorDecrypt(byte[] buffer, byte[] key)
    {
        byte k4 = buffer[1];
        int len = key.Length;
        byte k3 = (byte)(len + 11 ^ k4 + 7);
        uint k1 = (uint)(buffer[0] | (buffer[2] << 8)) + ((uint)k3 << 3);
        ushort k2 = 0;
        for (int i = 0; i < len; i++)
        {
            if ((i & 1) == 0)
            {
                k1 = k1 * 0x000343fd + 0x269ec3;
                k2 = (ushort)(k1 >> 16);
            }
            byte k5 = (byte)k2;
            k2 >>= 8;
            byte b = key[i];
            key[i] = (byte)(b ^ k4 ^ (k3 + 3) ^ k5);
            k3 = b;
        }
        return key;
    }
}
