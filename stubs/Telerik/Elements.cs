// Stand-in for Telerik UI for WinForms, written from this program's calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.Primitives;

namespace Telerik.WinControls.UI
{
    #region Element building blocks

    /// <summary>Element with text, image and the colour properties that themes set.</summary>
    public class LightVisualElement : RadItem
    {
        public static readonly RadProperty DrawFillProperty = RadProperty.Register("DrawFill", typeof(bool), typeof(LightVisualElement), new RadElementPropertyMetadata(false));
        public static readonly RadProperty DrawBorderProperty = RadProperty.Register("DrawBorder", typeof(bool), typeof(LightVisualElement), new RadElementPropertyMetadata(false));
        public static readonly RadProperty GradientStyleProperty = RadProperty.Register("GradientStyle", typeof(GradientStyles), typeof(LightVisualElement), new RadElementPropertyMetadata(GradientStyles.Linear));
        public static readonly RadProperty ForeColorProperty = RadProperty.Register("ForeColor", typeof(Color), typeof(LightVisualElement), new RadElementPropertyMetadata(Color.Empty));
        public static readonly RadProperty FontProperty = RadProperty.Register("Font", typeof(Font), typeof(LightVisualElement), new RadElementPropertyMetadata(null));

        public Image Image { get; set; }
        public ContentAlignment ImageAlignment { get; set; }
        public ContentAlignment TextAlignment { get; set; }
        public TextImageRelation TextImageRelation { get; set; }
        public bool TextWrap { get; set; }
        public bool AutoEllipsis { get; set; }
        public ImageLayout ImageLayout { get; set; }
        public DisplayStyle DisplayStyle { get; set; } = DisplayStyle.ImageAndText;
        public bool ShowBorder { get; set; }
        public bool BorderVisible { get; set; }
        public Color BorderColor2 { get; set; }
        public Color BorderColor3 { get; set; }
        public Color BorderColor4 { get; set; }
        public BorderBoxStyle BorderBoxStyle { get; set; }
        public int BorderWidth { get; set; }
        public bool EnableImageTransparency { get; set; }

        public override void SetValue(RadProperty property, object value)
        {
            base.SetValue(property, value);
            // Only DrawFill, DrawBorder, BackColor and GradientStyle are copied to their CLR
            // properties here, so setting ForeColorProperty or FontProperty leaves ForeColor and
            // Font unchanged, though ResetValue clears them; in Telerik those properties read from
            // the same value store that SetValue writes.
            if (property == DrawFillProperty) { DrawFill = (bool)value; }
            else if (property == DrawBorderProperty) { DrawBorder = (bool)value; }
            else if (property == BackColorProperty) { BackColor = (Color)value; }
            else if (property == GradientStyleProperty) { GradientStyle = (GradientStyles)value; }
        }

        public override void ResetValue(RadProperty property, ValueResetFlags flags)
        {
            base.ResetValue(property, flags);
            if (property == DrawFillProperty) { DrawFill = false; }
            else if (property == DrawBorderProperty) { DrawBorder = false; }
            else if (property == BackColorProperty) { BackColor = Color.Empty; }
            else if (property == GradientStyleProperty) { GradientStyle = GradientStyles.Linear; }
            else if (property == ForeColorProperty) { ForeColor = Color.Empty; }
            else if (property == FontProperty) { Font = null; }
        }
    }

    public class StackLayoutElement : LightVisualElement
    {
        public Orientation Orientation { get; set; }
        public int ElementSpacing { get; set; }
    }

    public class InnerItem : LightVisualElement { }

    public class UIItemBase : LightVisualElement { }

    public class RadHostItem : RadItem
    {
        public RadHostItem() { }
        public RadHostItem(Control hostedControl) { HostedControl = hostedControl; }
        public Control HostedControl { get; set; }
    }

    public class RadLabelElement : LightVisualElement
    {
        public RadLabelElement() { }
        public RadLabelElement(string text) { Text = text; }
        public FillPrimitive LabelFill { get; } = new FillPrimitive();
        public BorderPrimitive LabelBorder { get; } = new BorderPrimitive();
        public TextPrimitive LabelText { get; } = new TextPrimitive();
    }

