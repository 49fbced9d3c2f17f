// Stand-in for ObjectListView (namespace BrightIdeasSoftware, not served by any registry here):
// a Windows Forms ListView that shows one model object a row, each shown column reading the
// public field or property that its AspectName names, with cell editing by double click.
using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    public delegate void CellEditEventHandler(object sender, CellEditEventArgs e);

    /// <summary>
    /// This class is empty in the stub, so handlers can read nothing from it. ObjectListView's
    /// CellEditEventArgs carries the edited column, the row object, the old and new values and a
    /// Cancel flag.
    /// </summary>
    public class CellEditEventArgs : EventArgs
    {
    }

    public class OLVColumn : ColumnHeader
    {
        public OLVColumn()
        {
            IsVisible = true;
        }

        public string AspectName { get; set; }
        public bool IsVisible { get; set; }
        /// <summary>
        /// CheckBoxes is ignored here: a bool aspect shows as the text True or False, where
        /// ObjectListView draws a check box for a column with CheckBoxes set.
        /// </summary>
        public bool CheckBoxes { get; set; }

        internal MemberInfo Aspect(object model)
        {
            Type typ = model.GetType();
            return (MemberInfo)typ.GetField(AspectName) ?? typ.GetProperty(AspectName);
        }

        internal string Lesen(object model)
        {
            MemberInfo aspect = Aspect(model);
            object wert = aspect is FieldInfo ? ((FieldInfo)aspect).GetValue(model) : ((PropertyInfo)aspect).GetValue(model);
            return Convert.ToString(wert, CultureInfo.CurrentCulture);
        }

        /// <summary>Writes the text into the aspect, converted to its type; false if it does not convert.</summary>
        internal bool Schreiben(object model, string text)
        {
            MemberInfo aspect = Aspect(model);
            Type typ = aspect is FieldInfo ? ((FieldInfo)aspect).FieldType : ((PropertyInfo)aspect).PropertyType;
            object wert;
            try
            {
                wert = Convert.ChangeType(text, Nullable.GetUnderlyingType(typ) ?? typ, CultureInfo.CurrentCulture);
            }
            catch (Exception ex) when (ex is FormatException || ex is OverflowException)
            {
                return false;
            }
            if (aspect is FieldInfo)
            {
                ((FieldInfo)aspect).SetValue(model, wert);
            }
            else
            {
                ((PropertyInfo)aspect).SetValue(model, wert);
            }
            return true;
        }
    }

    public class ObjectListView : ListView, ISupportInitialize
    {
        public enum CellEditActivateMode
        {
            None,
            DoubleClick
        }

        ArrayList objects = new ArrayList();
        TextBox editor;
        ListViewItem editZeile;
        OLVColumn editSpalte;

        public ObjectListView()
        {
            AllColumns = new System.Collections.Generic.List<OLVColumn>();
        }

        /// <summary>
        /// The stub never fills or reads AllColumns and also ignores IsVisible, so every column in
        /// Columns is shown. ObjectListView keeps all columns in this list and shows those with
        /// IsVisible after RebuildColumns.
        /// </summary>
        public System.Collections.Generic.List<OLVColumn> AllColumns { get; private set; }
        public CellEditActivateMode CellEditActivation { get; set; }
        public bool CellEditUseWholeCell { get; set; }

        public event CellEditEventHandler CellEditFinished;
        public event EventHandler<ScrollEventArgs> Scroll;

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }

        public IEnumerable Objects
        {
            get { return objects; }
        }

        public void SetObjects(IEnumerable collection)
        {
            objects = new ArrayList();
            BeginUpdate();
            Items.Clear();
            foreach (object model in collection)
            {
                objects.Add(model);
                ListViewItem zeile = new ListViewItem { Tag = model };
                Fuellen(zeile);
                Items.Add(zeile);
            }
            EndUpdate();
        }

        /// <summary>A new list of the selected models, so the caller may remove rows while it walks it.</summary>
        public IList SelectedObjects
        {
            get { return SelectedItems.Cast<ListViewItem>().Select(i => i.Tag).ToList(); }
        }

        public object SelectedObject
        {
            get { return SelectedItems.Count > 0 ? SelectedItems[0].Tag : null; }
            set
            {
                foreach (ListViewItem zeile in Items)
                {
                    zeile.Selected = zeile.Tag == value;
                }
            }
        }

        public object FocusedObject
        {
            get { return FocusedItem == null ? null : FocusedItem.Tag; }
            set
            {
                ListViewItem zeile = Zeile(value);
                if (zeile != null)
                {
                    zeile.Focused = true;
                    zeile.EnsureVisible();
                }
            }
        }

        public void RemoveObject(object model)
        {
            objects.Remove(model);
            ListViewItem zeile = Zeile(model);
            if (zeile != null)
            {
                Items.Remove(zeile);
            }
        }

        /// <summary>Reads every row's aspects again, then repaints.</summary>
        public override void Refresh()
        {
            foreach (ListViewItem zeile in Items)
            {
                Fuellen(zeile);
            }
            base.Refresh();
        }

        ListViewItem Zeile(object model)
        {
            return Items.Cast<ListViewItem>().FirstOrDefault(i => i.Tag == model);
        }

        void Fuellen(ListViewItem zeile)
        {
            zeile.SubItems.Clear();
            for (int i = 0; i < Columns.Count; i++)
            {
                string text = ((OLVColumn)Columns[i]).Lesen(zeile.Tag);
                if (i == 0)
                {
                    zeile.Text = text;
                }
                else
                {
                    zeile.SubItems.Add(text);
                }
            }
        }

        /// <summary>A click gives the list the keyboard, as the real control does (Mono's ListView does not after a message box).</summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            Focus();
            base.OnMouseDown(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (Scroll != null)
            {
                // Scroll is raised only for the mouse wheel here, with a new value of 0, while
                // ObjectListView also raises it for scrolling by scroll bar and keyboard.
                Scroll(this, new ScrollEventArgs(e.Delta > 0 ? ScrollEventType.SmallDecrement : ScrollEventType.SmallIncrement, 0));
            }
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            ListViewHitTestInfo treffer = HitTest(e.Location);
            if (CellEditActivation == CellEditActivateMode.DoubleClick && treffer.Item != null && treffer.SubItem != null)
            {
                EditStarten(treffer.Item, treffer.Item.SubItems.IndexOf(treffer.SubItem), treffer.SubItem.Bounds);
            }
        }

        void EditStarten(ListViewItem zeile, int spalte, System.Drawing.Rectangle bereich)
        {
            editZeile = zeile;
            editSpalte = (OLVColumn)Columns[spalte];
            // Every cell is edited in a plain TextBox, whatever the aspect's type. ObjectListView
            // picks an editor by type, such as an up-down control for int and a date picker for
            // DateTime.
            editor = new TextBox { Bounds = bereich, Text = editSpalte.Lesen(zeile.Tag) };
            editor.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                {
                    EditBeenden(true);
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    EditBeenden(false);
                }
            };
            editor.Leave += (s, e) => EditBeenden(true);
            Controls.Add(editor);
            editor.Focus();
        }

        void EditBeenden(bool uebernehmen)
        {
            if (editor == null)
            {
                return;
            }
            TextBox alt = editor;
            editor = null;
            string text = alt.Text;
            Controls.Remove(alt);
            alt.Dispose();
            if (uebernehmen && editSpalte.Schreiben(editZeile.Tag, text))
            {
                Fuellen(editZeile);
                if (CellEditFinished != null)
                {
                    CellEditFinished(this, new CellEditEventArgs());
                }
            }
        }
    }
}
