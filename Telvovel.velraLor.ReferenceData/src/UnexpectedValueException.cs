using System;

namespace Telvovel.velraLor.ReferenceData
{
    /// <summary>
    /// An enum value or a string that a switch does not handle. Callers throw what Create returns.
    /// </summary>
    public class UnexpectedValueException : Exception
    {
        private UnexpectedValueException(string message) : base(message) { }

        public static UnexpectedValueException Create<T>(T value)
        {
            return new UnexpectedValueException($"Unexpected value {typeof(T).Name} '{value}'");
        }
    }
}
