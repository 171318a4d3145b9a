// Stand-in for Infragistics (Infragistics.Win.UIElement and its event), written from the callers in this repo.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    /// <summary>A drawn part of a control (a grid cell, say): the control and the rectangle it takes in the control's client area.</summary>
    public partial class UIElement
    {
        public UIElement(Control control, Rectangle rect, object context = null) { Control = control; Rect = rect; Context = context; }
        public Control Control { get; }
        public Rectangle Rect { get; }
        object Context { get; }
        /// <summary>The object of the given type that the element shows (a grid cell, say), or null.</summary>
        public object GetContext(Type type) { return type.IsInstanceOfType(Context) ? Context : null; }
    }

    public class UIElementEventArgs : EventArgs
    {
        public UIElementEventArgs(UIElement element) { Element = element; }
        public UIElement Element { get; }
    }

    public delegate void UIElementEventHandler(object sender, UIElementEventArgs e);

    /// <summary>How a header's text is turned: Degrees from the horizontal, and the way the text flows.</summary>
    public partial class TextOrientationInfo
    {
        public TextOrientationInfo(int degrees, TextFlowDirection flowDirection) { Degrees = degrees; FlowDirection = flowDirection; }
        public int Degrees { get; }
        public TextFlowDirection FlowDirection { get; }
    }
}
