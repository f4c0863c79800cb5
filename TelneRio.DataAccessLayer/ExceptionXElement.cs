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
    }
}
