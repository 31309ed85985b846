using System;

namespace RenroVex.Lib
{
    /// <summary>
    /// Unbalanced binary search tree of visited resources, ordered by the case-insensitive URL
    /// compare; URLs added in sorted order degrade it to a list, and deep recursion follows.
    /// </summary>
    [Serializable]
    public class BinaryTree
    {
        /// <summary>
        /// 二叉树的根部
        /// </summary>
        BinaryTreeNode root;
        /// <summary>
        /// 节点总数量
        /// </summary>
         private int m_nNodesCount;

         /// <summary>
         /// Filled by Print() and never cleared, so each call adds the whole listing again.
         /// </summary>
         public string All = "";

        /// <summary>
        /// 构造函数
        /// </summary>
        public BinaryTree()
        {

        }

        /// <summary>
        /// 清空二叉树
        /// </summary>
        /// <returns>清空完成后，始终返回true</returns>
        public bool Clear()
        {
            root = null;
            // Dropping the root releases every node; the count is reset with it so IsEmpty stays
            // consistent.
            m_nNodesCount = 0;
            return true;
        }

        /// <summary>
        /// 往树中添加节点(此方法完成字符串和树节点的转换)
        /// </summary>
        /// <param name="node">节点</param>
        ///<returns>成功返true，否则返回false</returns>
        public bool Add(BinaryTreeNode node)
        {
            return Add(node, ref root);
        }
        /// <summary>
        /// 往树中添加节点(此方法完成字符串和树节点的转换)
        /// </summary>
        /// <param name="dri">节点</param>
        ///<returns>成功返true，否则返回false</returns>
        public bool Add(DownloadedResourceInformation dri)
        {
            return Add(new BinaryTreeNode(dri));
        }

        /// <summary>
        /// 查找节点(此方法完成字符串和树节点的转换)
        /// </summary>
        /// <returns>找到返回树节点，否则返回null</returns>
        public BinaryTreeNode Find(BinaryTreeNode node)
        {
            return Find(node, ref root);
        }

        public BinaryTreeNode Find(string url)
        {
            // A throwaway node carries only the URL, because Compare looks at nothing else.
            BinaryTreeNode node = new BinaryTreeNode();
            node.data.Url = url;
            return Find(node, ref root);
        }
        /// <summary>
        /// 修改节点数据
        /// </summary>
        /// <param name="node">用于存储新数据的节点</param>
        /// <returns>修改成功返回true，否则返回false</returns>
        public bool Modify(BinaryTreeNode node)
        {
            return Modify(node, ref root);
        }
        /// <summary>
        /// 修改节点数据
        /// </summary>
        /// <param name="dri">用于存储新数据</param>
        /// <returns>修改成功返回true，否则返回false</returns>
        public bool Modify(DownloadedResourceInformation dri)
        {
            BinaryTreeNode node = new BinaryTreeNode(dri);
            return Modify(node, ref root);
        }


        /// <summary>
        /// 比较两个url是否相同
        /// </summary>
        /// <param name="node1">源节点</param>
        /// <param name="node2">目标节点</param>
        public int Compare(BinaryTreeNode node1, BinaryTreeNode node2)
        {
            return node1.data.Compare(node2.data);
        }
        /// <summary>
        /// 中序遍历打印二叉树
        /// </summary>
        public void Print()
        {
            PrintInOrder(root);
        }
        /// <summary>
        /// 内部递归使用的函数,打印中序遍历节点
        /// </summary>
        private void PrintInOrder(BinaryTreeNode node)//打印中序节点
        {

            if (node != null && node.left != null)
                PrintInOrder(node.left);
            if (node != null)
            {
                All += node.data.Url + "...." + node.data.LastModifiedTime +"\r\n";
            }

            if (node != null && node.right != null)
                PrintInOrder(node.right);
        }
        /// <summary>
        /// 内部递归使用的函数，往树中添加节点
        /// </summary>
        /// <param name="tempNode">将要被添加的树节点</param>
        /// <param name="currentRoot">将要被添加的树节点的前一个节点（指针指向此用于递归）</param>
        /// <returns>成功返true，否则返回false</returns>
        protected bool Add(BinaryTreeNode tempNode, ref BinaryTreeNode currentRoot)
        {
            //self call
            //Recursive function: 
            //add node from tree root ,if currentNode is null,add to it
            //else compare currentNode with current node ,if lower than 0 add to left,otherwise add to right,if same,stop add. 

            //root is null,set root to tempNode
            if (currentRoot == null)
            {
                // The stored node is built from tempNode rather than being the same object, and
                // the ref parameter links it into its parent's left or right slot.
                currentRoot = new BinaryTreeNode(tempNode);
                m_nNodesCount++;
                return true;
            }
            //tempNode is upper than root,so set tempNode to the root's right branch.
            if (Compare(tempNode, currentRoot) > 0)
            {
                // Ties fall through to false, so a duplicate URL is never added and the count
                // stays unchanged.
                return Add(tempNode, ref currentRoot.right);
            }
            else
                if (Compare(tempNode, currentRoot) < 0)
                {
                    return Add(tempNode, ref currentRoot.left);
                }
                else
                    return false;
        }

        /// <summary>
        /// 内部递归使用的函数，查找节点
        /// </summary>
        /// <param name="tempNode">要查找的节点</param>
        /// <param name="currentRoot">当前查找到的树节点(指针指向此用于递归)</param>
        /// <returns>找到返树节点,否则返null</returns>
        protected BinaryTreeNode Find(BinaryTreeNode tempNode, ref BinaryTreeNode currentRoot)
        {
            //Recursive Function: find tempNode from root. if root is null return false
            //if tempNode is lower than root ,find from root'left. 
            //if higher ,find from root's right
            //if equal return root. 

            if (currentRoot == null)
                return null;
            // Compare can run up to twice per level; both calls return the same value, so the
            // order of the tests is free.
            if (Compare(tempNode, currentRoot) == 0)
                return currentRoot;
            if (Compare(tempNode, currentRoot) > 0)
                return Find(tempNode, ref currentRoot.right);
            return Find(tempNode, ref currentRoot.left);
        }
        /// <summary>
        /// 内部递归使用的函数，修改tempNode
        /// </summary>
        protected bool Modify(BinaryTreeNode tempNode, ref BinaryTreeNode currentRoot)
        {
            if (tempNode == null)
                return false;
            if (currentRoot == null)
                return false;

            if (Compare(tempNode, currentRoot) == 0)
            {
                // Only the data is replaced; the node stays in place, which is fine because the
                // key URL compares equal.
                currentRoot.data = tempNode.data;
                return true;
            }
            if (Compare(tempNode, currentRoot) > 0)
            {
                return Modify(tempNode, ref currentRoot.right);
            }
            return Modify(tempNode, ref currentRoot.left);

        }
        /// <summary>
        /// 属性，获取树节点数量
        /// </summary>
        public int Count
        {
            get { return m_nNodesCount; }

        }

        /// <summary>
        /// 判断树是否为空
        /// </summary>
        public bool IsEmpty
        {
            get { return Count <= 0; }
        }


    }
}
