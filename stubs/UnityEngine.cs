// A plain stand-in for the game's engine, not the engine: only the members that the mod and the
// tests call.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum LogType
    {
        Log ,
        Warning
    }

    // Full comes first, so that it is the default.
    public enum StackTraceLogType
    {
        Full ,
        None
    }

    public static class Application
    {
        private static Dictionary<LogType , StackTraceLogType> stackTraceLogTypes = new Dictionary<LogType , StackTraceLogType>();

        public static void SetStackTraceLogType( LogType _logType , StackTraceLogType _stackTraceType )
        {
            stackTraceLogTypes[_logType] = _stackTraceType;
        }

        public static StackTraceLogType GetStackTraceLogType( LogType _logType )
        {
            return stackTraceLogTypes.GetValueOrDefault( _logType );
        }
    }
}
