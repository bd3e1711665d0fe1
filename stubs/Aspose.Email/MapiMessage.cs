// Stand-in for Aspose.Email's MAPI item classes. An item is an <Item> element of the stand-in's
// own plain XML store: its Class attribute is the message class, every other attribute a property.
using System;
using System.Globalization;
using System.Xml.Linq;

namespace Aspose.Email.Outlook
{
    public class MapiMessage
    {
        internal readonly XElement Element;

        internal MapiMessage(XElement element)
        {
            Element = element;
        }

        public DateTime DeliveryTime { get { return Date("DeliveryTime"); } }

        public DateTime ClientSubmitTime { get { return Date("ClientSubmitTime"); } }

        /// <summary>
        /// The typed item for this message's class, or the message itself for any other class.
        /// </summary>
        public MapiMessage ToMapiMessageItem()
        {
            switch ((string)Element.Attribute("Class"))
            {
                case "IPM.Contact": return new MapiContact(Element);
                case "IPM.Appointment": return new MapiCalendar(Element);
                case "IPM.Task": return new MapiTask(Element);
                case "IPM.StickyNote": return new MapiNote(Element);
                case "IPM.Activity": return new MapiJournal(Element);
                default: return this;
            }
        }

        /// <summary>
        /// A date the item lacks reads as 1 January 1900.
        /// </summary>
        protected DateTime Date(string name)
        {
            string value = (string)Element.Attribute(name);
            return value == null ? new DateTime(1900, 1, 1) : DateTime.Parse(value, CultureInfo.InvariantCulture);
        }
    }

    public class MapiContact : MapiMessage
    {
        internal MapiContact(XElement element) : base(element) { }
    }

    public class MapiCalendar : MapiMessage
    {
        internal MapiCalendar(XElement element) : base(element) { }

        public DateTime StartDate { get { return Date("StartDate"); } }
    }

    public class MapiTask : MapiMessage
    {
        internal MapiTask(XElement element) : base(element) { }

        public DateTime StartDate { get { return Date("StartDate"); } }
    }

    public class MapiNote : MapiMessage
    {
        internal MapiNote(XElement element) : base(element) { }

        public DateTime CreationDate { get { return Date("CreationDate"); } }
    }

    public class MapiJournal : MapiMessage
    {
        internal MapiJournal(XElement element) : base(element) { }

        public DateTime StartTime { get { return Date("StartTime"); } }
    }
}
