/*
 * Provides static byte-array helpers: a readable rendering of bytes, and a left shift that
 * LEBAProtocol uses to drop parsed frames.
 */
using System;

namespace Core.Net
{
    public class Utils
    {

        /// <summary>
        /// Starts at index i, skips zero bytes and shows codes below 32 as "(n)"; {65, 0, 10}
        /// becomes "A(10)".
        /// </summary>
        public static string ASCIIToString(byte[] data, int i = 0)
        {
            string strData = string.Empty;

            for (; i < data.Length; i++)
            {
                byte b = data[i];

                if (b == 0)
                    continue;

                char character = Convert.ToChar(b);
                int charCode = Convert.ToInt32(character);

                if (charCode >= 32)
                    strData += character;
                else
                    strData += "(" + charCode + ")";
            }

            return strData;
        }

        /// <summary>
        /// Keeps the array's length and fills the tail with zeros: [1,2,3,4] shifted by 1 gives
        /// [2,3,4,0], and an offset at or past the length gives all zeros.
        /// </summary>
        public static byte[] ShiftN(byte[] array, int offset)
        {
            byte[] newByte = new byte[array.Length];

            for (int i = offset; i < array.Length; i++)
            {
                newByte[i - offset] = array[i];
            }
            return newByte;
        }
    }
}
