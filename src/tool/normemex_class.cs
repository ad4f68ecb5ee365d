using System;
using System.IO;
using System.Windows.Forms;
using System.Management;

namespace tool
{
    /// <summary>
    /// 此类主要设计加密算法和验证序列号
    /// </summary>
    class normemex_class
    {
        /// <summary>
        /// Trial limits and the last measured gaps. can_use_days and can_use_hours start at 0 and
        /// only get real values from compare_regDays and compare_regHours. apart_days and
        /// apart_hours keep whatever the latest date comparison computed.
        /// </summary>
        private Int32 can_use_days;
        private Int32 can_use_hours;
        private Int32 apart_days;
        private Int32 apart_hours;
        private Boolean switchA_false;
        private Boolean switchP_false;

        #region 本地加密算法函数

        /// <summary>
        /// 循环次数方法
        /// </summary>
        private Int32 Count_2(Int32 n)
        {
            // Returns 2 to the power n. Callers only pass 0 through 9, so the result is at most
            // 512.
            try
            {
                if (n == 0)
                {
                    return 1;
                }
                else
                {
                    Int32 a = 2 * Count_2(n - 1);
                    return a;
                }
            }
            catch
            {
                return 1;
            }
        }

        /// <summary>
        /// Turns every character into a fixed-width decimal group of n digits, then appends the
        /// input length padded to n digits. Example with "ab" and n = 3: the length is 2, so the
        /// tail is "002" and its digit sum is 2. 'a' becomes 97 + 1 + 2*2 + 2 = 104. 'b' becomes 98
        /// + 2 + 2*2 + 1 = 105. The result is "104105002".
        /// </summary>
        public String get_ascii_str(String temp_str, Int32 n)
        {
            try
            {
                char[] nub_a = temp_str.ToCharArray();
                Int32 nub_Asc = 0;

                //得到字符串长度的字符串 （填充0）
                Int32 Id = temp_str.Length;
                // PadLeft never truncates. The length must fit in n digits, or the trailing group
                // grows and get_plaintext_str splits the string at the wrong places.
                String Id_str = Id.ToString().PadLeft(n, '0');    //得到每一位字符串(string)
                char[] nub_b = Id_str.ToCharArray();

                // aa is the digit sum of the padded length, and its square is added to every
                // character.
                Int32 aa = 0;
                for (Int32 j = 0; j < nub_b.Length; j++)
                {
                    aa = aa + Int32.Parse(nub_b[j].ToString());
                }

                Int32 Count_nub = 0;
                String[] b_ascii_array = new String[nub_a.Length];
                for (Int32 i = 0; i < nub_a.Length; i++)
                {
                    // The doubling offset repeats every 10 characters, so Count_2 never gets an
                    // argument above 9.
                    if (Count_nub == 10)           //循环一个周期
                    {
                        Count_nub = 0;
                    }

                    nub_Asc = nub_a[i];
                    // Each group must stay within n digits. The code point, plus up to 512, plus
                    // aa squared, plus the remaining length, has to fit, or the group widens and
                    // decoding falls out of step.
                    nub_Asc = nub_Asc + Count_2(Count_nub) + aa * aa + Id;

                    b_ascii_array[i] = nub_Asc.ToString().PadLeft(n, '0');

                    Count_nub++;
                    // The length offset shrinks by one per character. get_plaintext_str mirrors
                    // this with temp_lenght_int--.
                    Id--;
                }

                String s = "";
                for (Int32 i = 0; i < b_ascii_array.Length; i++)
                {
                    s += b_ascii_array[i];
                }
                s += Id_str;

                return s;
            }
            catch
            {
                // Any failure returns this 11-digit sentinel instead of throwing. compare_regDays
                // and compare_regHours treat it as invalid.
                return "10000000000";
            }
        }

        /// <summary>
        /// Reverses get_ascii_str for the same n. The input is cut into n-character groups. The
        /// last group is the original length, and every earlier group is one character.
        /// </summary>
        public String get_plaintext_str(String temp_str, Int32 n)
        {
            try
            {
                char[] temp_charArray = temp_str.ToCharArray();
                String[] temp_stringArrar = new String[temp_charArray.Length / n];

                Int32 Count_1 = 0;
                String temp_su = "";
                Int32 Count_pos = 1;
                for (Int32 i = 0; i < temp_charArray.Length; i++)
                {
                    temp_su += temp_charArray[i].ToString();

                    // Count_pos is 1-based, so a group closes after every n-th character.
                    if ((Count_pos % n) == 0)
                    {
                        temp_stringArrar[Count_1] = temp_su;
                        temp_su = "";
                        Count_1++;
                    }
                    Count_pos++;
                }

                String temp_length_str = temp_stringArrar[temp_stringArrar.Length - 1].ToString();
                Int32 temp_bit_1 = 0;
                Int32 temp_lenght_int = Int32.Parse(temp_length_str);
                char[] temp_lenght_charArray = temp_length_str.ToCharArray();
                Int32 bb = 0;
                for (Int32 j = 0; j < temp_lenght_charArray.Length; j++)
                {
                    bb = bb + Int32.Parse(temp_lenght_charArray[j].ToString());
                }
                Int32 Count_nub = 0;
                char[] temp_base = new char[temp_stringArrar.Length - 1];
                for (Int32 i = 0; i < (temp_stringArrar.Length - 1); i++)
                {
                    if (Count_nub == 10)           //循环一个周期
                    {
                        Count_nub = 0;
                    }

                    temp_bit_1 = Int32.Parse(temp_stringArrar[i]);
                    // Subtracts exactly what get_ascii_str added for this position. With
                    // "104105002": 104 - 1 - 4 - 2 = 97, and 105 - 2 - 4 - 1 = 98, giving "ab".
                    temp_bit_1 = temp_bit_1 - Count_2(Count_nub) - bb * bb - temp_lenght_int;

                    temp_base[i] = (char)temp_bit_1;

                    Count_nub++;
                    temp_lenght_int--;
                }

                String temp_yuanwen = "";
                for (Int32 i = 0; i < temp_base.Length; i++)
                {
                    temp_yuanwen += temp_base[i];
                }

                return temp_yuanwen;
            }
            catch
            {
                return "10000000000";
            }
        }