    /// <summary>Button element: clicked through PerformClick by whatever shows it.</summary>
    public class RadButtonItem : LightVisualElement
    {
        public FillPrimitive ButtonFillElement { get; } = new FillPrimitive();
        public BorderPrimitive BorderElement { get; } = new BorderPrimitive();
        public TextPrimitive TextElement { get; } = new TextPrimitive();
        public ImagePrimitive ImagePrimitive { get; } = new ImagePrimitive();
        public bool IsPressed { get; set; }
        public ClickMode ClickMode { get; set; }
        public bool ShowBackColor { get; set; } = true;
    }

    public class RadButtonElement : RadButtonItem
    {
        public RadButtonElement() { }
        public RadButtonElement(string text) { Text = text; }
        public RadButtonElement(string text, Image image) { Text = text; Image = image; }
    }

    public class RadImageButtonElement : RadButtonElement { }

    public class RadToggleButtonElement : RadButtonElement
    {
        private ToggleState toggleState;

        public ToggleState ToggleState
        {
            get { return toggleState; }
            set
            {
                if (toggleState != value)
                {
                    StateChangingEventArgs args = new StateChangingEventArgs(toggleState, value, false);
                    ToggleStateChanging?.Invoke(this, args);
                    if (args.Cancel)
                    {
                        return;
                    }
                    toggleState = value;
                    OnToggleStateChanged(new StateChangedEventArgs(value));
                }
            }
        }

        public bool IsChecked
        {
            get { return toggleState == ToggleState.On; }
            set { ToggleState = value ? ToggleState.On : ToggleState.Off; }
        }

        public bool Checked { get { return IsChecked; } set { IsChecked = value; } }
        public bool IsThreeState { get; set; }

        public event StateChangedEventHandler ToggleStateChanged;
        public event StateChangingEventHandler ToggleStateChanging;

        protected virtual void OnToggleStateChanged(StateChangedEventArgs e)
        {
            ToggleStateChanged?.Invoke(this, e);
        }

        protected override void OnClick(EventArgs e)
        {
            // A click only flips between On and Off in this stub and ignores IsThreeState, unlike
            // Telerik, where a three-state toggle also passes through Indeterminate.
            ToggleState = toggleState == ToggleState.On ? ToggleState.Off : ToggleState.On;
            base.OnClick(e);
        }
    }

    public class RadCheckBoxElement : RadToggleButtonElement
    {
        public ContentAlignment CheckAlignment { get; set; }
    }

    public class RadRadioButtonElement : RadToggleButtonElement
    {
        public ContentAlignment RadioCheckAlignment { get; set; }

        protected override void OnClick(EventArgs e)
        {
            // base.OnClick is not called, so the Click event never fires for a radio button in
            // this stub, and other radio buttons in the same group are not turned off, unlike
            // Telerik, which does both.
            ToggleState = ToggleState.On;
        }
    }

    /// <summary>Menu item; its Click is raised when the shown menu entry is clicked.</summary>
    public class RadMenuItemBase : RadButtonItem
    {
        private RadItemOwnerCollection items;

        public RadItemOwnerCollection Items { get { return items ?? (items = new RadItemOwnerCollection(this)); } }
        /// <summary>
        /// IsChecked, CheckOnClick and ToggleState are separate stored values in this stub: a click
        /// never toggles them, and the built menu entry shows no check mark, unlike Telerik, where
        /// IsChecked follows ToggleState.
        /// </summary>
        public bool IsChecked { get; set; }
        public bool CheckOnClick { get; set; }
        public bool HasChildren { get { return items != null && items.Count > 0; } }
        public ToggleState ToggleState { get; set; }
    }

    public class RadMenuItem : RadMenuItemBase
    {
        public RadMenuItem() { }
        public RadMenuItem(string text) { Text = text; }
        public RadMenuItem(string text, object tag) { Text = text; Tag = tag; }
        public string HintText { get; set; }
    }

