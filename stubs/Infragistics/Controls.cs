// Stand-in for the Infragistics WinForms misc, explorer bar, tree, toolbar and tab controls (not
// served by any registry): only the members that MELDADEX.RMSPOP.Common calls, each control a real
// System.Windows.Forms.Control.
using System.Collections.Generic;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    /// <summary>
    /// Empty here and in the next two classes, so these controls have only what
    /// System.Windows.Forms.Control has, unlike the Infragistics ones, which add members of their
    /// own such as Appearance.
    /// </summary>
    public class UltraLabel : Control
    {
    }

    public class UltraButton : Control
    {
    }

    public class UltraGroupBox : Control
    {
    }
}

namespace Infragistics.Win.UltraWinExplorerBar
{
    public class UltraExplorerBar : Control
    {
        public List<UltraExplorerBarGroup> Groups { get; } = new List<UltraExplorerBarGroup>();
    }

    public class UltraExplorerBarGroup
    {
        public string Text { get; set; }
        public List<UltraExplorerBarItem> Items { get; } = new List<UltraExplorerBarItem>();
    }

    public class UltraExplorerBarItem
    {
        public string Text { get; set; }
    }

    public class UltraExplorerBarContainerControl : Control
    {
    }
}

namespace Infragistics.Win.UltraWinTree
{
    public class UltraTree : Control
    {
        public TreeNodesCollection Nodes { get; } = new TreeNodesCollection();
    }

    public class TreeNodesCollection : List<UltraTreeNode>
    {
    }

    public class UltraTreeNode
    {
        public string Text { get; set; }
        public TreeNodesCollection Nodes { get; } = new TreeNodesCollection();
        public bool HasNodes { get { return Nodes.Count > 0; } }
    }
}

namespace Infragistics.Win.UltraWinToolbars
{
    public class UltraToolbarsDockArea : Control
    {
        public UltraToolbarsManager ToolbarsManager { get; set; }
    }

    public class UltraToolbarsManager
    {
        public List<ToolBase> Tools { get; } = new List<ToolBase>();
    }

    public class ToolBase
    {
        public SharedProps SharedProps { get; } = new SharedProps();
    }

    public class SharedProps
    {
        public string Caption { get; set; }
    }
}

namespace Infragistics.Win.UltraWinTabControl
{
    public class UltraTabControl : Control
    {
        public List<UltraTab> Tabs { get; } = new List<UltraTab>();
    }

    public class UltraTab
    {
        public string Text { get; set; }
        public UltraTabPageControl TabPage { get; } = new UltraTabPageControl();
    }

    public class UltraTabPageControl : Control
    {
    }
}
