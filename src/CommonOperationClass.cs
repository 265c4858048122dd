/*
 * Converts values to and from the byte layouts used in the exchange with the cash register:
 * little-endian integers, a big-endian reader, packed BCD strings and code page 866 text. All
 * methods are static and keep no state, so they can be called in any order.
 */
using System;
using System.Text;

namespace Kasbi_03_Property
{
    /// <summary>
    /// Преобразования данных протокола обмена с ККМ.
    /// </summary>
    public static class CommonOperationClass
    {
        //2 байта, младший первым
        public static byte[] GetByteMasFromShort(Int16 p_value)
        {
            // Example: 0x1234 gives {0x34, 0x12}. A negative value keeps its two's-complement
            // bits, so -1 gives {0xFF, 0xFF}.
            return new byte[] { (byte)(p_value & 0xFF), (byte)((p_value >> 8) & 0xFF) };
        }

        //8 байт, младший первым
        public static byte[] GetByteMasFromLong(long p_value)
        {
            byte[] mas = new byte[8];
            for (int i = 0; i < 8; i++)
                mas[i] = (byte)((p_value >> (8 * i)) & 0xFF);
            return mas;
        }

        //число из массива, старший байт первым
        public static long GetLongFromByteMas(byte[] p_mas)
        {
            long res = 0;
            // Reads the most significant byte first, which is the opposite order from
            // GetByteMasFromLong. For example, {0x01, 0x02} gives 0x0102, and an empty array gives
            // 0. With more than 8 bytes, the earliest bytes are shifted out.
            foreach (byte bt in p_mas)
                res = (res << 8) | bt;
            return res;
        }

        //упакованный BCD: два символа в байте, первый в старшей тетраде, пробел - 0xF
        public static byte[] GetBCDFromString(string p_str)
        {
            // An odd length rounds up and leaves the last low nibble as 0: "12 4" gives {0x12,
            // 0xF4}, and "123" gives {0x12, 0x30}.
            byte[] mas = new byte[(p_str.Length + 1) / 2];
            for (int i = 0; i < p_str.Length; i++)
            {
                // Any character other than a digit or a space makes int.Parse throw a
                // FormatException.
                int nibble = p_str[i] == ' ' ? 0x0F : int.Parse(p_str[i].ToString());
                if (i % 2 == 0) mas[i / 2] = (byte)(nibble << 4);
                else mas[i / 2] |= (byte)nibble;
            }
            return mas;
        }

        public static string GetStringFromBCD(byte[] p_mas)
        {
            StringBuilder sb = new StringBuilder();
            foreach (byte bt in p_mas)
            {
                // The high nibble comes first. Nibbles 10 to 15 all become a space, and every byte
                // yields two characters, so {0x12, 0x30} reads back as "1230".
                foreach (int nibble in new int[] { bt >> 4, bt & 0x0F })
                {
                    if (nibble <= 9) sb.Append((char)('0' + nibble));
                    else sb.Append(' ');
                }
            }
            return sb.ToString();
        }

        public static byte[] ConvertFrom_1251_To_866(string p_str)
        {
            return Encoding.GetEncoding(866).GetBytes(p_str);
        }

        public static string ConvertFrom_866_To_1251(byte[] p_mas)
        {
            // Trailing spaces are dropped, so padding in a fixed-width field does not reach the
            // caller.
            return Encoding.GetEncoding(866).GetString(p_mas).TrimEnd(' ');
        }
    }
}
