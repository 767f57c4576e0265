/*
 * Turns command-line tokens into a dictionary. A token starting with '-' becomes a key without the
 * dash, and the next non-key token becomes its value. For example, "-in a.mp4 -v" gives in = a.mp4
 * and v = null. Blank tokens are skipped, and any exception is logged with the dictionary built so
 * far returned.
 */
using System;
using System.Collections.Generic;

namespace LORMETO.MessagePro
{
    /// <summary>
    /// 执行路径的参数扫描器
    /// </summary>
    public class ArgvManager
    {
        /// <summary>
        /// 获取参数字典
        /// </summary>
        /// <param name="argv"></param>
        /// <returns></returns>
        public static Dictionary<string, string> GetParameters(string[] argv)
        {
            Dictionary<string, string> parameters = null;
            try
            {
                //上一个参数是否是变量名
                bool isLastArgvParm = false;

                string lastArgv = null;
                parameters = new Dictionary<string, string>();
                foreach (string item in argv)
                {
                    if(item == null || string.IsNullOrEmpty(item.Trim()) )
                    {
                        continue;
                    }

                    // Single-character tokens are dropped unless a value is pending, so "-o 1"
                    // still gives o = 1.
                    if (item.Length < 2 && !isLastArgvParm)
                    {
                        continue;
                    }

                    //参数前的"-"符号
                    if (item[0] == '-')
                    {
                        lastArgv = item.Substring(1);
                        // A repeated key is reset to null and takes the next value, so its last
                        // occurrence wins.
                        parameters[lastArgv] = null;
                        isLastArgvParm = true;
                    }
                    else if (isLastArgvParm && !string.IsNullOrEmpty(lastArgv))
                    {
                        // Tokens with no key pending are ignored; a token starting with '-' always
                        // becomes a key, never a value.
                        parameters[lastArgv] = item;
                        isLastArgvParm = false;
                    }
                }

            }
            catch (Exception ex)
            {
                LogManager.WriteLineError("Failed to parse argv, error:\n" + ex.Message);
            }
            return parameters;
        }
    }
}
