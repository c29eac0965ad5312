using System.Xml;

namespace ItemModels
{
    /// <summary>
    /// Finding elements in XML documents
    /// </summary>
    internal static class XmlHelper
    {
        /// <summary>
        /// First of the given nodes that has the given name
        /// </summary>
        /// <param name="name">Name of the node</param>
        /// <param name="nodes">Nodes to look among, such as a document's child nodes</param>
        /// <returns>The node, or null when none has the name</returns>
        internal static XmlNode FindNode(string name, XmlNodeList nodes)
        {
            foreach (XmlNode node in nodes)
            {
                if (node.Name == name)
                {
                    return node;
                }
            }
            return null;
        }
    }
}
