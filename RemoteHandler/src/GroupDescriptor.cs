using System;

namespace ControlConfigHandler
{
    /// <summary>
    /// A named group of remote controls. The ID is unique and never "0", which the configuration
    /// form reserves for its "Add new" entry.
    /// </summary>
    public class GroupDescriptor
    {
        public string Name { get; set; }

        public string ID { get; set; }

        public GroupDescriptor(string name)
        {
            Name = name;
            ID = Guid.NewGuid().ToString("N");
        }
    }
}