        /// <summary>
        /// Returns the folder path with a trailing backslash, or the sentinel on failure. When
        /// temp_bool is set, the folder name is the encoded form of temp_folder with n =
        /// temp_number.
        /// </summary>
        public  String create_directory(String temp_path, String temp_folder, Boolean temp_bool, String temp_number)
        {
            try
            {
                String temp_directory = "";

                if (temp_bool)
                {
                    temp_directory = temp_path + get_ascii_str(temp_folder, Int32.Parse(temp_number)) + "\\";
                    DirectoryInfo dir_info = new DirectoryInfo(temp_directory);

                    // Seeding happens only when the folder is first created. An existing folder
                    // keeps its stored dates, codes and hardware values.
                    if (!dir_info.Exists)
                    {
                        // The folder must exist before seeding. Every initi_ call below re-enters
                        // create_directory, and only an existing folder stops it from seeding
                        // again.
                        System.IO.Directory.CreateDirectory(temp_directory);

                        // Seeding always targets folder_str with encoding 3, whatever folder and
                        // flags were passed in. The install date and last-run date both start at
                        // the current time.
                        initi_date(folder_str, true, "3", true, get_ascii_str(System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), 3));
                        initi_last_date(folder_str, true, "3", true, get_ascii_str(System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), 3));
                        initi_6Code(folder_str, true, "3", true, get_ascii_str(get_6random_str(), 3));
                        initi_3Code(folder_str, true, "3", true, get_ascii_str(get_3random_str(), 3));
                        set_regDays("jeampc", "149144141156166168006051001");
                        set_regHours("029", "061063071003051001");
                        // The hardware array must be filled before set_hard_info, which reads all
                        // 8 slots.
                        initi_hard_info_arr();
                        set_hard_info();
                    }
                }
                else
                {
                    // Plain folder name, no encoding. The seeding steps still write to the encoded
                    // folder_str location, not this one.
                    temp_directory = temp_path + temp_folder + "\\";
                    DirectoryInfo dir_info = new DirectoryInfo(temp_directory);

                    if (!dir_info.Exists)
                    {
                        System.IO.Directory.CreateDirectory(temp_directory);

                        initi_date(folder_str, true, "3", true, get_ascii_str(System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), 3));
                        initi_last_date(folder_str, true, "3", true, get_ascii_str(System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), 3));
                        initi_6Code(folder_str, true, "3", true, get_ascii_str(get_6random_str(), 3));
                        initi_3Code(folder_str, true, "3", true, get_ascii_str(get_3random_str(), 3));
                        set_regDays("jeampc", "149144141156166168006051001");
                        set_regHours("029", "061063071003051001");
                        initi_hard_info_arr();
                        set_hard_info();
                    }
                }

                return temp_directory;
            }
            catch{

                return "10000000000";

            }
        }

        /// <summary>
        /// With a_p_test_bool set, value_str is written as given and must already be encoded with n
        /// = 3. Otherwise it is encoded here. get_database_conn always decodes with 3.
        /// </summary>
        public void initi_database_conn(String temp_folder, Boolean temp_bool, String temp_number, Boolean a_p_test_bool, String value_str)
        {
            // On failure create_directory returns the sentinel, and "sysinfo.ini" is appended to
            // it unchanged.
            normemex_ini500 inif = new normemex_ini500(create_directory(@"C:\WINDOWS\system32\", temp_folder, temp_bool, temp_number) + "sysinfo.ini");

            if (a_p_test_bool)
            {

                // Section and key names are stored encoded with n = 3. Reads must encode the same
                // names the same way to find the entry.
                inif.IniWriteValue(
                    get_ascii_str("database_conn", 3),
                    get_ascii_str(temp_folder + "_database_conn", 3),
                    value_str
                );
            }
            else
            {
                inif.IniWriteValue(
                    get_ascii_str("database_conn", 3),
                    get_ascii_str(temp_folder + "_database_conn", 3),
                    get_ascii_str(value_str, 3)
                );
            }

        }

        public String get_database_conn(String temp_folder, Boolean temp_bool, String temp_number)
        {
            normemex_ini500 inif = new normemex_ini500(create_directory(@"C:\WINDOWS\system32\", temp_folder, temp_bool, temp_number) + "sysinfo.ini");

            String temp_str = inif.IniReadValue(get_ascii_str("database_conn", 3),
                                                 get_ascii_str(temp_folder + "_database_conn", 3));

            return get_plaintext_str(temp_str, 3);
        }

        /// <summary>
        /// Each call writes one section named by the current time down to the millisecond. Two
        /// calls in the same millisecond share a section, and the second one overwrites MODE and
        /// INFO.
        /// </summary>
        public void write_normemex_action_info(String mode, String info)
        {
            normemex_ini500 inif = new normemex_ini500(Application.StartupPath + @"\settings\normemex_log.ini");

            //将时间所有事件信息转换后(所有信息汇总为一个INI文件中的节点)
            String time_str = System.DateTime.Now.Year.ToString()
                              + System.DateTime.Now.Month.ToString().PadLeft(2, '0')
                              + System.DateTime.Now.Day.ToString().PadLeft(2, '0')
                              + System.DateTime.Now.Hour.ToString().PadLeft(2, '0')
                              + System.DateTime.Now.Minute.ToString().PadLeft(2, '0')
                              + System.DateTime.Now.Second.ToString().PadLeft(2, '0')
                              + System.DateTime.Now.Millisecond.ToString().PadLeft(3, '0');

            String line_str = "-------------------------------------------------------------------------------------------------------------------------------------------";

            inif.IniWriteValue(time_str, "LINE1", line_str);
            inif.IniWriteValue(time_str, "LINE2", line_str);
            inif.IniWriteValue(time_str, "LINE3", line_str);

            inif.IniWriteValue(time_str, "MODE", mode);
            inif.IniWriteValue(time_str, "INFO", info);
        }

        #region 切换开关函数

        private void set_switch()
        {
            switchA_false = true;
            if (compare_date_days(get_dateTime_nowStr()))
            {
                switchP_false = true;
            }
            else
            {
                switchP_false = false;
            }

            switchA_false = false;
            switchP_false = false;
        }

        public String get_A_str(String str, Int32 a)
        {
            set_switch();

            if (switchA_false)
            {
                return get_ascii_str(str, a);
            }
            return str;
        }

        public String get_P_str(String str, Int32 a)
        {
            set_switch();

            if (switchP_false)
            {
                return get_plaintext_str(str, a);
            }
            return str;
        }

        #endregion

        /// <summary>
        /// True only when the whole days from the install date to dateTime_now fall in [0,
        /// can_use_days). A clock set before the install date gives a negative count and fails.
        /// </summary>
        public Boolean compare_date_days(String dateTime_now)
        {
            try
            {
                DateTime date_set_ini = DateTime.Parse(get_date(folder_str, true, "3"));
                DateTime date_now = DateTime.Parse(dateTime_now);
                // Both values go through the same fixed format, so sub-second parts are dropped
                // before the difference is taken.
                apart_days = get_days(date_set_ini.ToString("yyyy-MM-dd HH:mm:ss"), date_now.ToString("yyyy-MM-dd HH:mm:ss"));

                // Casting TotalDays truncates toward zero. 1.9 days counts as 1, and -0.5 days
                // counts as 0, which still passes the lower bound.
                if (apart_days < can_use_days && apart_days >= 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Same rule as compare_date_days, counted in whole hours against can_use_hours.
        /// </summary>
        public Boolean compare_date_hours(String dateTime_now)
        {
            try
            {
                DateTime date_now = DateTime.Parse(dateTime_now);
                DateTime date_set_ini = DateTime.Parse(get_date(folder_str, true, "3"));
                // get_hours subtracts its second argument from its first, so this is now minus the
                // install date.
                apart_hours = get_hours(date_now.ToString("yyyy-MM-dd HH:mm:ss"), date_set_ini.ToString("yyyy-MM-dd HH:mm:ss"));

                if (apart_hours < can_use_hours && apart_hours >= 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// can_use_days is refreshed here, but apart_days is whatever the last compare_date_days
        /// call stored. That call must come first for the result to be current.
        /// </summary>
        public Int32 get_remaining_days()
        {
            compare_regDays();

            return can_use_days - apart_days;
        }

        public Int32 get_remaining_hours()
        {
            compare_regHours();

            return can_use_hours - apart_hours;
        }

        /// <summary>
        /// With a_p_test_bool set, value_str must already be encoded with n = 3, because get_date
        /// decodes with 3.
        /// </summary>
        public void initi_date(String temp_folder, Boolean temp_bool, String temp_number, Boolean a_p_test_bool, String value_str)
        {
            normemex_ini500 inif = new normemex_ini500(create_directory(@"C:\WINDOWS\system32\", temp_folder, temp_bool, temp_number) + "sysinfo.ini");

            if (a_p_test_bool)
            {

                inif.IniWriteValue(
                    get_ascii_str("date", 3),
                    get_ascii_str(temp_folder + "_date", 3),
                    value_str
                );
                
            }
            else
            {
                inif.IniWriteValue(
                    get_ascii_str("date", 3),
                    get_ascii_str(temp_folder + "_date", 3),
                    get_ascii_str(value_str, 3)
                );
            }

        }

        public String get_date(String temp_folder, Boolean temp_bool, String temp_number)
        {
            normemex_ini500 inif = new normemex_ini500(create_directory(@"C:\WINDOWS\system32\", temp_folder, temp_bool, temp_number) + "sysinfo.ini");

            String temp_str = inif.IniReadValue(get_ascii_str("date", 3),
                                                 get_ascii_str(temp_folder + "_date", 3));

            return get_plaintext_str(temp_str, 3);
        }

        /// <summary>
        /// Here the flag works the other way from initi_date. test_bool set means days_str is
        /// encoded here with number_int, and cleared means it is written as given. mode_str picks
        /// one of the A to D copies.
        /// </summary>
        public void initi_regDays(String temp_folder, Boolean temp_bool, String temp_number,Boolean test_bool, String days_str, Int32 number_int, String mode_str)
        {
            normemex_ini500 inif = new normemex_ini500(create_directory(@"C:\WINDOWS\system32\", temp_folder, temp_bool, temp_number) + "sysinfo.ini");

            if (test_bool)
            {
                inif.IniWriteValue(
                get_ascii_str("regDays", 3),
                get_ascii_str(temp_folder + "_regDays_" + mode_str, 3),
                get_ascii_str(days_str, number_int)
                );
            }
            else
            {
                inif.IniWriteValue(
                    get_ascii_str("regDays", 3),
                    get_ascii_str(temp_folder + "_regDays_" + mode_str, 3),
                    days_str
                );
            }

        }

        public void initi_regHours(String temp_folder, Boolean temp_bool, String temp_number, Boolean test_bool, String days_str, Int32 number_int, String mode_str)
        {
            normemex_ini500 inif = new normemex_ini500(create_directory(@"C:\WINDOWS\system32\", temp_folder, temp_bool, temp_number) + "sysinfo.ini");

            if (test_bool)
            {
                inif.IniWriteValue(
                get_ascii_str("regHours", 3),
                get_ascii_str(temp_folder + "_regHours_" + mode_str, 3),
                get_ascii_str(days_str, number_int)
                );
            }
            else
            {
                inif.IniWriteValue(
                    get_ascii_str("regHours", 3),
                    get_ascii_str(temp_folder + "_regHours_" + mode_str, 3),
                    days_str
                );
            }

        }

        /// <summary>
        /// With test_bool set, the stored value is decoded once with number_int. Otherwise the raw
        /// stored string is returned.
        /// </summary>
        public String get_regDays(String temp_folder, Boolean temp_bool, String temp_number,Boolean test_bool,Int32 number_int,String mode_str)
        {
            normemex_ini30000 inif = new normemex_ini30000(create_directory(@"C:\WINDOWS\system32\", temp_folder, temp_bool, temp_number) + "sysinfo.ini");

            String temp_str = "";

            if (test_bool)
            {
                temp_str = get_plaintext_str(inif.IniReadValue(get_ascii_str("regDays", 3),
                                                                    get_ascii_str(temp_folder + "_regDays_" + mode_str, 3)), 
                                                                    number_int);
            }
            else
            {
                temp_str = inif.IniReadValue(get_ascii_str("regDays", 3),
                                             get_ascii_str(temp_folder + "_regDays_" + mode_str, 3));
            }

            return temp_str;

        }

        public String get_regHours(String temp_folder, Boolean temp_bool, String temp_number, Boolean test_bool, Int32 number_int, String mode_str)
        {
            normemex_ini30000 inif = new normemex_ini30000(create_directory(@"C:\WINDOWS\system32\", temp_folder, temp_bool, temp_number) + "sysinfo.ini");

            String temp_str = "";

            if (test_bool)
            {
                temp_str = get_plaintext_str(inif.IniReadValue(get_ascii_str("regHours", 3),
                                                                    get_ascii_str(temp_folder + "_regHours_" + mode_str, 3)),
                                                                    number_int);
            }
            else
            {
                temp_str = inif.IniReadValue(get_ascii_str("regHours", 3),
                                             get_ascii_str(temp_folder + "_regHours_" + mode_str, 3));
            }

            return temp_str;

        }


        /// <summary>
        /// value_str must end up encoded with n = 3, either by the caller or here, because
        /// get_6Code decodes with 3.
        /// </summary>
        public void initi_6Code(String temp_folder, Boolean temp_bool, String temp_number, Boolean a_p_test_bool, String value_str)
        {
            normemex_ini500 inif = new normemex_ini500(create_directory(@"C:\WINDOWS\system32\", temp_folder, temp_bool, temp_number) + "sysinfo.ini");

            if (a_p_test_bool)
            {

                inif.IniWriteValue(
                    get_ascii_str("6Code", 3),
                    get_ascii_str(temp_folder + "_6Code", 3),
                    value_str
                );
            }
            else
            {
                inif.IniWriteValue(
                    get_ascii_str("6Code", 3),
                    get_ascii_str(temp_folder + "_6Code", 3),
                    get_ascii_str(value_str, 3)
                );
            }

        }

        public void initi_3Code(String temp_folder, Boolean temp_bool, String temp_number, Boolean a_p_test_bool, String value_str)
        {
            normemex_ini500 inif = new normemex_ini500(create_directory(@"C:\WINDOWS\system32\", temp_folder, temp_bool, temp_number) + "sysinfo.ini");

            if (a_p_test_bool)
            {
                inif.IniWriteValue(
                    get_ascii_str("3Code", 3),
                    get_ascii_str(temp_folder + "_3Code", 3),
                    value_str
                );
            }
            else
            {
                inif.IniWriteValue(
                    get_ascii_str("3Code", 3),
                    get_ascii_str(temp_folder + "_3Code", 3),
                    get_ascii_str(value_str, 3)
                );
            }
        }

        public String get_6Code(String temp_folder, Boolean temp_bool, String temp_number)
        {
            normemex_ini500 inif = new normemex_ini500(create_directory(@"C:\WINDOWS\system32\", temp_folder, temp_bool, temp_number) + "sysinfo.ini");

            String temp_str = inif.IniReadValue(get_ascii_str("6Code", 3),
                                                 get_ascii_str(temp_folder + "_6Code", 3));

            return get_plaintext_str(temp_str, 3);
        }

        public String get_3Code(String temp_folder, Boolean temp_bool, String temp_number)
        {
            normemex_ini500 inif = new normemex_ini500(create_directory(@"C:\WINDOWS\system32\", temp_folder, temp_bool, temp_number) + "sysinfo.ini");

            String temp_str = inif.IniReadValue(get_ascii_str("3Code", 3),
                                                 get_ascii_str(temp_folder + "_3Code", 3));

            return get_plaintext_str(temp_str, 3);
        }

        /// <summary>
        /// Six-digit value from 100000 to 999999, since the upper bound of Next is exclusive.
        /// </summary>
        public String get_6random_str()
        {
            Random r = new Random();
            return r.Next(100000, 1000000).ToString();
        }

        /// <summary>
        /// Three-digit value from 100 to 999.
        /// </summary>
        public String get_3random_str()
        {
            Random r = new Random();
            return r.Next(100, 1000).ToString();
        }

        /// <summary>
        /// Whole days from the first time to the second, truncated toward zero.
        /// </summary>
        private Int32 get_days(String dateTime_string1, String dateTime_string2)
        {

            return (Int32)(Convert.ToDateTime(dateTime_string2) - Convert.ToDateTime(dateTime_string1)).TotalDays;

        }

        /// <summary>
        /// Maps "1" to "8" to fixed messages. Any other string, including "9" from get_number_str,
        /// gets the last one.
        /// </summary>
        public String get_message_info(String number_str)
        {
            if("1" == number_str){
                return "系统的某个重要文件丢失！"; 
            }
            else if ("2" == number_str)
            {
                return "无法启动此程序,因为计算机中丢失ac1st16.dll！"; 
            }
            else if ("3" == number_str)
            {
                return "Windows无法启动该程序，hal.dll损坏或丢失！"; 
            }
            else if ("4" == number_str)
            {
                return "注册表文件缺失！"; 
            }
            else if ("5" == number_str)
            {
                return "应用程序缺失必要文件！"; 
            }
            else if ("6" == number_str)
            {
                return "找不到win32.dll！"; 
            }
            else if ("7" == number_str)
            {
                return "d3dx9e.dll文件缺失！"; 
            }
            else if ("8" == number_str)
            {
                return "无法运行此程序，请保证程序完整性！"; 
            }
            else
            {
                return "您的系统发生未知错误！";
            }
         
        }

        public string get_number_str()
        {
            Random r = new Random();
            // The upper bound is exclusive, so this yields "1" to "9".
            return r.Next(1, 10).ToString();
        }
               
        /// <summary>
        /// Reads the four stored copies. Each has one more layer of n = 5 encoding than the one
        /// before, plus the layer initi_regDays adds. After peeling every layer and a final n = 3
        /// decode, all four must be equal and not the sentinel. Only then is can_use_days set.
        /// </summary>
        public Boolean compare_regDays()
        {
            String str_a = get_plaintext_str(get_regDays(folder_str, true, "3", true, 5, "A"), 3);
            String str_b = get_plaintext_str(get_plaintext_str(get_regDays(folder_str, true, "3", true, 5, "B"), 5), 3);
            String str_c = get_plaintext_str(get_plaintext_str(get_plaintext_str(get_regDays(folder_str, true, "3", true, 5, "C"), 5), 5), 3);
            String str_d = get_plaintext_str(get_plaintext_str(get_plaintext_str(get_plaintext_str(get_regDays(folder_str, true, "3", true, 5, "D"), 5), 5), 5), 3);

            if (str_a == str_b && str_c == str_d && str_a == str_c && "10000000000"!=str_c)
            {
                // Parse can still throw here if the agreed text is not a number. This method has
                // no catch.
                can_use_days = Int32.Parse(str_c);
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Same four-copy agreement rule as compare_regDays, feeding can_use_hours.
        /// </summary>
        public Boolean compare_regHours()
        {
            String str_a = get_plaintext_str(get_regHours(folder_str, true, "3", true, 5, "A"), 3);
            String str_b = get_plaintext_str(get_plaintext_str(get_regHours(folder_str, true, "3", true, 5, "B"), 5), 3);
            String str_c = get_plaintext_str(get_plaintext_str(get_plaintext_str(get_regHours(folder_str, true, "3", true, 5, "C"), 5), 5), 3);
            String str_d = get_plaintext_str(get_plaintext_str(get_plaintext_str(get_plaintext_str(get_regHours(folder_str, true, "3", true, 5, "D"), 5), 5), 5), 3);

            if (str_a == str_b && str_c == str_d && str_a == str_c && "10000000000" != str_c)
            {
                can_use_hours = Int32.Parse(str_c);
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 按照注册码的组成(总)，保存注册天数
        /// </summary>
        /// <param name="temp_str6Code">机器中存储的6Code(A类)</param>
        /// <param name="temp_strRegCode">边界函数计算的注册码</param>
        /// <returns></returns>
        public Boolean set_regDays(string temp_str6Code, string temp_strRegCode)
        {
            try
            {

                // The part of the registration code after the encoded 6Code is what gets stored.
                // The encoded prefix is 3 * (k + 1) characters for a k-character code, so 21 for a
                // 6-character code. Copies B to D add one to three extra n = 5 layers before
                // initi_regDays adds its own.
                initi_regDays(folder_str, true, "3",true,temp_strRegCode.Substring((get_ascii_str(temp_str6Code,3)).Length),5,"A");
                initi_regDays(folder_str, true, "3", true, get_ascii_str((temp_strRegCode.Substring((get_ascii_str(temp_str6Code, 3)).Length)), 5), 5, "B");
                initi_regDays(folder_str, true, "3", true, get_ascii_str(get_ascii_str((temp_strRegCode.Substring((get_ascii_str(temp_str6Code, 3)).Length)), 5), 5), 5, "C");
                initi_regDays(folder_str, true, "3", true, get_ascii_str(get_ascii_str(get_ascii_str((temp_strRegCode.Substring((get_ascii_str(temp_str6Code, 3)).Length)), 5), 5), 5), 5, "D");

                return true;
            }
            catch
            {
                return false;
            }
        }

        public Boolean set_regHours(string temp_str6Code, string temp_strRegCode)
        {
            try
            {

                // Same layering as set_regDays, stored under the regHours section.
                initi_regHours(folder_str, true, "3", true, temp_strRegCode.Substring((get_ascii_str(temp_str6Code, 3)).Length), 5, "A");
                initi_regHours(folder_str, true, "3", true, get_ascii_str((temp_strRegCode.Substring((get_ascii_str(temp_str6Code, 3)).Length)), 5), 5, "B");
                initi_regHours(folder_str, true, "3", true, get_ascii_str(get_ascii_str((temp_strRegCode.Substring((get_ascii_str(temp_str6Code, 3)).Length)), 5), 5), 5, "C");
                initi_regHours(folder_str, true, "3", true, get_ascii_str(get_ascii_str(get_ascii_str((temp_strRegCode.Substring((get_ascii_str(temp_str6Code, 3)).Length)), 5), 5), 5), 5, "D");

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 按照注册码的组成(半)，验证注册码是否可用
        /// </summary>
        /// <param name="temp_str6Code">机器中存储的6Code(A类)</param>
        /// <param name="temp_strRegCode">边界函数计算的注册码</param>
        /// <returns></returns>
        public Boolean compare_regCode(string temp_str6Code, string temp_strRegCode)
        {
            try
            {
                // A code is accepted when it begins with the encoded 6Code. The rest of the code
                // is not checked here.
                if (temp_strRegCode.Substring(0, (get_ascii_str(temp_str6Code,3)).Length) == get_ascii_str(temp_str6Code,3))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// 附属硬件信息加密算法函数
        /// </summary>
        public void initi_hard_info(String temp_folder, Boolean temp_bool, String temp_number, Boolean test_bool, String value_str, Int32 number_int)
        {
            // The key contains the hardware value itself, encoded with n = 5. A changed component
            // therefore looks up a different key and cannot match the earlier entry.
            normemex_ini500 inif = new normemex_ini500(create_directory(@"C:\WINDOWS\system32\", temp_folder, temp_bool, temp_number) + "sysinfo.ini");

            if (test_bool)
            {
                inif.IniWriteValue(
                get_ascii_str("hard_info", 3),
                get_ascii_str(temp_folder + "_hard_info_" + value_str, 5),
                get_ascii_str(value_str, number_int)
                );
            }
            else
            {
                inif.IniWriteValue(
                    get_ascii_str("hard_info", 3),
                    get_ascii_str(temp_folder + "_hard_info_" + value_str, 5),
                    value_str
                );
            }

        }

        public String get_hard_info(String temp_folder, Boolean temp_bool, String temp_number, Boolean test_bool, String value_str, Int32 number_int)
        {
            normemex_ini500 inif = new normemex_ini500(create_directory(@"C:\WINDOWS\system32\", temp_folder, temp_bool, temp_number) + "sysinfo.ini");

            String temp_str = "";

            if (test_bool)
            {
                temp_str = get_plaintext_str(inif.IniReadValue(get_ascii_str("hard_info", 3),
                                                               get_ascii_str(temp_folder + "_hard_info_" + value_str, 5)),
                                                                number_int);
            }
            else
            {
                temp_str = inif.IniReadValue(get_ascii_str("hard_info", 3),
                                             get_ascii_str(temp_folder + "_hard_info_" + value_str, 5));
            }

            return temp_str;

        }

        /// <summary>
        /// Fills hard_info_strArr slots 0 to 7 in a fixed order: CPU 0 and 1, board 2 and 3, disk 4
        /// and 5, OS 6 and 7.
        /// </summary>
        private void initi_hard_info_arr()
        {
            CPU_info();
            MB_info();
            DD_info();
            OS_info();
        }

        public void set_hard_info()
        {
            // Stores all 8 slots. A slot left null by a query that returned no instances fails to
            // encode and is stored as the sentinel instead.
            for (Int32 i = 0; i < 8; i++)
            {
                initi_hard_info(folder_str, true, "3", true, hard_info_strArr[i], 5);
            }
        }

        #region CPU、MB、DD、OS信息获取函数
        //CPU
        public void CPU_info()
        {
            try
            {
                ManagementClass mClass = new ManagementClass(WMIPath.Win32_Processor.ToString());
                ManagementObjectCollection mCollection = mClass.GetInstances();
                // With several instances, the last one enumerated wins.
                foreach (ManagementObject share in mCollection)
                {
                    hard_info_strArr[0] = "CPU编号：" + share.Properties["ProcessorId"].Value;
                    hard_info_strArr[1] = "CPU型号：" + share.Properties["Name"].Value;
                }
            }
            catch
            {
                // "ERROR" is stored and compared like any real value, so a query that fails the
                // same way every time still matches.
                hard_info_strArr[0] = "ERROR";
                hard_info_strArr[1] = "ERROR";
            }
        }

        //MB
        public void MB_info()
        {
            try
            {
                ManagementClass mClass = new ManagementClass(WMIPath.Win32_BaseBoard.ToString());
                ManagementObjectCollection mCollection = mClass.GetInstances();
                foreach (ManagementObject share in mCollection)
                {
                    hard_info_strArr[2] = "主板ID：" + share.Properties["SerialNumber"].Value;
                    hard_info_strArr[3] = "型号：" + share.Properties["Product"].Value;
                }
            }
            catch
            {
                hard_info_strArr[2] = "ERROR";
                hard_info_strArr[3] = "ERROR";
            }
        }

        //DD
        public void DD_info()
        {
            try
            {
                ManagementClass dClass = new ManagementClass(WMIPath.Win32_DiskDrive.ToString());
                ManagementObjectCollection dCollection = dClass.GetInstances();
                // Only the last disk enumerated is kept. A change in disk order can change which
                // one is recorded.
                foreach (ManagementObject share in dCollection)
                {
                    hard_info_strArr[4] = "硬盘SN：" + share.Properties["SerialNumber"].Value;
                    hard_info_strArr[5] = "型号：" + share.Properties["Model"].Value;
                }
            }
            catch
            {
                hard_info_strArr[4] = "ERROR";
                hard_info_strArr[5] = "ERROR";
            }

        }

        //OS
        public void OS_info()
        {
            try
            {
                ManagementClass oClass = new ManagementClass(WMIPath.Win32_OperatingSystem.ToString());
                ManagementObjectCollection oCollection = oClass.GetInstances();
                foreach (ManagementObject share in oCollection)
                {
                    hard_info_strArr[6] = "操作系统：" + share.Properties["Name"].Value;
                    hard_info_strArr[7] = "版本：" + share.Properties["Version"].Value;
                }
            }
            catch {
                hard_info_strArr[6] = "ERROR";
                hard_info_strArr[7] = "ERROR";
            }
        }

        #endregion


        /// <summary>
        /// 比较附属硬件信息
        /// </summary>
        /// <returns></returns>
        public Boolean compare_hard_info()
        {
            // Reads fresh hardware values first, then looks up the stored entry keyed by each one.
            initi_hard_info_arr();

            //1.判断四要素是否符合

            String[] hard_info_temp_arr = new String[8];
            Int32 count = 0;

            for (Int32 i = 0; i < 8; i++)
            {
                hard_info_temp_arr[i] = get_hard_info(folder_str, true, "3", true, hard_info_strArr[i], 5);
            }

            for (Int32 j = 0; j < 8; j++)
            {
                if (hard_info_temp_arr[j] == hard_info_strArr[j])
                {
                    count++;
                }
            }

            // Any 4 of the 8 values are enough, so some hardware changes are tolerated without
            // failing the check.
            if (count >= 4)
            {
                return true;
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// Last-run time. It is compared to now by compare_lastDate to catch the clock moving
        /// backwards.
        /// </summary>
        public void initi_last_date(String temp_folder, Boolean temp_bool, String temp_number, Boolean a_p_test_bool, String value_str)
        {
            normemex_ini500 inif = new normemex_ini500(create_directory(@"C:\WINDOWS\system32\", temp_folder, temp_bool, temp_number) + "sysinfo.ini");

            if (a_p_test_bool)
            {

                inif.IniWriteValue(
                    get_ascii_str("last_date", 3),
                    get_ascii_str(temp_folder + "_last_date", 3),
                    value_str
                );
            }
            else
            {

                inif.IniWriteValue(
                    get_ascii_str("last_date", 3),
                    get_ascii_str(temp_folder + "_last_date", 3),
                    get_ascii_str(value_str, 3)
                );
            }
        }

        public String get_last_date(String temp_folder, Boolean temp_bool, String temp_number)
        {
            normemex_ini500 inif = new normemex_ini500(create_directory(@"C:\WINDOWS\system32\", temp_folder, temp_bool, temp_number) + "sysinfo.ini");

            String temp_str = inif.IniReadValue(get_ascii_str("last_date", 3),
                                                 get_ascii_str(temp_folder + "_last_date", 3));

            return get_plaintext_str(temp_str, 3);
        }

        //计算时间相差的分钟数
        private Int32 get_mins(String dateTime_nowStr, String dateTime_setStr)
        {
            // Whole minutes from the second time to the first, truncated toward zero.
            return (Int32)(Convert.ToDateTime(dateTime_nowStr) - Convert.ToDateTime(dateTime_setStr)).TotalMinutes;
        }

        //计算时间相差的小时数
        private Int32 get_hours(String dateTime_nowStr, String dateTime_setStr)
        {
            return (Int32)(Convert.ToDateTime(dateTime_nowStr) - Convert.ToDateTime(dateTime_setStr)).TotalHours;
        }

        /// <summary>
        /// Passes when now is not earlier than the stored last-run time. Truncation lets a gap of
        /// less than one minute backwards still pass.
        /// </summary>
        public Boolean compare_lastDate(String dateTime_nowStr)
        {
            Int32 result_int = 0;

            try
            {
                DateTime date_now = DateTime.Parse(dateTime_nowStr);
                DateTime date_set = DateTime.Parse(get_last_date(folder_str, true, "3"));
                result_int = get_mins(date_now.ToString("yyyy-MM-dd HH:mm:ss"), date_set.ToString("yyyy-MM-dd HH:mm:ss"));

                if (result_int >= 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// 获取当前时间函数
        /// </summary>
        /// <returns>返回当前时间(字符串类型)</returns>
        public String get_dateTime_nowStr()
        {
            //获取当前系统的时间

            String temp_str = System.DateTime.Now.Year.ToString().PadLeft(4, '0')
                              + "-"
                              + System.DateTime.Now.Month.ToString().PadLeft(2, '0')
                              + "-"
                              + System.DateTime.Now.Day.ToString().PadLeft(2, '0')
                              + " "
                              + System.DateTime.Now.Hour.ToString().PadLeft(2, '0')
                              + ":"
                              + System.DateTime.Now.Minute.ToString().PadLeft(2, '0')
                              + ":"
                              + System.DateTime.Now.Second.ToString().PadLeft(2, '0');

            return temp_str;
        }

        /// <summary>
        /// 综合判断A类注册码
        /// </summary>
        /// <returns></returns>
        public Boolean all_test_bool() {

            if (compare_hard_info())
            {
                if (compare_lastDate(get_dateTime_nowStr()))
                {
                    // The last-run time is updated as soon as the clock check passes, even if the
                    // later checks fail.
                    initi_last_date(folder_str, true, "3", true, get_ascii_str(get_dateTime_nowStr(), 3));
                    if (compare_regDays())
                    {
                        if (compare_date_days(get_dateTime_nowStr()))
                        {
                            return true;
                        }
                        else
                        {
                            MessageBox.Show("错误代码:0X00004", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return false;
                        }
                    }
                    else
                    {
                        MessageBox.Show("错误代码:0X00003", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }

                }
                else
                {
                    MessageBox.Show("错误代码:0X00002", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
            }
            else
            {
                MessageBox.Show("错误代码:0X00001", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                return false;
            }
        }
        /// <summary>
        /// 综合判断A类注册码
        /// </summary>
        /// <returns></returns>
        public Boolean noLastDate_all_test_bool()
        {


            if (compare_hard_info())
            {
                if (compare_regDays())
                {
                    if (compare_date_days(get_dateTime_nowStr()))
                    {
                        initi_last_date(folder_str, true, "3", true, get_ascii_str(get_dateTime_nowStr(), 3));
                        return true;
                    }
                    else
                    {
                        MessageBox.Show("错误代码:0X00004", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }
                }
                else
                {
                    MessageBox.Show("错误代码:0X00003", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
            }
            else
            {
                MessageBox.Show("错误代码:0X00001", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                return false;
            }
        }

        /// <summary>
        /// 综合判断A类注册码
        /// </summary>
        /// <returns></returns>
        public Boolean tryHours_all_test_bool()
        {


            if (compare_hard_info())
            {
                if (compare_lastDate(get_dateTime_nowStr()))
                {
                    initi_last_date(folder_str, true, "3", true, get_ascii_str(get_dateTime_nowStr(), 3));
                    if (compare_regHours())
                    {
                        if (compare_date_hours(get_dateTime_nowStr()))
                        {
                            return true;
                        }
                        else
                        {
                            MessageBox.Show("错误代码:0X00004", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return false;
                        }
                    }
                    else
                    {
                        MessageBox.Show("错误代码:0X00003", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }

                }
                else
                {
                    MessageBox.Show("错误代码:0X00002", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
            }
            else
            {
                MessageBox.Show("错误代码:0X00001", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                return false;
            }
        }

        /// <summary>
        /// 综合判断P类注册码
        /// </summary>
        /// <returns></returns>
        public Boolean only_RegDays_test_bool()
        {

            if (compare_regDays())
            {
                if (compare_date_days(get_dateTime_nowStr()))
                {
                    return true;
                }
                else
                {
                    MessageBox.Show("错误代码:0X00004", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
            }
            else
            {
                MessageBox.Show("错误代码:0X00003", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

        }

        /// <summary>
        /// 综合判断A类注册码
        /// </summary>
        /// <returns></returns>
        public Boolean RegDays_LastDate_test_bool()
        {

            if (compare_lastDate(get_dateTime_nowStr()))
            {
                initi_last_date(folder_str, true, "3", true, get_ascii_str(get_dateTime_nowStr(), 3));
                if (compare_regDays())
                {
                    if (compare_date_days(get_dateTime_nowStr()))
                    {
                        return true;
                    }
                    else
                    {
                        MessageBox.Show("错误代码:0X00004", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }
                }
                else
                {
                    MessageBox.Show("错误代码:0X00003", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }

            }
            else
            {
                MessageBox.Show("错误代码:0X00002", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

        }

        #endregion

        #region 初始化&单文件函数

        /// <summary>
        /// Base name for the storage folder and the prefix of every stored key. Changing it leaves
        /// data stored under the old name unreachable.
        /// </summary>
        String folder_str = "normemex_FF";
        /// <summary>
        /// Eight slots, indexed as described at initi_hard_info_arr. set_hard_info and
        /// compare_hard_info both assume exactly 8.
        /// </summary>
        String[] hard_info_strArr = new String[8];

        #endregion

        #region 枚举字段

        /// <summary>
        /// Member names are used through ToString as WMI class names, so they must match those
        /// names exactly. Only Win32_Processor, Win32_BaseBoard, Win32_DiskDrive and
        /// Win32_OperatingSystem are queried here.
        /// </summary>
        public enum WMIPath
        {
            Win32_Processor,                        // CPU 处理器

            Win32_PhysicalMemory,                   // 物理内存条

            Win32_Keyboard,                         // 键盘

            Win32_PointingDevice,                   // 点输入设备，包括鼠标。

            Win32_FloppyDrive,                      // 软盘驱动器

            Win32_DiskDrive,                        // 硬盘驱动器

            Win32_CDROMDrive,                       // 光盘驱动器

            Win32_BaseBoard,                        // 主板

            Win32_BIOS,                             // BIOS 芯片

            Win32_ParallelPort,                     // 并口

            Win32_SerialPort,                       // 串口

            Win32_SerialPortConfiguration,          // 串口配置

            Win32_SoundDevice,                      // 多媒体设置，一般指声卡。

            Win32_SystemSlot,                       // 主板插槽 (ISA & PCI & AGP)

            Win32_USBController,                    // USB 控制器

            Win32_NetworkAdapter,                   // 网络适配器

            Win32_NetworkAdapterConfiguration,      // 网络适配器设置

            Win32_Printer,                          // 打印机

            Win32_PrinterConfiguration,             // 打印机设置

            Win32_PrintJob,                         // 打印机任务

            Win32_TCPIPPrinterPort,                 // 打印机端口

            Win32_POTSModem,                        // MODEM

            Win32_POTSModemToSerialPort,            // MODEM 端口

            Win32_DesktopMonitor,                   // 显示器

            Win32_DisplayConfiguration,             // 显卡

            Win32_DisplayControllerConfiguration,   // 显卡设置

            Win32_VideoController,                  // 显卡细节。

            Win32_VideoSettings,                    // 显卡支持的显示模式。

            Win32_TimeZone,                         // 时区

            Win32_SystemDriver,                     // 驱动程序

            Win32_DiskPartition,                    // 磁盘分区

            Win32_LogicalDisk,                      // 逻辑磁盘

            Win32_LogicalDiskToPartition,           // 逻辑磁盘所在分区及始末位置。

            Win32_LogicalMemoryConfiguration,       // 逻辑内存配置

            Win32_PageFile,                         // 系统页文件信息

            Win32_PageFileSetting,                  // 页文件设置

            Win32_BootConfiguration,                // 系统启动配置

            Win32_ComputerSystem,                   // 计算机信息简要

            Win32_OperatingSystem,                  // 操作系统信息

            Win32_StartupCommand,                   // 系统自动启动程序

            Win32_Service,                          // 系统安装的服务

            Win32_Group,                            // 系统管理组

            Win32_GroupUser,                        // 系统组帐号

            Win32_UserAccount,                      // 用户帐号

            Win32_Process,                          // 系统进程

            Win32_Thread,                           // 系统线程

            Win32_Share,                            // 共享

            Win32_NetworkClient,                    // 已安装的网络客户端

            Win32_NetworkProtocol                   // 已安装的网络协议

        }

        #endregion
    }
}