    public class RadMenuSeparatorItem : RadMenuItemBase { }

    public class RadMenuHeaderItem : RadMenuItemBase { }

    /// <summary>Drop-down menu shown by drop-down buttons and context menus.</summary>
    public class RadDropDownMenu : RadPopupControlBase
    {
        private readonly RadItemOwnerCollection items = new RadItemOwnerCollection();

        public RadItemOwnerCollection Items { get { return items; } }

        /// <summary>The item chosen the last time the menu was shown (set before the menu closes).</summary>
        public RadItem ClickedItem { get; internal set; }

        /// <summary>
        /// The stub shows a Windows Forms ContextMenuStrip built from the items, so theme, element
        /// styling and most item properties have no effect, unlike Telerik, which draws its own
        /// pop-up.
        /// </summary>
        internal ContextMenuStrip BuildStrip()
        {
            ClickedItem = null;
            ContextMenuStrip strip = MenuBuilder.Build(items);
            strip.ItemClicked += (s, e) => ClickedItem = e.ClickedItem.Tag as RadItem;
            return strip;
        }

        public void Show(Control control, Point location)
        {
            BuildStrip().Show(control, location);
        }

        public new void Show(Point screenLocation)
        {
            BuildStrip().Show(screenLocation);
        }
    }

    /// <summary>Context menu component: items and a Show call.</summary>
    public class RadContextMenu : Component
    {
        private readonly RadDropDownMenu dropDown = new RadDropDownMenu();

        public RadContextMenu() { }
        public RadContextMenu(IContainer container) { container?.Add(this); }

        public RadItemOwnerCollection Items { get { return dropDown.Items; } }
        public RadDropDownMenu DropDown { get { return dropDown; } }
        public string ThemeName { get; set; }

        public void Show(Control control, Point location) { dropDown.Show(control, location); }
        public void Show(Point screenLocation) { dropDown.Show(screenLocation); }
        public void Show(int x, int y) { dropDown.Show(new Point(x, y)); }
    }

    /// <summary>Ties a context menu to a control: shown on a right click.</summary>
    public class RadContextMenuManager : Component
    {
        public RadContextMenuManager() { }
        public RadContextMenuManager(IContainer container) { container?.Add(this); }

        public void SetRadContextMenu(Control control, RadContextMenu menu)
        {
            if (control == null)
            {
                return;
            }
            control.MouseUp += (s, e) =>
            {
                if (e.Button == MouseButtons.Right && menu != null)
                {
                    menu.Show(control, e.Location);
                }
            };
        }
    }

    /// <summary>Turns element items into a Windows Forms menu whose entries click the items.</summary>
    internal static class MenuBuilder
    {
        public static ContextMenuStrip Build(IEnumerable<RadItem> items)
        {
            ContextMenuStrip strip = new ContextMenuStrip();
            Fill(strip.Items, items);
            return strip;
        }

        public static void Fill(ToolStripItemCollection target, IEnumerable<RadItem> items)
        {
            foreach (RadItem item in items)
            {
                if (item.Visibility != ElementVisibility.Visible)
                {
                    continue;
                }
                if (item is RadMenuSeparatorItem)
                {
                    target.Add(new ToolStripSeparator());
                    continue;
                }
                RadItem source = item;
                ToolStripMenuItem entry = new ToolStripMenuItem(item.Text);
                entry.Tag = item;
                entry.Enabled = item.Enabled;
                entry.ToolTipText = item.ToolTipText;
                LightVisualElement visual = item as LightVisualElement;
                if (visual != null && visual.Image != null)
                {
                    entry.Image = visual.Image;
                }
                RadMenuItemBase menuItem = item as RadMenuItemBase;
                if (menuItem != null && menuItem.HasChildren)
                {
                    Fill(entry.DropDownItems, menuItem.Items);
                }
                else
                {
                    entry.Click += (s, e) => source.PerformClick();
                }
                target.Add(entry);
            }
        }
    }

    /// <summary>Button element with a drop-down menu.</summary>
    public class RadDropDownButtonElement : RadButtonItem
    {
        private readonly RadDropDownMenu dropDownMenu = new RadDropDownMenu();

