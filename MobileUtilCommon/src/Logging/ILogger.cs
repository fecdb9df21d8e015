/*
 * Logging contract with four severity levels, each taking a format string plus arguments; Error
 * also has an overload that takes an exception.
 */
using System;

namespace Mobile.Util.Common.Logging
{
    public interface ILogger
    { 
        void Debug(string message, params object[] paramList);

        void Info(string message, params object[] paramList);

        void Warn(string message, params object[] paramList);

        void Error(string message, params object[] paramList);

        void Error(Exception exception, string message, params object[] paramList);
    }
}
