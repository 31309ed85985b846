/*
 * Builds a WinForms TreeNode tree that mirrors a folder on disk. LoadTree creates the folder if it
 * is missing and hangs it under a fixed "data" node. GetFoldersAndFiles then recurses: it lists
 * subfolders first, then files. Each node's disk path is rebuilt from its chain of parent node
 * texts.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

namespace RenroVex.Lib
{
    class FileTree
    {
        const string typeAllow = ".txt.html";

        public TreeNode LoadTree(String rootPath)
        {
            // The synthetic "data" top node is what GetFoldersAndFiles strips again when it
            // rebuilds paths.
            TreeNode node = new TreeNode("data");
            if (!Directory.Exists(rootPath))
            {
                Directory.CreateDirectory(rootPath);
            }
            // The root node's text is the full rootPath, so joining the ancestor texts yields a
            // real path.
            TreeNode rootnode = new TreeNode(rootPath);
            rootnode.ImageIndex = 0;
            rootnode.SelectedImageIndex = 1;
            node.Nodes.Add(rootnode);

            GetFoldersAndFiles(rootnode);

            return node;
        }

        private void GetFoldersAndFiles(TreeNode tn)
        {
            // Joins the texts of this node and all its parents with backslashes, giving e.g.
            // "data\C:\work\sub".
            TreeNode tmpnode = tn.Parent;
            String path = tn.Text;
            
            while (tmpnode != null)
            {
                path = tmpnode.Text + "\\" + path;
                tmpnode = tmpnode.Parent;
            }

            // Strips the 5 characters "data\" added by the top node, leaving "C:\work\sub".
            path = path.Remove(0, 5);
            DirectoryInfo dirinfo = new DirectoryInfo(path);
            DirectoryInfo[] children = null;
            try
            {
                children = dirinfo.GetDirectories();
            }
            catch
            {
                // An unreadable folder leaves its node without children.
                return;
            }
            foreach (DirectoryInfo df in children)
            {
                TreeNode tnchild = new TreeNode(df.Name);
                tnchild.ImageIndex = 0;
                tnchild.SelectedImageIndex = 1;
                tn.Nodes.Add(tnchild);
                GetFoldersAndFiles(tnchild);
            }

            FileInfo[] fis = dirinfo.GetFiles();
            //add all files
            foreach (FileInfo fi in fis)
            {
                TreeNode tnf = new TreeNode(fi.Name);
                tnf.ToolTipText = fi.FullName;
                // Image 8 marks ordinary files; image 9 marks the web-page extensions below,
                // compared lower-cased.
                tnf.ImageIndex = 8;
                tnf.SelectedImageIndex = 8;
                String extension = fi.Extension.ToLower();
                if(extension==".html"
                    || extension==".htm"
                    || extension ==".shtml"
                    || extension == ".mht"
                    || extension == ".php")
                {
                    tnf.ImageIndex = 9;
                    tnf.SelectedImageIndex = 9;
                }
                
                tn.Nodes.Add(tnf);
            }
        }
    }
}
