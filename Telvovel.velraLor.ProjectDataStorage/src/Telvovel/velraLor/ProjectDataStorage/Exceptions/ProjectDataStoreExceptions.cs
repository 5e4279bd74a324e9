/*
 * Exception types raised by the project data store, all derived from one common base.
 */
using System;
namespace Telvovel.velraLor.ProjectDataStorage.Exceptions
{
    /// <summary>
    /// Abstract, so it is only thrown through a subclass, but callers can catch every store error
    /// here.
    /// </summary>
    public abstract class ProjectDataStoreException : Exception
    {
        public ProjectDataStoreException() : base() { }
        public ProjectDataStoreException(string message) : base(message) { }
    }

    public class MismatchedApplicationIdentierException : ProjectDataStoreException
    {
        public MismatchedApplicationIdentierException(string message) : base(message) { }
    }


    public class NoConverterFoundException : ProjectDataStoreException
    {
        public NoConverterFoundException(string message) : base(message) { }
    }


    public class IllegalOperationException : ProjectDataStoreException
    {
        public IllegalOperationException(string message) : base(message) { }
    }
}
