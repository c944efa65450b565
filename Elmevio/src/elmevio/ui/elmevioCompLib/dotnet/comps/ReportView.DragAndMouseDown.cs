namespace elmevio.ui.elmevioCompLib.dotnet.comps
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class ReportView
    {
        private partial class MyDragTargetHandler
        {
            /// <summary>
            /// A drag comes inside only when the model takes drops; then it moves to the entry
            /// point at once. Otherwise the view offers no effect.
            /// </summary>
            /// <exception cref="System.Exception"/>
            private void DoDragEnter(object sender, DragEventArgs e)
            {
                this.lastPnt = new Point(e.X, e.Y);
                this.lastKey = e.KeyState;
                if (this.parent.GetViewMM().dropEnter())
                {
                    this.parent.dragInside = true;
                    e.Effect = this.getDragEffect(e);
                    this.DoDrag(false, false);
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }

            /// <summary>
            /// Over the view the effect follows the keys at each event; the model hears a move
            /// only when the point or the keys changed since the last one.
            /// </summary>
            /// <exception cref="System.Exception"/>
            private void DoDragOver(object sender, DragEventArgs e)
            {
                if (!this.parent.dragInside)
                {
                    e.Effect = DragDropEffects.None;
                    return;
                }
                e.Effect = this.getDragEffect(e);
                Point pnt = new Point(e.X, e.Y);
                if (pnt != this.lastPnt || e.KeyState != this.lastKey)
                {
                    this.lastPnt = pnt;
                    this.lastKey = e.KeyState;
                    this.DoDrag(false, false);
                }
            }
        }

        private partial class MyEventHandler
        {
            /// <summary>
            /// A press takes the focus and counts the clicks (the same point within the double
            /// click time continues the count). Left and right presses are where a drag may
            /// start; a right one starts a special drag. A middle press starts the rewind.
            /// </summary>
            /// <exception cref="System.Exception"/>
            private void MouseDown(object sender, MouseEventArgs e)
            {
                Point pnt = new Point(e.X, e.Y);
                this.parent.Focus();
                if (this.isClickTimeOK(DateTime.Now) && this.isClickPointOK(pnt))
                {
                    this.clickCount++;
                }
                else
                {
                    this.clickCount = 1;
                }
                this.mouseMovedAfterClick = false;
                if (Equals(e.Button, MouseButtons.Left))
                {
                    this.leftMousePressed = true;
                    this.special = false;
                    this.dragStartPnt = pnt;
                }
                else if (Equals(e.Button, MouseButtons.Right))
                {
                    this.rightMousePressed = true;
                    this.special = true;
                    this.dragStartPnt = pnt;
                }
                else if (Equals(e.Button, MouseButtons.Middle))
                {
                    this.middleMousePressed = true;
                    if (this.state.isNone())
                    {
                        this.mouseRewindStart(e);
                    }
                }
            }
        }
    }
}
