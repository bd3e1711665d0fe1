// Stand-in for Aspose.Email's PST classes. It keeps a "PST" in its own plain XML format, not
// Outlook's: nested <Folder Name="..."> elements under <PersonalStorage>, each holding <Item>
// elements. Every change is written to the file at once.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Aspose.Email.Outlook;

namespace Aspose.Email.Outlook.Pst
{
    public enum FileFormatVersion { Unicode }

    public enum StandardIpmFolder { Contacts, Appointments, Drafts, Inbox, Journal, Notes, Outbox, SentItems, Tasks }

    public class PersonalStorage : IDisposable
    {
        private readonly string path;
        private readonly XDocument document;

        private PersonalStorage(string path, XDocument document)
        {
            this.path = path;
            this.document = document;
        }

        public static PersonalStorage FromFile(string path)
        {
            XDocument document = XDocument.Load(path);
            if (document.Root.Name != "PersonalStorage")
                throw new InvalidDataException(path + " is not a PersonalStorage file.");
            return new PersonalStorage(path, document);
        }

        /// <summary>
        /// The version argument is ignored and the file is plain XML in this stub; Aspose.Email
        /// writes a real PST of the given format.
        /// </summary>
        public static PersonalStorage Create(string path, FileFormatVersion version)
        {
            PersonalStorage storage = new PersonalStorage(path, new XDocument(new XElement("PersonalStorage")));
            storage.Save();
            return storage;
        }

        public FolderInfo RootFolder { get { return new FolderInfo(this, document.Root); } }

        /// <summary>
        /// The folder type is ignored in this stub, which adds a plain subfolder of that name;
        /// Aspose.Email creates the standard folder of that type.
        /// </summary>
        public FolderInfo CreatePredefinedFolder(string name, StandardIpmFolder folder)
        {
            return RootFolder.AddSubFolder(name);
        }

        public MapiMessage ExtractMessage(MessageInfo info)
        {
            return new MapiMessage(info.Element);
        }

        internal void Save()
        {
            document.Save(path);
        }

        /// <summary>
        /// Disposing does nothing in this stub, as each change is already saved; Aspose.Email
        /// releases the open file here.
        /// </summary>
        public void Dispose()
        {
        }
    }

    public class FolderInfo
    {
        private readonly PersonalStorage storage;
        private readonly XElement element;

        internal FolderInfo(PersonalStorage storage, XElement element)
        {
            this.storage = storage;
            this.element = element;
        }

        public string DisplayName { get { return (string)element.Attribute("Name") ?? string.Empty; } }

        public int ContentCount { get { return element.Elements("Item").Count(); } }

        public bool HasSubFolders { get { return element.Elements("Folder").Any(); } }

        public FolderInfoCollection GetSubFolders()
        {
            FolderInfoCollection folders = new FolderInfoCollection();
            folders.AddRange(element.Elements("Folder").Select(e => new FolderInfo(storage, e)));
            return folders;
        }

        /// <summary>
        /// The subfolder of exactly that name, or null when there is none.
        /// </summary>
        public FolderInfo GetSubFolder(string name)
        {
            return GetSubFolders().Find(f => f.DisplayName == name);
        }

        public FolderInfo AddSubFolder(string name)
        {
            XElement folder = new XElement("Folder", new XAttribute("Name", name));
            element.Add(folder);
            storage.Save();
            return new FolderInfo(storage, folder);
        }

        /// <summary>
        /// The path from the root, such as "\Inbox\Work".
        /// </summary>
        public string RetrieveFullPath()
        {
            return element.Parent == null ? string.Empty : new FolderInfo(storage, element.Parent).RetrieveFullPath() + "\\" + DisplayName;
        }

        public MessageInfoCollection GetContents()
        {
            return GetContents(0, ContentCount);
        }

        public MessageInfoCollection GetContents(int startIndex, int count)
        {
            MessageInfoCollection messages = new MessageInfoCollection();
            messages.AddRange(element.Elements("Item").Skip(startIndex).Take(count).Select(e => new MessageInfo(e)));
            return messages;
        }

        public void AddMessage(MapiMessage message)
        {
            element.Add(new XElement(message.Element));
            storage.Save();
        }

        public void AddMapiMessageItem(MapiMessage item)
        {
            AddMessage(item);
        }
    }

    public class FolderInfoCollection : List<FolderInfo>
    {
    }

    public class MessageInfo
    {
        internal readonly XElement Element;

        internal MessageInfo(XElement element)
        {
            Element = element;
        }
    }

    public class MessageInfoCollection : List<MessageInfo>
    {
    }

    public class StorageProcessedEventArgs : EventArgs
    {
        public string FileName { get; set; }
    }

    public class ItemMovedEventArgs : EventArgs
    {
        public FolderInfo DestinationFolder { get; set; }
    }
}
