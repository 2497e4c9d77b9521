/*
 * Tree-node editing for match rules, plus a small list item type. ContextMenuState holds one tree
 * node and its owning form, and its handlers add, edit or remove match-rule nodes through the
 * FrmEasCusMatchAdd dialog. Converting between a node and its ParamEasCusMatch is left to the
 * form's updateNodeMatch and getParamFromNode. PointItem pairs an index with display text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DrataVel.Reader.Api.Protocol.Gx;
using DrataVel.Reader.Api.DAL;
using DevComponents.DotNetBar;
using DrataVel.Reader.Language;
using DrataVel.Reader.Api.Utils;
using DrataVel.Reader.Demo.Frms.Custom;
using System.Net.Sockets;
using DevComponents.DotNetBar.Controls;

namespace DrataVel.Reader.Demo.Frms
{
    public partial class FrmRfidSettings : FrmBaseDialog
    {
        /// <summary>
        /// Both fields must be set before any handler runs, because the handlers use them without
        /// null checks.
        /// </summary>
        private sealed class ContextMenuState
        {
            public TreeNode MatchNode;
            public FrmRfidSettings Owner;

            #region 事件
            internal void OnAddMatchClick(object sender, EventArgs e)
            {
                ParamEasCusMatch param = new ParamEasCusMatch();
                FrmEasCusMatchAdd dlg = new FrmEasCusMatchAdd(param, true);
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    string tagname = "";
                    // The new child's label depends on whether the node already has children: with
                    // children it gets the first label, otherwise the second.
                    if (MatchNode.Nodes != null && MatchNode.Nodes.Count > 0)
                    {
                        tagname = "区域节点";
                    }
                    else
                    {
                        tagname = "EAS节点";
                    }

                    TreeNode childNode = new TreeNode();
                    childNode.Text = tagname;
                    // The "Match" tag marks the node as a rule node, as opposed to its label.
                    childNode.Tag = "Match";
                    // The child is filled from the dialog's parameters before it is added to the
                    // tree.
                    Owner.updateNodeMatch(childNode, param);
                    MatchNode.Nodes.Add(childNode);
                    MatchNode.ExpandAll();
                }
            }

            internal void OnEditMatchClick(object sender, EventArgs e)
            {
                ParamEasCusMatch param = Owner.getParamFromNode(MatchNode);
                // The dialog edits the same param object, so the node is rewritten only on OK,
                // while the subtree is expanded either way.
                FrmEasCusMatchAdd dlg = new FrmEasCusMatchAdd(param, false);
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    Owner.updateNodeMatch(MatchNode, param);
                }
                MatchNode.ExpandAll();
            }

            internal void OnRemoveMatchClick(object sender, EventArgs e)
            {
                DialogResult result = Owner.Confirm("确定删除该规则？");
                if (result == DialogResult.OK)
                {
                    // The node is removed from its parent's collection only after the user
                    // confirms.
                    MatchNode.Parent.Nodes.Remove(MatchNode);
                }
            }
            #endregion
        }
    }

    public class PointItem
    {
        private int _pointIndex;
        private string _pointText;

        public PointItem()
        {
            _pointText = "";
        }

        public PointItem(int pointIndex, string pointText)
        {
            _pointText = "";
            _pointIndex = pointIndex;
            _pointText = pointText;
        }

        public int PointIndex
        {
            get { return _pointIndex; }
            set { _pointIndex = value; }
        }

        public string PointText
        {
            get { return _pointText; }
            set { _pointText = value; }
        }

        /// <summary>
        /// List and combo controls show the text, not the index.
        /// </summary>
        public override string ToString()
        {
            return _pointText;
        }
    }
}
