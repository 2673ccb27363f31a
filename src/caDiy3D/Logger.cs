/*
 * Single shared logger that appends an exception to the error log named after the running
 * executable, without its extension.
 */
using System;

namespace caDiy3D
{
    /// <summary>
    /// 例外のログ: エラーログ (実行ファイル名のログ、エラーログビューアが開くもの) へ書き足す
    /// </summary>
    internal class Logger
    {
        private static readonly Logger s_Instance = new Logger();

        public static Logger GetInstance()
        {
            return s_Instance;
        }

        public void WriteException(Exception ex)
        {
            caDIY3D_ErrorLog.ErrorLog.Write(System.IO.Path.GetFileNameWithoutExtension(System.Windows.Forms.Application.ExecutablePath), ex);
        }
    }
}
