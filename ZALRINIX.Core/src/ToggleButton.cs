/*
 * A button that stays pressed or released: a mouse-up over the focused button or a Space key-up
 * flips Down, and the base SimpleButton reads that value through DownCore to draw its pressed
 * look. Buttons under the same parent that share a GroupIndex other than -1 act like radio
 * buttons, so pressing one releases the rest. Clicking a grouped button that is already down
 * leaves it down.
 */
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace ZALRINIX
{
    public class ToggleButton : SimpleButton
    {
        private bool down = false;
        private int groupIndex = -1;

        public ToggleButton()
        {
            UpdatePressedState(down);
        }
        public bool Down
        {
            get { return down; }
            set
            {
                down = value;
                UpdatePressedState(down);
            }
        }

        public int GroupIndex
        {
            get { return groupIndex; }
            set { groupIndex = value; }
        }

        protected override bool DownCore
        {
            get { return Down; }
        }

        private void checkGroup()
        {
            {
                // Walks only the siblings in Parent.Controls, so a grouped button needs a parent;
                // each release goes through the Down setter and repaints.
                if ((GroupIndex != -1) && (Down))
                {
                    foreach (Control c in Parent.Controls)
                    {
                        if (c is ToggleButton && ((ToggleButton)c).GroupIndex == GroupIndex && c != this)
                        {
                            ((ToggleButton)c).Down = false;
                        }
                    }
                }
            }
        }

        private void updateDown()
        {
            {
                if ((-1 == GroupIndex) || (!Down))
                {
                    Down = !Down;
                    checkGroup();
                }
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Toggles only while the button holds focus and the pointer is released over it, so a
            // mouse-up after dragging off elsewhere does not toggle it.
            if (ContainsFocus && ClientRectangle.Contains(e.Location))
            {
                updateDown();
            }

        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            // KeyData includes modifier keys, so Shift+Space does not toggle.
            if (e.KeyData == Keys.Space)
            {
                updateDown();
            }
        }
    }
}
