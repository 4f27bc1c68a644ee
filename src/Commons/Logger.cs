/*
 * Appends single lines to text log files, or rewrites them whole, through one lazily created
 * shared Logger instance. Each write maps the path through SSCommon.LocalPath, opens a
 * StreamWriter in SSCommon.g_FileFormatEncoding and closes it before returning. One static writer
 * lock serializes these writes across threads.
 */
using System;
using System.IO;
using System.Threading;

namespace SupervisionTool.Commons
{
    class Logger
    {
        /// <summary>
        /// Volatile so the double-checked lock never hands out a half-constructed instance.
        /// </summary>
        private static volatile Logger instance;
        private static object syncRoot = new Object();
        private static ReaderWriterLock rwl = new ReaderWriterLock();

        private Logger()
        {
        }

        public static Logger Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // Checked again because another thread may have created the instance while
                        // this one waited for the lock.
                        if (instance == null)
                        {
                            instance = new
                                Logger();
                        }
                    }
                }
                return instance;
            }
        }

        /**
         * @brief ログ書き込み
         */
        public void log(string strPath, string msg)
        {
            rwl.AcquireWriterLock(Timeout.Infinite);
            try
            {
                // Append mode (true) keeps earlier lines and creates the file if absent.
                using (StreamWriter writer = new StreamWriter(SSCommon.LocalPath(strPath), true, SSCommon.g_FileFormatEncoding))
                {
                    // 結果をログファイルに書き込む
                    writer.WriteLine(msg);
                }
            }

            finally
            {
                rwl.ReleaseWriterLock();
            }

        }

        /**
        * @brief ログ全体書き込み
        */
        public void log_save(string strPath, string[] strLines)
        {
            rwl.AcquireWriterLock(Timeout.Infinite);
            try
            {
                // line 毎にデータ処理する。
                using (StreamWriter writer = new StreamWriter(SSCommon.LocalPath(strPath), false, SSCommon.g_FileFormatEncoding))
                {
                    for (int i = 0; i < strLines.Length; i++)
                    {
                        // 結果をログファイルに書き込む
                        writer.WriteLine(strLines[i]);
                    }
                }
            }
            finally
            {
                rwl.ReleaseWriterLock();
            }
        }
    }
}
