/*
 * Builds an NLog setup sending Debug through Fatal messages to a per-day file in a logs folder
 * under Constantes.MainPath, then returns a logger after writing a start entry.
 */
using System;
using System.IO;
using System.Windows.Forms;
using NLog;

namespace Tortavel
{
	public class MyLogger
	{
		public static NLog.Logger Create(string name)
		{
			NLog.Config.LoggingConfiguration loggingConfiguration = NLog.LogManager.Configuration ?? new NLog.Config.LoggingConfiguration();
            string dirPath = Constantes.MainPath + @"\" + "logs";
            // Target file
			if (!Directory.Exists(dirPath))
            {
				Directory.CreateDirectory(dirPath);
            }
			NLog.Targets.FileTarget fileTarget = new NLog.Targets.FileTarget("target2_" + name)
			{
				FileName = Path.Combine(dirPath, name + "_${shortdate}.log"),
				Layout = "${longdate} ${level:uppercase=true} ${message}"
			};
            if (loggingConfiguration.FindTargetByName("target2_" + name) == null)
            {
                loggingConfiguration.AddRule(LogLevel.Debug, LogLevel.Fatal, fileTarget, name);
            }
			// The rules of earlier calls are kept; each name writes only to its own file.
			NLog.LogManager.Configuration = loggingConfiguration;

			// Internal log file
			NLog.Common.InternalLogger.LogFile = Path.Combine(dirPath, "nlog-internal_" + DateTime.Today.ToString("yyyy-MM-dd") + ".log");
			NLog.Common.InternalLogger.LogLevel = LogLevel.Debug;

			NLog.Logger logger = LogManager.GetLogger(name);

			logger.Info("Iniciado log.");
            return logger;
		}
	}
}
