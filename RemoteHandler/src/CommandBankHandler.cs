/*
 * Parses an XML string into a list of Command objects, each with a name, description and variable,
 * and with the element's text as the command body. The constructor stores the string and parses it
 * at once. Read parses the stored string again and returns a fresh list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.IO;

namespace RemoteHandler
{
    public class CommandBankHandler
    {
        private string _XMLContent;

        public List<Command> Commands { get; set; }

        public CommandBankHandler(string xmlcontent)
        {
            this._XMLContent = xmlcontent;
            this.Commands = this.Read();

        }

        public List<Command> Read()
        {
            List<Command> commands = new List<Command>();
            XmlSerializer serializer = new XmlSerializer(typeof(List<Command>), new XmlRootAttribute("Commands"));
            TextReader reader = new StringReader(this._XMLContent);
            // DTDs are ignored and no resolver is set, so the parser loads no external documents
            // or entities.
            XmlReaderSettings settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null };
            XmlReader xmlReader = XmlReader.Create(reader, settings);

            // Malformed XML, or a root other than Commands, makes Deserialize throw
            // InvalidOperationException.
            commands = (List<Command>)serializer.Deserialize(xmlReader);
            reader.Close();

            return commands;
        }

        [Serializable]
        [XmlRoot("Command")]
        public class Command
        {
            [XmlAttribute("Name")]
            public string Name { get; set; } = "";

            [XmlText]
            public string CommandText { get; set; } = "";

            [XmlAttribute("Description")]
            public string Description { get; set; } = "";

            [XmlAttribute("Variable")]
            public string Variable { get; set; } = "";

            public override string ToString()
            {
                return this.Name;
            }
        }



    }
}
