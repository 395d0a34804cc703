/*
 * Base node for the business view tree, made of a type tag and an array of child nodes. Childs
 * starts null rather than empty, so reading Childs.Length on a leaf throws.
 */
using System;

namespace DBReporter.DataObjects.BusinessView.BusinessViewObjects
{
    /// <summary>
    /// Summary description for TreeItem.
    /// </summary>
    public class TreeItem
    {
        public TreeItem(){}

        private TreeItemTypes type;
        private TreeItem[] childs;

        public TreeItemTypes Type	
        {	
            set {type = value;}	
            get {return type;}	
        }	
        public TreeItem[] Childs	
        {	
            set {childs = value;}	
            get {return childs;}	
        }
    }
}
