/*
 * Exceptions of the zip project container, all deriving from the abstract ZipContainerException so
 * callers can catch them in one place. Only the base has an inner-exception constructor.
 * FileInUseException takes no message, and each other subclass takes only a message. This
 * FileNotFoundException is a different type from System.IO.FileNotFoundException, so a catch of
 * the System.IO type does not catch it.
 */
using System;
namespace Telvovel.velraLor.ProjectDataStorage.Exceptions
{
    public abstract class ZipContainerException : Exception
    {
        public ZipContainerException() : base() { }
        public ZipContainerException(string message) : base(message) { }
        public ZipContainerException(string message, Exception innerException) : base(message, innerException) { }
    }

    public class ContainerContentsInvalid : ZipContainerException
    {
        public ContainerContentsInvalid(string message) : base(message) { }
    }

    public class UnknownContainerVersion : ZipContainerException
    {
        public UnknownContainerVersion(string message) : base(message) { }
    }

    public class ZipException : ZipContainerException
    {
        public ZipException(string message) : base(message) { }
    }

    public class FileNotFoundException : ZipContainerException
    {
        public FileNotFoundException(string message) : base(message) { }
    }

    public class FileExistsException : ZipContainerException
    {
        public FileExistsException(string message) : base(message) { }
    }

    public class FileInUseException : ZipContainerException
    {
        public FileInUseException() : base() { }
    }
}