        public RadDropDownMenu DropDownMenu { get { return dropDownMenu; } }
        public RadItemOwnerCollection Items { get { return dropDownMenu.Items; } }
        public Size ArrowButtonMinSize { get; set; }
        public RadDirection DropDownDirection { get; set; }
        public bool ExpandArrowButton { get; set; }
        public bool ShowArrow { get; set; } = true;
        public DropDownButtonArrowPosition ArrowPosition { get; set; }
        public bool IsPopupOpen { get; private set; }

        public event CancelEventHandler DropDownOpening;
        public event EventHandler DropDownOpened;
        public event RadPopupClosingEventHandler DropDownClosing;
        public event RadPopupClosedEventHandler DropDownClosed;

        /// <summary>Shows the menu under the given control; raises the opening and closing events.</summary>
        public void ShowDropDown(Control owner, Point location)
        {
            CancelEventArgs opening = new CancelEventArgs();
            DropDownOpening?.Invoke(this, opening);
            if (opening.Cancel)
            {
                return;
            }
            ContextMenuStrip strip = dropDownMenu.BuildStrip();
            strip.Closing += (s, e) =>
            {
                // The stub always reports Mouse as the close reason, whatever closed the strip,
                // unlike Telerik, which passes the actual reason.
                RadPopupClosingEventArgs args = new RadPopupClosingEventArgs(RadPopupCloseReason.Mouse);
                DropDownClosing?.Invoke(this, args);
                e.Cancel = args.Cancel;
            };
            strip.Closed += (s, e) =>
            {
                IsPopupOpen = false;
                DropDownClosed?.Invoke(this, new RadPopupClosedEventArgs(RadPopupCloseReason.Mouse));
            };
            IsPopupOpen = true;
            DropDownOpened?.Invoke(this, EventArgs.Empty);
            if (owner != null)
            {
                strip.Show(owner, location);
            }
            else
            {
                // With no owner, the stub opens the menu at the mouse cursor, unlike Telerik,
                // which places it next to the button.
                strip.Show(Cursor.Position);
            }
        }

        public void ShowDropDown()
        {
            ShowDropDown(null, Point.Empty);
        }
    }

    public class RadSplitButtonElement : RadDropDownButtonElement { }

    public enum DropDownButtonArrowPosition { Right, Left, Top, Bottom }
    public enum RadDirection { Left, Right, Up, Down }
    public enum RadPopupCloseReason { Mouse, Keyboard, AppFocusChange, CloseCalled, ParentClosed }
    public enum CheckType { None, CheckBox, RadioButton }

    #endregion

    #region Event args of toggles and pop-ups

    public class StateChangedEventArgs : EventArgs
    {
        public StateChangedEventArgs(ToggleState state) { ToggleState = state; }
        public ToggleState ToggleState { get; }
    }

    public delegate void StateChangedEventHandler(object sender, StateChangedEventArgs args);

    public class StateChangingEventArgs : CancelEventArgs
    {
        public StateChangingEventArgs(ToggleState oldValue, ToggleState newValue, bool cancel) : base(cancel)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public ToggleState OldValue { get; }
        public ToggleState NewValue { get; set; }
    }

    public delegate void StateChangingEventHandler(object sender, StateChangingEventArgs args);

    public class RadPopupClosingEventArgs : CancelEventArgs
    {
        public RadPopupClosingEventArgs(RadPopupCloseReason reason) { CloseReason = reason; }
        public RadPopupCloseReason CloseReason { get; }
    }

    public delegate void RadPopupClosingEventHandler(object sender, RadPopupClosingEventArgs args);

    public class RadPopupClosedEventArgs : EventArgs
    {
        public RadPopupClosedEventArgs(RadPopupCloseReason reason) { CloseReason = reason; }
        public RadPopupCloseReason CloseReason { get; }
    }

    public delegate void RadPopupClosedEventHandler(object sender, RadPopupClosedEventArgs args);

    public class RadPopupOpeningEventArgs : CancelEventArgs { }

    #endregion
}
