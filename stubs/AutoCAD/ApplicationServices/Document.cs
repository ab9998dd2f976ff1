// Stand-in for AutoCAD's managed API: an open drawing; strings sent to its command line are kept in order.
using System.Collections.Generic;

namespace Autodesk.AutoCAD.ApplicationServices
{
    public class Document
    {
        public Document(string name)
        {
            Name = name;
        }

        public string Name { get; }

        /// <summary>What the host's command line has received, oldest first.</summary>
        public List<string> CommandLine { get; } = new List<string>();

        public void SendStringToExecute(string command, bool activate, bool wrapUpInactiveDoc, bool echoCommand)
        {
            CommandLine.Add(command);
        }
    }
}
