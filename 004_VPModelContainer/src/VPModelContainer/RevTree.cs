/*
 * Holds a dictionary from string keys to lists of VMPart, starting empty, with an empty parent ID
 * string.
 */
using System.Collections.Generic;
using System.Windows.Media.Media3D;
using System.Windows;
namespace VPModelContainer
{
    public class RevTree
    {
        public Dictionary<string, List<VMPart>> rTree;
        private string m_parentID;
        public RevTree()
        {
            rTree = new Dictionary<string, List<VMPart>>();
            m_parentID = "";
        }
    }
}
