using System;

namespace RenroVex.Lib
{
    /// <summary>
    /// 二叉树的节点, 保存一个已访问资源的信息
    /// </summary>
    [Serializable]
    public class BinaryTreeNode
    {
        /// <summary>
        /// 节点数据
        /// </summary>
        public DownloadedResourceInformation data;

        /// <summary>
        /// 左子树
        /// </summary>
        public BinaryTreeNode left;

        /// <summary>
        /// 右子树
        /// </summary>
        public BinaryTreeNode right;

        public BinaryTreeNode()
        {
            data = new DownloadedResourceInformation();
        }

        public BinaryTreeNode(DownloadedResourceInformation dri)
        {
            data = dri;
        }

        /// <summary>
        /// 以所给节点的数据构造新节点(不带子树)
        /// </summary>
        public BinaryTreeNode(BinaryTreeNode node)
        {
            data = node.data;
        }
    }
}
