/*
 * Turns a string of fixed-width digit groups back into text. The last group is a key number. Every
 * earlier group becomes one character after offsets derived from that key and from the group's
 * position are subtracted. Any parse or index failure falls back to a fixed string.
 */
namespace tool
{
    /// <summary>
    /// 解密类
    /// </summary>
    public class decryption
    {
        /// <summary>
        /// 求幂
        /// </summary>
        private int Count_2(int n)
        {
            if (n == 0)
                return 1;
            else
            {
                // Computes 2 to the power n by recursion; here it is only called with 0 through 9.
                return 2 * Count_2(n - 1);
            }
        }
        /// <param name="temp_str">传入的密文</param>
        /// <param name="n">以3个数字为一组</param>
        /// <returns>明文</returns>
        public string get_plaintext_str(string temp_str, int n)
        {
            try
            {
                char[] temp_char = temp_str.ToCharArray();
                // Characters left over after the last full group are dropped; 10 characters with n
                // = 3 give 3 groups.
                string[] temp_str_array = new string[temp_char.Length / n];

                int i = 0;
                string temp_s = "";
                int j = 1;
                for (int temp_i = 0; temp_i < temp_char.Length; temp_i++)
                {
                    temp_s += temp_char[temp_i].ToString();
                    if (j % n == 0)
                    {
                        temp_str_array[i] = temp_s;
                        temp_s = "";
                        i++;
                    }
                    j++;
                }
                string temp_length_str = temp_str_array[temp_str_array.Length - 1];
                int temp_code = 0;

                int temp_length_int = int.Parse(temp_length_str);
                char[] temp_c = temp_length_str.ToCharArray();
                // The key's digit sum is squared below and subtracted from every group.
                int temp_digit_sum = 0;
                for (int k = 0; k < temp_c.Length; k++)
                {
                    temp_digit_sum += int.Parse(temp_c[k].ToString());
                }

                int n_2 = 0;
                char[] temp_endchar = new char[temp_str_array.Length - 1];
                for (int m = 0; m < temp_str_array.Length - 1; m++)
                {

                    // The power offset cycles 2^0 through 2^9 and then starts again.
                    if (n_2 == 10)
                    {
                        n_2 = 0;
                    }
                    temp_code = int.Parse(temp_str_array[m]);
                    // With n = 3 and key "012", so L = 12 and S = 3: group 0 "087" gives 87 − 1 −
                    // 9 − 12 = 65, 'A'; group 1 "088" gives 88 − 2 − 9 − 11 = 66, 'B'.
                    temp_code = temp_code - Count_2(n_2) - temp_digit_sum * temp_digit_sum - temp_length_int;
                    temp_endchar[m] = (char)temp_code;
                    n_2++;
                    temp_length_int--;
                }
                string temp_plaintext = "";
                for (int g = 0; g < temp_endchar.Length; g++)
                {
                    temp_plaintext += temp_endchar[g];
                }
                return temp_plaintext;
            }
            catch
            {
                // Empty, too-short or non-digit input throws in the code above and ends here.
                return "10000000001";
            }

        }
    }
}
