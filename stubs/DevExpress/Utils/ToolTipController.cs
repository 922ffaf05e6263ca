// Stand-in for DevExpress (DevExpress.Utils): ToolTipController and its GetActiveObjectInfo event.
// The controller shows tooltips with a System.Windows.Forms ToolTip: when the mouse rests on a control
// that it watches, it raises GetActiveObjectInfo; a handler that sets e.Info gets that text shown.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public class ToolTipControlInfo
    {
        public ToolTipControlInfo() { }
        public ToolTipControlInfo(object obj, string text) { Object = obj; Text = text; }
        public ToolTipControlInfo(object obj, string text, string title) : this(obj, text) { Title = title; }
        public object Object { get; set; }
        public string Text { get; set; }
        public string Title { get; set; }
    }

    public class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
    {
        public ToolTipControllerGetActiveObjectInfoEventArgs(Control control, object selectedObject, ToolTipControlInfo info, Point controlMousePosition)
        {
            SelectedControl = control; SelectedObject = selectedObject; Info = info; ControlMousePosition = controlMousePosition;
        }
        public Control SelectedControl { get; private set; }
        public object SelectedObject { get; private set; }
        public ToolTipControlInfo Info { get; set; }
        public Point ControlMousePosition { get; private set; }
    }

    public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

    public class ToolTipController : Component
    {
        readonly ToolTip tip = new ToolTip();
        readonly List<Control> watched = new List<Control>();

        public ToolTipController() { }
        public ToolTipController(IContainer container) : this() { if (container != null) container.Add(this); }

        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;

        /// <summary>Watches a control (the owner of ToolTipController calls it): hovering it asks
        /// GetActiveObjectInfo for the text to show.</summary>
        internal void Watch(Control control)
        {
            if (control == null || watched.Contains(control)) return;
            watched.Add(control);
            control.MouseHover += (s, e) =>
            {
                Point p = control.PointToClient(Control.MousePosition);
                var args = new ToolTipControllerGetActiveObjectInfoEventArgs(control, null, null, p);
                GetActiveObjectInfo?.Invoke(this, args);
                if (args.Info != null && !string.IsNullOrEmpty(args.Info.Text))
                {
                    tip.ToolTipTitle = args.Info.Title ?? "";
                    tip.Show(args.Info.Text, control, p.X + 12, p.Y + 18, tip.AutoPopDelay);
                }
            };
            control.MouseLeave += (s, e) => tip.Hide(control);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) tip.Dispose();
            base.Dispose(disposing);
        }
    }
}
