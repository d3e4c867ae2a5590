/*
 * Gives the program one shared log4net logger through LogWriter.Log. The static constructor sets
 * up log4net's basic configuration when nothing has configured it yet, and Logger maps a LogType
 * to the log4net level used to write an exception.
 */
using System;
using log4net;
using log4net.Config;

namespace TELSALIA.LogLib
{
    /// <summary>
    /// 日志类：交给log4net写日志
    /// </summary>
    public static class LogWriter
    {
        /// <summary>
        /// 日志类型
        /// </summary>
        public enum LogType
        {
            Debug,
            Info,
            Warn,
            Error,
            Fatal
        }

        /// <summary>
        /// 日志记录器
        /// </summary>
        public static readonly Logger Log = new Logger(LogManager.GetLogger(typeof(LogWriter)));

        /// <summary>
        /// Runs once, before LogWriter is first used; a configuration that was loaded earlier stays
        /// in place because the fallback is applied only when the repository is not yet configured.
        /// </summary>
        static LogWriter()
        {
            if (!LogManager.GetRepository().Configured)
            {
                BasicConfigurator.Configure();
            }
        }

        public class Logger
        {
            private readonly ILog _log;

            /// <summary>
            /// Internal, so code outside this assembly can only use the shared LogWriter.Log
            /// instance.
            /// </summary>
            internal Logger(ILog log)
            {
                _log = log;
            }

            /// <summary>
            /// Writes the message as an error entry, with no exception attached.
            /// </summary>
            public void Error(object message)
            {
                _log.Error(message);
            }

            /// <summary>
            /// Logs ex.Message at the level chosen by type, attaching ex itself for its details; ex
            /// must not be null because its Message is read. Error, and any value outside the five
            /// names, use the default branch, so (LogType)42 is written as an error.
            /// </summary>
            public void WriteLog(Exception ex, LogType type)
            {
                switch (type)
                {
                    case LogType.Debug: _log.Debug(ex.Message, ex); break;
                    case LogType.Info: _log.Info(ex.Message, ex); break;
                    case LogType.Warn: _log.Warn(ex.Message, ex); break;
                    case LogType.Fatal: _log.Fatal(ex.Message, ex); break;
                    default: _log.Error(ex.Message, ex); break;
                }
            }
        }
    }
}
