using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZenveNo
{
    /// <summary>
    /// The pages' text: Alignment applies to all of it, and when SelectableText is false none of
    /// it can be selected. It takes its parent's background, as if drawn on it.
    /// </summary>
    public class RichTextBoxEx : RichTextBox
    {
        private HorizontalAlignment alignment;
        private bool aligning;

        public bool AnnotateText { get; set; }
        public int LineSpacing { get; set; }
        public bool SelectableText { get; set; } = true;

        public HorizontalAlignment Alignment
        {
            get { return alignment; }
            set
            {
                alignment = value;
                ApplyAlignment();
            }
        }

        private void ApplyAlignment()
        {
            aligning = true;
            SelectAll();
            SelectionAlignment = alignment;
            DeselectAll();
            aligning = false;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            ApplyAlignment();
        }

        protected override void OnSelectionChanged(EventArgs e)
        {
            if (!SelectableText && !aligning && SelectionLength > 0)
            {
                DeselectAll();
                return;
            }
            base.OnSelectionChanged(e);
        }

        public override Color BackColor
        {
            get { return base.BackColor; }
            set { base.BackColor = Parent == null ? value : Parent.BackColor; }
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (Parent != null)
            {
                base.BackColor = Parent.BackColor;
            }
        }
    }
}
