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
                int temp_n = 2 * Count_2(n - 1);
                return temp_n;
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
                string t = temp_str_array[temp_str_array.Length - 1].ToString();
                int temp_dot = 0;

                int temp_t = int.Parse(t);
                char[] temp_c = t.ToCharArray();
                int temp_unm = 0;
                for (int k = 0; k < temp_c.Length; k++)
                {
                    temp_unm += int.Parse(temp_c[k].ToString());
                }

                int n_2 = 0;
                char[] temp_endchar = new char[temp_str_array.Length - 1];
                for (int m = 0; m < temp_str_array.Length - 1; m++)
                {

                    if (n_2 == 10)
                    {
                        n_2 = 0;
                    }
                    temp_dot = int.Parse(temp_str_array[m]);
                    temp_dot = temp_dot - Count_2(n_2) - temp_unm * temp_unm - temp_t;
                    temp_endchar[m] = (char)temp_dot;
                    n_2++;
                    temp_t--;
                }
                string temp_price = "";
                for (int g = 0; g < temp_endchar.Length; g++)
                {
                    temp_price += temp_endchar[g];
                }
                return temp_price;
            }
            catch
            {
                return "10000000001";
            }

        }
    }
}
