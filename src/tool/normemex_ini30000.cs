using System;

namespace tool
{
    /// <summary>
    /// INI文件读写类（读取缓冲区30000个字符）
    /// </summary>
    class normemex_ini30000 : normemex_ini500
    {
        public normemex_ini30000(String INIPath) : base(INIPath, 30000)
        {
        }
    }
}
