// Part of a stand-in for the DotNetBar control library (DevComponents), written for LannoTia;
// not the vendor's code.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public delegate void ExpandChangeEventHandler(object sender, ExpandedChangeEventArgs e);

    /// <summary>Data of ExpandableSplitter.ExpandedChanged; the new state is the sender's Expanded.</summary>
    public class ExpandedChangeEventArgs : EventArgs
    {
    }

    /// <summary>
    /// A Splitter (docked left unless told otherwise) that is dragged as a splitter, raising
    /// SplitterMoved, and that toggles Expanded when clicked without dragging, raising
    /// ExpandedChanged. Collapsing the neighbouring control is left to the ExpandedChanged
    /// handler. A small arrow in the middle shows which way a click goes.
    /// </summary>
    public class ExpandableSplitter : Splitter
    {
        private const int ClickSlop = 2;

        private bool expanded = true;
        private Point mouseDownAt;
        private bool pressed;
        private bool dragged;

        public ExpandableSplitter()
        {
            MinSize = 0;
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public bool Expanded
        {
            get { return expanded; }
            set
            {
                if (expanded == value)
                {
                    return;
                }
                expanded = value;
                Invalidate();
                OnExpandedChanged(new ExpandedChangeEventArgs());
            }
        }

        public event ExpandChangeEventHandler ExpandedChanged;

        public eSplitterStyle Style { get; set; }
        public Color BackColor2 { get; set; }
        public eColorSchemePart BackColorSchemePart { get; set; }
        public eColorSchemePart BackColor2SchemePart { get; set; }
        public Color ExpandFillColor { get; set; }
        public eColorSchemePart ExpandFillColorSchemePart { get; set; }
        public Color ExpandLineColor { get; set; }
        public eColorSchemePart ExpandLineColorSchemePart { get; set; }
        public Color GripDarkColor { get; set; }
        public eColorSchemePart GripDarkColorSchemePart { get; set; }
        public Color GripLightColor { get; set; }
        public eColorSchemePart GripLightColorSchemePart { get; set; }
        public Color HotBackColor { get; set; }
        public eColorSchemePart HotBackColorSchemePart { get; set; }
        public Color HotBackColor2 { get; set; }
        public eColorSchemePart HotBackColor2SchemePart { get; set; }
        public Color HotExpandFillColor { get; set; }
        public eColorSchemePart HotExpandFillColorSchemePart { get; set; }
        public Color HotExpandLineColor { get; set; }
        public eColorSchemePart HotExpandLineColorSchemePart { get; set; }
        public Color HotGripDarkColor { get; set; }
        public eColorSchemePart HotGripDarkColorSchemePart { get; set; }
        public Color HotGripLightColor { get; set; }
        public eColorSchemePart HotGripLightColorSchemePart { get; set; }

        protected virtual void OnExpandedChanged(ExpandedChangeEventArgs e)
        {
            ExpandChangeEventHandler handler = ExpandedChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            pressed = e.Button == MouseButtons.Left;
            dragged = false;
            mouseDownAt = e.Location;
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (pressed && (Math.Abs(e.X - mouseDownAt.X) > ClickSlop || Math.Abs(e.Y - mouseDownAt.Y) > ClickSlop))
            {
                dragged = true;
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            bool click = pressed && !dragged;
            base.OnMouseUp(e);
            pressed = false;
            if (click)
            {
                Expanded = !expanded;
            }
        }

        // A click is not a move: the base class may report one at mouse up even when the
        // splitter stayed where it was.
        protected override void OnSplitterMoved(SplitterEventArgs sevent)
        {
            if (pressed && !dragged)
            {
                return;
            }
            base.OnSplitterMoved(sevent);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            bool vertical = Dock == DockStyle.Left || Dock == DockStyle.Right;
            // The arrow points the way a click moves the splitter: towards the docked side when
            // expanded, away from it when collapsed.
            bool towardsStart = (Dock == DockStyle.Left || Dock == DockStyle.Top) == expanded;
            int half = 3;
            int cx = Width / 2;
            int cy = Height / 2;
            Point[] arrow;
            if (vertical)
            {
                int tip = towardsStart ? cx - half / 2 - 1 : cx + half / 2 + 1;
                int back = towardsStart ? tip + half : tip - half;
                arrow = new[] { new Point(tip, cy), new Point(back, cy - half), new Point(back, cy + half) };
            }
            else
            {
                int tip = towardsStart ? cy - half / 2 - 1 : cy + half / 2 + 1;
                int back = towardsStart ? tip + half : tip - half;
                arrow = new[] { new Point(cx, tip), new Point(cx - half, back), new Point(cx + half, back) };
            }
            e.Graphics.FillPolygon(SystemBrushes.ControlDarkDark, arrow);
        }
    }
}
