// Stand-in for the maker's common controls (ObvarelCommonSupport.Controls, .Controls.Wizard,
// .NodeTree): the IP box, the date picker, the simple wizard and the topology-node tree, with only
// the members the plug-in calls.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace ObvarelCommonSupport.Controls
{
    /// <summary>A box for a dotted IPv4 address; Text is "" when empty.</summary>
    public class IPAddressBox : UserControl
    {
        private readonly TextBox box = new TextBox();
        private readonly AppearanceObject appearance = new AppearanceObject();

        public IPAddressBox()
        {
            box.Dock = DockStyle.Fill;
            box.BorderStyle = System.Windows.Forms.BorderStyle.None;
            box.MaxLength = 15;
            Controls.Add(box);
        }

        public AppearanceObject Appearance { get { return appearance; } }

        public override string Text
        {
            get { return box.Text.Trim(); }
            set { box.Text = value ?? ""; }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            box.Focus();
        }
    }

    public class MetarDateTimePicker : DateTimePicker
    {
    }
}

namespace ObvarelCommonSupport.Controls.Wizard
{
    public class SimpleWizardPage : ContainerControl
    {
        public virtual bool RefreshData() { return true; }
        public virtual bool CheckInput() { return true; }
        public virtual bool BeforeMoveNext() { return true; }
    }

    /// <summary>A wizard form with its own Back, Next, Finish and Cancel buttons; Next and Finish
    /// stay on the page while its CheckInput or BeforeMoveNext refuses.</summary>
    public class SimpleWizardBase : Form
    {
        private readonly List<SimpleWizardPage> pages = new List<SimpleWizardPage>();
        private readonly Panel pageHost = new Panel();
        private readonly Button btnBack = new Button();
        private readonly Button btnNext = new Button();
        private readonly Button btnFinish = new Button();
        private readonly Button btnCancel = new Button();
        private int current = -1;

        public SimpleWizardBase()
        {
            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.FlowDirection = FlowDirection.RightToLeft;
            buttons.Dock = DockStyle.Bottom;
            buttons.Height = 36;
            btnBack.Text = "上一步";
            btnNext.Text = "下一步";
            btnFinish.Text = "完成";
            btnCancel.Text = "取消";
            btnBack.Name = "btnBack";
            btnNext.Name = "btnNext";
            btnFinish.Name = "btnFinish";
            btnCancel.Name = "btnCancel";
            buttons.Controls.AddRange(new Control[] { btnCancel, btnFinish, btnNext, btnBack });
            pageHost.Dock = DockStyle.Fill;
            Controls.Add(pageHost);
            Controls.Add(buttons);
            btnBack.Click += (s, e) => ShowPage(current - 1);
            btnNext.Click += (s, e) => { if (PageAccepts()) { BeforeMoveNext(); ShowPage(current + 1); } };
            btnFinish.Click += (s, e) => { if (PageAccepts()) OnCompleteWizard(); };
            btnCancel.Click += (s, e) => Close();
        }

        private bool PageAccepts()
        {
            SimpleWizardPage page = current >= 0 ? pages[current] : null;
            return page == null || (page.CheckInput() && page.BeforeMoveNext());
        }

        protected void AddWizardPage(SimpleWizardPage page)
        {
            pages.Add(page);
            page.Dock = DockStyle.Fill;
            page.Visible = false;
            pageHost.Controls.Add(page);
            if (ClientSize.Width < page.Width || ClientSize.Height < page.Height + 36)
                ClientSize = new Size(Math.Max(ClientSize.Width, page.Width), Math.Max(ClientSize.Height, page.Height + 36));
        }

        protected void ResetWizard()
        {
            ShowPage(0);
        }

        private void ShowPage(int index)
        {
            if (index < 0 || index >= pages.Count)
                return;
            for (int i = 0; i < pages.Count; i++)
                pages[i].Visible = i == index;
            current = index;
            pages[index].RefreshData();
            btnBack.Enabled = index > 0;
            btnNext.Enabled = index < pages.Count - 1;
            btnFinish.Enabled = index == pages.Count - 1;
        }

        protected virtual void BeforeMoveNext()
        {
        }

        protected virtual void OnCompleteWizard()
        {
        }
    }
}

namespace ObvarelCommonSupport.NodeTree
{
    public class TopoNetNodeEntry
    {
        public TopoNetNodeEntry(string nodeId, string nodeName)
        {
            NodeId = nodeId;
            NodeName = nodeName;
        }

        public string NodeId { get; private set; }
        public string NodeName { get; private set; }
    }

    public class TopoNetTreeNode : TreeNode
    {
        public TopoNetTreeNode(TopoNetNodeEntry entry) : base(entry.NodeName)
        {
            TopoNetNodeEntry = entry;
        }

        public TopoNetNodeEntry TopoNetNodeEntry { get; private set; }
    }

    /// <summary>Fills a tree with the topology nodes; a node's parent is the longest node_id that prefixes it.</summary>
    public class TopoNetNode
    {
        public TopoNetNode()
        {
        }

        public TopoNetNode(int mask)
        {
        }

        public void CreateTopoNetNode(TreeView tv)
        {
            tv.Nodes.Clear();
            DataTable dt = ClsDBAccess.Query("select node_id, user_label from topo_net_node order by node_id");
            List<TopoNetTreeNode> made = new List<TopoNetTreeNode>();
            foreach (DataRow row in dt.Rows)
            {
                TopoNetTreeNode node = new TopoNetTreeNode(new TopoNetNodeEntry(row[0].ToString(), row[1].ToString()));
                TopoNetTreeNode parent = null;
                foreach (TopoNetTreeNode candidate in made)
                {
                    string id = candidate.TopoNetNodeEntry.NodeId;
                    if (node.TopoNetNodeEntry.NodeId.StartsWith(id) && id.Length < node.TopoNetNodeEntry.NodeId.Length
                        && (parent == null || id.Length > parent.TopoNetNodeEntry.NodeId.Length))
                        parent = candidate;
                }
                if (parent == null)
                    tv.Nodes.Add(node);
                else
                    parent.Nodes.Add(node);
                made.Add(node);
            }
            tv.ExpandAll();
        }
    }

    /// <summary>A dialog for picking a topology node.</summary>
    public class FrmSearchTopoNetNode : Form
    {
        private readonly TreeView tree = new TreeView();

        public FrmSearchTopoNetNode()
        {
            Text = "选择节点";
            ClientSize = new Size(300, 400);
            StartPosition = FormStartPosition.CenterParent;
            Button ok = new Button();
            ok.Text = "确定";
            ok.Dock = DockStyle.Bottom;
            ok.Click += (s, e) => { if (GetSelectNodeEntry() != null) DialogResult = DialogResult.OK; };
            tree.Dock = DockStyle.Fill;
            tree.HideSelection = false;
            Controls.Add(tree);
            Controls.Add(ok);
            new TopoNetNode().CreateTopoNetNode(tree);
        }

        public TopoNetNodeEntry GetSelectNodeEntry()
        {
            TopoNetTreeNode node = tree.SelectedNode as TopoNetTreeNode;
            return node == null ? null : node.TopoNetNodeEntry;
        }
    }
}
