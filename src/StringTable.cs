/*
 * Returns strings by integer id from an embedded resource, reading and decoding each entry once
 * and caching the interned result. The first lookup opens the resource and reads a header that
 * sets either one shared key block or per-entry blocks. Each id gives a byte offset where the
 * entry's block and length are stored, and XorCipher.XorDecrypt turns the bytes back into text.
 * When the cache holds 72 entries, the reader and key data are released, and later lookups only
 * read the cache.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;

internal static class StringTable
{
    private static BinaryReader strings;
    private static byte[] format;
    private static short length;
    private static bool unobfuscate;
    private static byte[] reference;

    private static readonly Dictionary<int, String> sObfuscationCache = new Dictionary<int, String>(72);
    private static bool isComplete;

    [MethodImpl(MethodImplOptions.NoInlining)]
	internal static String LookupString(int citem)
    {
        // Once the table is complete the dictionary is only read, so no lock is taken; an id that
        // was never cached returns null.
        if (isComplete)
        {
            String tmp;

            sObfuscationCache.TryGetValue(citem, out tmp);

            return tmp;
        }
        else
        {
            // The lock serializes use of the shared reader position and of the cache until the
            // table is complete.
            lock (sObfuscationCache)
            {
                // cache hit check
                String cachedValue;
                if (sObfuscationCache.TryGetValue(citem, out cachedValue))
                {
                    return cachedValue;
                }

                // open the table if uninitialized
                if (strings == null)
                {
                    Assembly asmCurrent = Assembly.GetExecutingAssembly();
                    unobfuscate = false;
                    strings = new BinaryReader(asmCurrent.GetManifestResourceStream("\u200B\u200A\u2009\u2002\u2009\u2008\u2009\u2001\u2000"));

                    // A nonzero header length means one block is used for every entry; zero means
                    // a second field gives a fixed block length per entry, where -1 means each
                    // entry stores its own.
                    short formatLength = (short)(strings.ReadInt16() ^ 21987);
                    if (formatLength == 0)
                    {
                        length = (short)(strings.ReadInt16() ^ -27386);
                    }
                    else
                    {
                        format = strings.ReadBytes(formatLength);
                    }

                    // An empty public key token is treated the same as none.
                    reference = asmCurrent.GetName().GetPublicKeyToken();
                    if (reference != null && reference.Length == 0)
                    {
                        reference = null;
                    }
                }

                // The id is turned into a stream offset, and reading starts from there.
                int key = citem ^ -1939321657;
                strings.BaseStream.Position = key;

                byte[] formatBytes;
                if (format != null)
                {
                    formatBytes = format;
                }
                else
                {
                    short currentLength;
                    if (length == -1)
                    {
                        currentLength = (short)(strings.ReadInt16() ^ 0x2DD ^ key);
                    }
                    else
                    {
                        currentLength = length;
                    }

                    // A block length of zero passes a null block.
                    if (currentLength == 0)
                    {
                        formatBytes = null;
                    }
                    else
                    {
                        formatBytes = strings.ReadBytes(currentLength);
                    }
                }

                // The top bit of the stored length marks one byte per character and is masked off
                // to leave the byte count.
                int stringByteLength = strings.ReadInt32() ^ key ^ 820515066;
                bool isAscii = (stringByteLength & int.MinValue) != 0;
                if (isAscii)
                {
                    stringByteLength &= 0x7fffffff;
                }

                byte[] currentBuffer = XorCipher.XorDecrypt(formatBytes, strings.ReadBytes(stringByteLength));
                if ((reference == null) == unobfuscate)
                {
                    for (int i = 0; i < stringByteLength; i++)
                    {
                        byte refByte = reference[i & 7];
                        refByte = (byte)((refByte << 3) | (refByte >> 5));
                        currentBuffer[i] = (byte)(currentBuffer[i] ^ refByte);
                    }
                }

                String result;

                // Single-byte entries widen each byte to a char; all other entries are read as
                // UTF-16 little-endian.
                if (isAscii && !unobfuscate)
                {
                    char[] tmp = new char[stringByteLength];
                    for (int i = 0; i < stringByteLength; i++)
                    {
                        tmp[i] = (char)currentBuffer[i];
                    }
                    result = new String(tmp);
                }
                else
                {
                    result = Encoding.Unicode.GetString(currentBuffer, 0, currentBuffer.Length);
                }

                if (unobfuscate)
                {
                    result = ((citem + stringByteLength) ^ 936568).ToString("X");
                }

                // Interning makes repeated lookups of an id return the same instance.
                result = String.Intern(result);

                sObfuscationCache.Add(citem, result);

                // The count of 72 matches the cache's initial capacity; reaching it frees the
                // reader and marks the table complete.
                if (sObfuscationCache.Count == 72)
                {
                    strings.Close();
                    strings = null;
                    reference = null;
                    format = null;
                    isComplete = true;
                }

                return result;
            }
        }
    }
}
