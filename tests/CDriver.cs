using System;
using System.Linq;
using System.Windows.Forms;

namespace IBridge.Tests
{
    /// <summary> Drives the main window as a user does: menus, buttons, boxes and the grid </summary>
    public class CDriver
    {
        public CMainWnd Wnd;

        public CDriver()
        {
            Wnd = new CMainWnd();
            Wnd.Show();
            CUi.Pump();
        }

        public T Get<T>(string sName) where T : Control
        {
            return CUi.Find<T>(Wnd, sName);
        }

        public void Menu(string sName)
        {
            MFind(CUi.Find<MenuStrip>(Wnd, "mnuMain").Items, sName).PerformClick();
            CUi.Pump();
        }

        private static ToolStripItem MFind(ToolStripItemCollection aoItems, string sName)
        {
            foreach (ToolStripItem o in aoItems)
            {
                if (o.Name == sName)
                    return o;
                var oMenu = o as ToolStripMenuItem;
                ToolStripItem oFound = oMenu == null ? null : MFind(oMenu.DropDownItems, sName);
                if (oFound != null)
                    return oFound;
            }
            return null;
        }

        public void Click(string sButton)
        {
            Get<Button>(sButton).PerformClick();
            CUi.Pump();
        }

        /// <summary> Types into a box, then moves on to the tree, which validates the box </summary>
        public void Type(string sBox, string sText)
        {
            TextBox tbx = Get<TextBox>(sBox);
            tbx.Focus();
            tbx.Text = sText;
            Get<TreeView>("trvTree").Focus();
            CUi.Pump();
        }

        public void Page(int iPage)
        {
            Get<TabControl>("tcoMain").SelectedIndex = iPage;
            CUi.Pump();
        }

        public void NewProject()
        {
            Menu("mniFileNew");
        }

        public void NewAbut(string sName)
        {
            CUi.Answer(() => Click("btnNewAbut"), CUi.Input(sName));
        }

        public void NewFoot(string sName)
        {
            Page(1);
            CUi.Answer(() => Click("btnNewFoot"), CUi.Input(sName));
        }

        /// <summary> New abutment with the given input </summary>
        public void Abut(string sName, string sHa, string sUt, string sUb, ESoilType eSoil, string sEdef)
        {
            NewAbut(sName);
            Type("tbxHa", sHa);
            Type("tbxUt", sUt);
            Type("tbxUb", sUb);
            Get<ComboBox>("cbxBackSoilType").SelectedItem = eSoil;
            Type("tbxEdef", sEdef);
        }

        /// <summary>
        /// New footing: Bf 4, Lf 19, Fz 100, Fx 10, GWL 3, on SW (Hi 2, Eref 30, v 0.25) over SP
        /// (Hi 6, Eref 20, v 0.3), the second layer added from the blank row's menu.
        /// </summary>
        public void Foot(string sName)
        {
            NewFoot(sName);
            Type("txbBf", "4");
            Type("txbLf", "19");
            Type("txbFz", "100");
            Type("txbFx", "10");
            Type("txbGWL", "3");
            LayerMenu(1, "mniInsertLayer");
            Cell(0, 0, "SW");
            Cell(1, 0, "30");
            Cell(2, 0, "0.25");
            Cell(4, 0, "2");
            Cell(0, 1, "SP");
            Cell(1, 1, "20");
            Cell(2, 1, "0.3");
            Cell(4, 1, "6");
        }

        /// <summary> Edits a subsoil grid cell and leaves it, which validates it </summary>
        public void Cell(int iCol, int iRow, string sText)
        {
            DataGridView grd = Get<DataGridView>("grdSubSoil");
            grd.Focus();
            grd.CurrentCell = grd[iCol, iRow];
            grd.BeginEdit(true);
            grd.EditingControl.Text = sText;
            grd.CurrentCell = grd[iCol == 6 ? 5 : 6, iRow];
            CUi.Pump();
        }

        /// <summary> Right click on the row header (the grid's own mouse down, up and click there), then the menu item </summary>
        public void LayerMenu(int iRow, string sItem)
        {
            DataGridView grd = Get<DataGridView>("grdSubSoil");
            System.Drawing.Rectangle rc = grd.GetCellDisplayRectangle(-1, iRow, false);
            var e = new MouseEventArgs(MouseButtons.Right, 1, rc.X + 5, rc.Y + 5, 0);
            foreach (string sMethod in new[] { "OnMouseDown", "OnMouseUp", "OnMouseClick" })
                typeof(DataGridView).GetMethod(sMethod, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance,
                    null, new[] { typeof(MouseEventArgs) }, null).Invoke(grd, new object[] { e });
            ContextMenuStrip mnc = CUi.Field<ContextMenuStrip>(Wnd, "mncRowHeader");
            if (!mnc.Visible || !mnc.Items[sItem].Available)
                throw new InvalidOperationException(sItem + " is not offered on row " + iRow);
            mnc.Items[sItem].PerformClick();
            CUi.Pump();
        }

        /// <summary> Right click on the tree node with the text (which also chooses it), then the menu item </summary>
        public void TreeMenu(string sNode, string sItem)
        {
            TreeView trv = Get<TreeView>("trvTree");
            TreeNode oNode = MNodes(trv.Nodes).First(n => n.Text == sNode);
            var e = new MouseEventArgs(MouseButtons.Right, 1, oNode.Bounds.X + 2, oNode.Bounds.Y + 2, 0);
            typeof(TreeView).GetMethod("OnNodeMouseClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(trv, new object[] { new TreeNodeMouseClickEventArgs(oNode, MouseButtons.Right, 1, e.X, e.Y) });
            typeof(Control).GetMethod("OnMouseUp", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(trv, new object[] { e });
            ToolStripItem oItem = CUi.Field<ContextMenuStrip>(Wnd, "mncTree").Items[sItem];
            if (!oItem.Available)
                throw new InvalidOperationException(sItem + " is not offered on " + sNode);
            oItem.PerformClick();
            CUi.Pump();
        }

        public static System.Collections.Generic.IEnumerable<TreeNode> MNodes(TreeNodeCollection aoNodes)
        {
            foreach (TreeNode n in aoNodes)
            {
                yield return n;
                foreach (TreeNode c in MNodes(n.Nodes))
                    yield return c;
            }
        }

        /// <summary> The report window that the Document button opens, with its text </summary>
        public string Report(string sButton, Action<CTextWnd> oInside = null)
        {
            string sText = null;
            CUi.Answer(() => Click(sButton), CUi.On("CTextWnd", f =>
            {
                sText = CUi.Field<RichTextBox>(f, "ertbDoc").Text;
                if (oInside != null)
                    oInside((CTextWnd)f);
                f.Close();
            }));
            return sText;
        }
    }
}
