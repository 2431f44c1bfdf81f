// Stand-in for the CheckBoxComboBox package (namespace PresentationControls), which no
// registry serves. Only the members that Form1 uses: a ComboBox whose items are each checked
// or unchecked by picking them in its drop-down, kept in step with Items.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace PresentationControls
{
    public class CheckBoxProperties
    {
        public Color ForeColor { get; set; } = SystemColors.ControlText;
    }

    public class CheckBoxComboBoxItem
    {
        private readonly CheckBoxComboBox owner;
        private readonly object item;

        internal CheckBoxComboBoxItem(CheckBoxComboBox owner, object item)
        {
            this.owner = owner;
            this.item = item;
        }

        public string Text => owner.GetItemText(item);

        public bool Checked
        {
            get => owner.CheckedItems.Contains(item);
            set
            {
                if (value) owner.CheckedItems.Add(item); else owner.CheckedItems.Remove(item);
                owner.Invalidate();
            }
        }
    }

    public class CheckBoxComboBoxItemList
    {
        private readonly CheckBoxComboBox owner;

        internal CheckBoxComboBoxItemList(CheckBoxComboBox owner)
        {
            this.owner = owner;
        }

        public CheckBoxComboBoxItem this[int index] => new CheckBoxComboBoxItem(owner, owner.Items[index]);

        public CheckBoxComboBoxItem this[string text]
        {
            get
            {
                foreach (object item in owner.Items)
                    if (owner.GetItemText(item) == text) return new CheckBoxComboBoxItem(owner, item);
                throw new ArgumentOutOfRangeException(nameof(text), text, "No item has this text.");
            }
        }
    }

    public class CheckBoxComboBox : ComboBox
    {
        internal readonly HashSet<object> CheckedItems = new HashSet<object>();

        public CheckBoxComboBox()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
            CheckBoxItems = new CheckBoxComboBoxItemList(this);
        }

        public CheckBoxProperties CheckBoxProperties { get; set; } = new CheckBoxProperties();

        public string DisplayMemberSingleItem { get; set; } = "";

        public CheckBoxComboBoxItemList CheckBoxItems { get; }

        /// <summary>The checked items' texts, in list order, joined by ", ".</summary>
        public override string Text
        {
            get => string.Join(", ", Items.Cast<object>().Where(CheckedItems.Contains).Select(GetItemText));
            set => base.Text = value;
        }

        /// <summary>
        /// Here each pick closes the drop-down, as in a plain ComboBox, and toggles one item; the
        /// package's control shows real check boxes in its own pop-up, which stays open while
        /// several items are checked.
        /// </summary>
        protected override void OnSelectionChangeCommitted(EventArgs e)
        {
            // Picking an item in the drop-down toggles its check; the selection is then cleared
            // so that picking the same item again toggles it back.
            if (SelectedIndex >= 0)
            {
                CheckBoxItems[SelectedIndex].Checked = !CheckBoxItems[SelectedIndex].Checked;
                SelectedIndex = -1;
            }
            base.OnSelectionChangeCommitted(e);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index < 0 || (e.State & DrawItemState.ComboBoxEdit) != 0)
            {
                TextRenderer.DrawText(e.Graphics, Text, Font, e.Bounds, ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
                return;
            }
            CheckBoxComboBoxItem item = CheckBoxItems[e.Index];
            Size box = CheckBoxRenderer.GetGlyphSize(e.Graphics, CheckBoxState.UncheckedNormal);
            CheckBoxRenderer.DrawCheckBox(e.Graphics, new Point(e.Bounds.Left + 2, e.Bounds.Top + (e.Bounds.Height - box.Height) / 2),
                item.Checked ? CheckBoxState.CheckedNormal : CheckBoxState.UncheckedNormal);
            Rectangle textBounds = new Rectangle(e.Bounds.Left + box.Width + 6, e.Bounds.Top, e.Bounds.Width - box.Width - 6, e.Bounds.Height);
            TextRenderer.DrawText(e.Graphics, item.Text, Font, textBounds, CheckBoxProperties.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
        }
    }
}
