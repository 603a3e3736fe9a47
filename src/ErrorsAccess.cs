/*
 * Appends an exception's local time, message and stack trace to Errors.log in the program's base
 * folder, and the shown catch blocks log through it.
 */
using System;
using System.IO;

namespace DORTATEC
{
    /// <summary>
    /// 错误日志
    /// </summary>
    public class ErrorsAccess
    {
        /// <summary>
        /// 把异常的时间、信息和堆栈追加到程序目录下的日志文件
        /// </summary>
        public static void Write(Exception exc)
        {
            string strLogFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Errors.log");
            // AppendAllText creates the file on first use, and the stack trace is written on the
            // line after the message.
            File.AppendAllText(strLogFile, string.Format("{0:yyyy-MM-dd HH:mm:ss} {1}{2}{3}{2}", DateTime.Now, exc.Message, Environment.NewLine, exc.StackTrace));
        }
    }
}
