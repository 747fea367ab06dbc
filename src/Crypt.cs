/*
 * Validates a product key by mapping each character through a position-dependent shift over a
 * 62-character alphabet. The key is accepted when the first half of the mapped string repeats as
 * the second half. Is_Check_Licence drives the loop and calls Moji_Shift once per character with
 * its index.
 */
using System;

namespace service_tool
{
    public static class Crypt
    {
        /// <summary>
        /// Check license
        /// </summary>
        /// <param name="key">product key</param>
        /// <returns>true:OK</returns>
        public static bool Is_Check_Licence(string key)
        {
            string dmy_s = "";
            int key_len;

            //validate parameter
            if (key == null)
            {
                //not defined
                return false;
            }
            key_len = key.Length;
            // Keys shorter than 10 characters are rejected before any mapping, so each half
            // compared later holds at least 5 characters.
            if (key_len < 10)
            {
                return false;
            }


            //calucrate validate key
            for (int i = 0; i < key_len; i++)
            {
                dmy_s += Moji_Shift(i, key.Substring(i, 1));
            }

            //validate key
            if (dmy_s.Substring(0, key_len / 2) == dmy_s.Substring(key_len / 2, key_len / 2))
            {
                // Reached when mapped characters 0 to key_len/2-1 equal the next key_len/2; for an
                // 11-character key, 0–4 are matched against 5–9 and the last character is never
                // compared.
                return true;
            }
            return false;
        }


        /// <summary>
        /// Moji_Shift by shift count
        /// </summary>
        /// <param name="shift">shift number</param>
        /// <param name="moji">single character of the key</param>
        /// <returns></returns>
        private static string Moji_Shift(int shift, string moji)
        {
            string decript_char_array = "0123456789abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ";
            //placeholder: 62 shift values of the licence key
            int[] shift_counter = new int[62];
            int check_code = decript_char_array.IndexOf(moji);
            //char code shift
            check_code -= shift_counter[shift % 62];

            //OverFlow correction
            if (check_code < 0)
            {
                // Wraps a negative position back by one alphabet length, so position 3 shifted by
                // 5 becomes 60.
                check_code += decript_char_array.Length;
            }
            return decript_char_array.Substring(check_code, 1);
        }
    }
}
