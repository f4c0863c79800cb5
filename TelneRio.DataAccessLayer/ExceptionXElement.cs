using System;
using System.Xml.Linq;



namespace TelneRio.DataAccessLayer
{
    public partial class ExceptionXElement : XElement
    {
        /// <summary>
        /// Passes false as the second argument to the two-argument constructor.
        /// </summary>
        public ExceptionXElement(Exception exception)
            : this(exception, false)
        {
        }

        /// <summary>
        /// An Exception element with the exception's type, its message, its stack trace unless
        /// omitirStackTrace is true, and its inner exception nested the same way.
        /// </summary>
        public ExceptionXElement(Exception exception, bool omitirStackTrace)
            : base("Exception",
                   new XAttribute("Type", exception.GetType().FullName),
                   new XElement("Message", exception.Message),
                   omitirStackTrace || exception.StackTrace == null ? null : new XElement("StackTrace", exception.StackTrace),
                   exception.InnerException == null ? null : new ExceptionXElement(exception.InnerException, omitirStackTrace))
        {
        }
    }
}
