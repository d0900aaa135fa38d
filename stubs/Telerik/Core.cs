// Stand-in for Telerik UI for WinForms, written from this program's calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace Telerik.WinControls
{
    #region Enumerations

    public enum ElementVisibility { Visible, Hidden, Collapsed }
    public enum DisplayStyle { None, Text, Image, ImageAndText }
    public enum RadDropDownStyle { DropDown, DropDownList }
    public enum GradientStyles { Solid, Linear, Radial, Glass, OfficeGlass, OfficeGlassRect, Gel, Vista }
    public enum ValueResetFlags { None = 0, Local = 1, Style = 2, All = 255 }
    public enum RadFitToSizeMode { FitToParentBounds, FitToParentPadding, FitToParentContent }
    public enum RadAutoSizeMode { Auto, FitToAvailableSize, WrapAroundChildren }
    public enum RadEasingType { Default, Linear, InQuad, OutQuad, InOutQuad }
    public enum ClickMode { Release, Press, Hover }
    public enum UseSystemSkinMode { Inherit, Disabled, YesLocal, YesInheritance }
    public enum BorderBoxStyle { SingleBorder, FourBorders, OuterInnerBorders }
    public enum RadMessageIcon { None, Info, Question, Exclamation, Error }

    #endregion

    #region Property system

    /// <summary>Default value holder of a registered element property.</summary>
    public class RadPropertyMetadata
    {
        public RadPropertyMetadata() { }
        public RadPropertyMetadata(object defaultValue) { DefaultValue = defaultValue; }
        public object DefaultValue { get; set; }
    }

    public class RadElementPropertyMetadata : RadPropertyMetadata
    {
        public RadElementPropertyMetadata() { }
        public RadElementPropertyMetadata(object defaultValue) : base(defaultValue) { }
    }

    /// <summary>A named, typed property that elements keep values of.</summary>
    public class RadProperty
    {
        private RadProperty(string name, Type propertyType, Type ownerType, RadPropertyMetadata metadata)
        {
            Name = name;
            PropertyType = propertyType;
            OwnerType = ownerType;
            // A RadPropertyMetadata left null gets the type's default value, so value-typed
            // properties read a zero value rather than null before any SetValue.
            Metadata = metadata ?? new RadPropertyMetadata(propertyType.IsValueType ? Activator.CreateInstance(propertyType) : null);
        }

        public string Name { get; }
        public Type PropertyType { get; }
        public Type OwnerType { get; }
        public RadPropertyMetadata Metadata { get; }

        public static RadProperty Register(string name, Type propertyType, Type ownerType, RadPropertyMetadata metadata)
        {
            return new RadProperty(name, propertyType, ownerType, metadata);
        }

        public override string ToString() { return Name; }
    }

    /// <summary>Object that keeps values of registered properties and tells when one changes.</summary>
    public class RadObject : INotifyPropertyChanged
    {
        private readonly Dictionary<RadProperty, object> values = new Dictionary<RadProperty, object>();

        public event PropertyChangedEventHandler PropertyChanged;

        public virtual object GetValue(RadProperty property)
        {
            object v;
            return values.TryGetValue(property, out v) ? v : property.Metadata.DefaultValue;
        }

        public virtual void SetValue(RadProperty property, object value)
        {
            object old = GetValue(property);
            values[property] = value;
            if (!Equals(old, value))
            {
                OnPropertyChanged(property);
            }
        }

        public virtual void ResetValue(RadProperty property)
        {
            ResetValue(property, ValueResetFlags.Local);
        }

        /// <summary>
        /// The flags argument is ignored: only the locally set value is ever removed, whereas
        /// Telerik clears the value sources that the flags name, such as style values.
        /// </summary>
        public virtual void ResetValue(RadProperty property, ValueResetFlags flags)
        {
            if (values.Remove(property))
            {
                OnPropertyChanged(property);
            }
        }

        protected virtual void OnPropertyChanged(RadProperty property)
        {
            OnNotifyPropertyChanged(property.Name);
        }

        protected virtual void OnNotifyPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    #endregion

    #region Elements

    /// <summary>Shape of an element; kept only.</summary>
    public class ElementShape
    {
    }

    public class RoundRectShape : ElementShape
    {
        public RoundRectShape() { }
        public RoundRectShape(int radius) { Radius = radius; }
        public RoundRectShape(IContainer container) { }
        public int Radius { get; set; }
    }

    /// <summary>
    /// Node of a control's element tree. Children past the end are made on demand, of the type that the
    /// owning control names for that place, so that designer chains of GetChildAt calls find an element.
    /// </summary>
    public class RadElement : RadObject, IDisposable, ISupportInitialize
    {
        private RadElementCollection children;

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        private ElementVisibility visibility = ElementVisibility.Visible;
        private bool enabled = true;

        public RadElement()
        {
            CreateChildElements();
        }

        public string Name { get; set; }
        public object Tag { get; set; }
        public RadElement Parent { get; internal set; }
        public RadElementCollection Children { get { return children ?? (children = new RadElementCollection(this)); } }
        public virtual ElementVisibility Visibility { get { return visibility; } set { visibility = value; OnVisibilityChanged(); RaiseStateChanged(); } }
        public virtual bool Enabled { get { return enabled; } set { enabled = value; OnEnabledChanged(); RaiseStateChanged(); } }

        /// <summary>Raised when the text, visibility or enabled state changes, for the control that shows the element.</summary>
        internal event EventHandler StateChanged;

        internal void RaiseStateChanged()
        {
            StateChanged?.Invoke(this, EventArgs.Empty);
        }
        public bool IsVisible { get { return visibility == ElementVisibility.Visible; } }
        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        public Size Size { get; set; }
        public Rectangle Bounds { get; set; }
        public Rectangle ControlBoundingRectangle { get { return Bounds; } }
        public Padding Margin { get; set; }
        public Padding Padding { get; set; }
        public ContentAlignment Alignment { get; set; }
        public bool StretchHorizontally { get; set; } = true;
        public bool StretchVertically { get; set; } = true;
        public bool AutoSize { get; set; } = true;
        public RadAutoSizeMode AutoSizeMode { get; set; }
        public RadFitToSizeMode FitToSizeMode { get; set; }
        public ElementShape Shape { get; set; }
        public bool ShouldPaint { get; set; } = true;
        public SizeF ScaleTransform { get; set; } = new SizeF(1, 1);
        public float AngleTransform { get; set; }
        public SmoothingMode SmoothingMode { get; set; }
        public bool ClipDrawing { get; set; }
        public bool UseDefaultDisabledPaint { get; set; }
        public bool CanFocus { get; set; }
        public bool Focusable { get; set; }
        public bool IsMouseOver { get; set; }
        public Size DesiredSize { get { return Size; } }
        public RightToLeft RightToLeft { get; set; }
        public bool EnableElementShadow { get; set; }
        public int ZIndex { get; set; }

        /// <summary>The control that hosts this element's tree, when it is attached to one.</summary>
        public virtual Control ElementTree
        {
            get
            {
                RadElement e = this;
                while (e.Parent != null)
                {
                    e = e.Parent;
                }
                RootRadElement root = e as RootRadElement;
                return root != null ? root.Control : null;
            }
        }

        public event EventHandler Click;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseUp;
        public event EventHandler MouseEnter;
        public event EventHandler MouseLeave;

        public virtual void PerformClick()
        {
            OnClick(EventArgs.Empty);
        }

        protected virtual void OnClick(EventArgs e)
        {
            Click?.Invoke(this, e);
        }

        protected virtual void OnMouseDown(MouseEventArgs e)
        {
            MouseDown?.Invoke(this, e);
        }

        protected virtual void OnMouseUp(MouseEventArgs e) { MouseUp?.Invoke(this, e); }
        protected virtual void OnMouseEnter(EventArgs e) { MouseEnter?.Invoke(this, e); }
        protected virtual void OnMouseLeave(EventArgs e) { MouseLeave?.Invoke(this, e); }

        protected virtual void OnVisibilityChanged() { }
        protected virtual void OnEnabledChanged() { }

        /// <summary>Builds the element's own children; called once from the constructor.</summary>
        protected virtual void CreateChildElements()
        {
        }

        /// <summary>Called when the element joins a tree that is shown.</summary>
        protected virtual void OnLoaded()
        {
        }

        internal void RaiseLoaded()
        {
            OnLoaded();
        }

        /// <summary>
        /// Asking past the last child makes placeholder children until the index exists, unlike
        /// Telerik, which only returns a child that is already there.
        /// </summary>
        public RadElement GetChildAt(int index)
        {
            while (Children.Count <= index)
            {
                Children.Add(CreatePlaceholder(Children.Count));
            }
            return Children[index];
        }

        /// <summary>
        /// The placeholder type is looked up by the path of child indexes from the root, such as
        /// "0/2/1", as named through RootRadElement.SetPlaceholderType; a path with no entry, or a
        /// tree without a RootRadElement, gives a LightVisualElement.
        /// </summary>
        private RadElement CreatePlaceholder(int index)
        {
            string path = index.ToString();
            RadElement e = this;
            while (e.Parent != null)
            {
                path = e.Parent.Children.IndexOf(e) + "/" + path;
                e = e.Parent;
            }
            RootRadElement root = e as RootRadElement;
            Type type = root != null ? root.PlaceholderType(path) : null;
            return type != null ? (RadElement)Activator.CreateInstance(type) : new LightVisualElement();
        }

        public T FindDescendant<T>() where T : RadElement
        {
            foreach (RadElement child in Children)
            {
                T found = child as T ?? child.FindDescendant<T>();
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>
        /// This only repaints the hosting control, whereas Telerik runs the measure and arrange
        /// passes of the element tree.
        /// </summary>
        public virtual void UpdateLayout()
        {
            ElementTree?.Invalidate();
        }

        /// <summary>
        /// Both are empty here, so no element is ever re-measured or re-arranged, whereas Telerik
        /// marks the element for the next layout pass.
        /// </summary>
        public virtual void InvalidateMeasure() { }
        public virtual void InvalidateArrange() { }
        public virtual void Invalidate() { ElementTree?.Invalidate(); }
        /// <summary>
        /// This focuses the hosting control as a whole, not the element itself as Telerik does, and
        /// gives false when the element is not attached to a control.
        /// </summary>
        public virtual bool Focus() { Control c = ElementTree; return c != null && c.Focus(); }
        /// <summary>
        /// These are empty, so layout is never suspended and there is no deferred layout to resume.
        /// </summary>
        public void SuspendLayout() { }
        public void ResumeLayout(bool performLayout) { }

        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// This disposes nothing, whereas Telerik also releases the element's children and
        /// resources.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }
    }

    /// <summary>Children of an element.</summary>
    public class RadElementCollection : System.Collections.ObjectModel.Collection<RadElement>
    {
        private readonly RadElement owner;

        public RadElementCollection(RadElement owner)
        {
            this.owner = owner;
        }

        protected override void InsertItem(int index, RadElement item)
        {
            base.InsertItem(index, item);
            if (item != null)
            {
                item.Parent = owner;
            }
        }

        protected override void SetItem(int index, RadElement item)
        {
            base.SetItem(index, item);
            if (item != null)
            {
                item.Parent = owner;
            }
        }

        public void AddRange(params RadElement[] items)
        {
            foreach (RadElement item in items)
            {
                Add(item);
            }
        }
    }

    /// <summary>Element that paints: colours and font.</summary>
    public class VisualElement : RadElement
    {
        public static readonly RadProperty BackColorProperty = RadProperty.Register("BackColor", typeof(Color), typeof(VisualElement), new RadElementPropertyMetadata(Color.Empty));

        /// <summary>
        /// This is a plain property that does not go through BackColorProperty, unlike Telerik:
        /// setting it raises no PropertyChanged, and GetValue(BackColorProperty) keeps returning
        /// Color.Empty.
        /// </summary>
        public virtual Color BackColor { get; set; }
        public virtual Color ForeColor { get; set; }
        public virtual Font Font { get; set; }
        public bool DrawFill { get; set; }
        public bool DrawBorder { get; set; }
        public GradientStyles GradientStyle { get; set; }
        public int NumberOfColors { get; set; }
        public Color BackColor2 { get; set; }
        public Color BackColor3 { get; set; }
        public Color BackColor4 { get; set; }
        public Color BorderColor { get; set; }
        public float GradientAngle { get; set; }
        public TextRenderingHint TextRenderingHint { get; set; }
        public float Opacity { get; set; } = 1;
    }

    /// <summary>Element with text, image and tool tip; the items of menus, ribbons and lists.</summary>
    public class RadItem : VisualElement
    {
        private string text = string.Empty;
        private string accessibleName;

        public virtual string Text
        {
            get { return text; }
            set
            {
                string v = value ?? string.Empty;
                if (v != text)
                {
                    text = v;
                    OnTextChanged(EventArgs.Empty);
                    RaiseStateChanged();
                }
            }
        }

        public string ToolTipText { get; set; }
        public RadElement ScreenTip { get; set; }
        /// <summary>The name given, or else the item's text.</summary>
        public string AccessibleName { get { return accessibleName ?? Text; } set { accessibleName = value; } }
        public string AccessibleDescription { get; set; }
        public AccessibleRole AccessibleRole { get; set; }
        public bool ShowKeyboardCue { get; set; }
        public bool UseMnemonic { get; set; }
        public string Description { get; set; }
        public string KeyTip { get; set; }
        public Orientation TextOrientation { get; set; }
        public bool FlipText { get; set; }
        public Size DefaultSize { get; set; }

        public event EventHandler TextChanged;

        protected virtual void OnTextChanged(EventArgs e)
        {
            TextChanged?.Invoke(this, e);
        }

        public override string ToString()
        {
            return Text;
        }
    }

    /// <summary>Root of a control's element tree.</summary>
    public class RootRadElement : VisualElement
    {
        private readonly Dictionary<string, Type> placeholderTypes = new Dictionary<string, Type>();

        public RootRadElement() { }

        public RootRadElement(Control control)
        {
            Control = control;
        }

        public Control Control { get; internal set; }
        public bool ApplyShapeToControl { get; set; }
        public bool EnableHighlight { get; set; }

        public override Control ElementTree { get { return Control; } }

        /// <summary>Names the element type made at a path of child indexes ("0/2/1") of this tree.</summary>
        public void SetPlaceholderType(string path, Type type)
        {
            placeholderTypes[path] = type;
        }

        internal Type PlaceholderType(string path)
        {
            Type t;
            return placeholderTypes.TryGetValue(path, out t) ? t : null;
        }
    }

    /// <summary>Items owned by an element (menu items, ribbon group items).</summary>
    public class RadItemOwnerCollection : RadItemCollection
    {
        public RadItemOwnerCollection() { }
        public RadItemOwnerCollection(RadElement owner) : base(owner) { }
    }

    public class RadItemCollection : System.Collections.ObjectModel.Collection<RadItem>
    {
        public RadItemCollection() { }
        public RadItemCollection(RadElement owner) { Owner = owner; }

        public RadElement Owner { get; }

        public event EventHandler ItemsChanged;

        public void AddRange(params RadItem[] items)
        {
            foreach (RadItem item in items)
            {
                Add(item);
            }
        }

        protected override void InsertItem(int index, RadItem item)
        {
            base.InsertItem(index, item);
            if (Owner != null && item != null)
            {
                item.Parent = Owner;
            }
            ItemsChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            ItemsChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            ItemsChanged?.Invoke(this, EventArgs.Empty);
        }
    }


    #endregion

    #region Controls

    /// <summary>Base of the controls: a Windows Forms control with an element tree, a theme name and begin/end init.</summary>
    public class RadControl : ScrollableControl, ISupportInitialize
    {
        private RootRadElement rootElement;

        public RadControl()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        public RootRadElement RootElement
        {
            get
            {
                if (rootElement == null)
                {
                    rootElement = new RootRadElement(this);
                    CreateChildItems(rootElement);
                }
                return rootElement;
            }
        }

        /// <summary>Lets a control put its main element into the tree and name its placeholder types.</summary>
        protected virtual void CreateChildItems(RadElement parent)
        {
        }

        public RadElement GetChildAt(int index)
        {
            return RootElement.GetChildAt(index);
        }

        /// <summary>
        /// A new wrapper is made on every read, so two reads never give the same object, whereas
        /// Telerik keeps one tree per control.
        /// </summary>
        public ComponentThemableElementTree ElementTree { get { return new ComponentThemableElementTree(this); } }

        public virtual string ThemeName { get; set; }
        public bool EnableTheming { get; set; } = true;
        public bool AccessibilityRequested { get; set; }
        public bool EnableGestures { get; set; }
        public bool AllowShowFocusCues { get; set; }
        public bool EnableAnalytics { get; set; }
        public bool EnableKeyMap { get; set; }
        public Size ImageScalingSize { get; set; }
        public ImageList ImageList { get; set; }
        public virtual bool AutoSizeCustom { get; set; }

        public event ToolTipTextNeededEventHandler ToolTipTextNeeded;
        public event ScreenTipNeededEventHandler ScreenTipNeeded;

        protected virtual void OnToolTipTextNeeded(object sender, ToolTipTextNeededEventArgs e)
        {
            ToolTipTextNeeded?.Invoke(sender, e);
        }

        protected virtual void OnScreenTipNeeded(object sender, ScreenTipNeededEventArgs e)
        {
            ScreenTipNeeded?.Invoke(sender, e);
        }

        public virtual void BeginInit() { }
        public virtual void EndInit() { }

        /// <summary>
        /// This is empty, whereas Telerik builds and loads the control's element tree here.
        /// </summary>
        public virtual void LoadElementTree() { }

        /// <summary>The element drawn at a point of the control, where the control knows one.</summary>
        internal virtual RadElement ElementAtPoint(Point point)
        {
            return null;
        }
    }

    /// <summary>Tree of elements drawn by a control.</summary>
    public class ComponentThemableElementTree
    {
        private readonly RadControl control;

        public ComponentThemableElementTree(RadControl control)
        {
            this.control = control;
        }

        public RootRadElement RootElement { get { return control.RootElement; } }
        public Control Control { get { return control; } }

        public RadElement GetElementAtPoint(Point point)
        {
            return control.ElementAtPoint(point);
        }
    }

    /// <summary>Theme settings; a theme is a name kept, and missing theme files are passed over.</summary>
    public static class ThemeResolutionService
    {
        private static readonly List<string> loaded = new List<string>();

        public static string ApplicationThemeName { get; set; }

        public static bool LoadPackageFile(string path)
        {
            if (System.IO.File.Exists(path))
            {
                loaded.Add(path);
                return true;
            }
            return false;
        }

        /// <summary>
        /// This always gives false and loads nothing, whereas Telerik loads a theme package from
        /// assembly resources.
        /// </summary>
        public static bool LoadPackageResource(string path) { return false; }

        /// <summary>
        /// This only clears ApplicationThemeName when it equals the name given; no loaded theme is
        /// removed, and the paths in the loaded list stay.
        /// </summary>
        public static void ClearTheme(string themeName)
        {
            if (ApplicationThemeName == themeName)
            {
                ApplicationThemeName = null;
            }
        }
    }

    /// <summary>Theme component of a form; keeps its files.</summary>
    public class RadThemeManager : Component
    {
        public RadThemeManager() { }
        public RadThemeManager(IContainer container) { container?.Add(this); }
        public List<string> LoadedThemes { get; } = new List<string>();
        /// <summary>
        /// The path is only recorded, not read or applied, whereas Telerik loads the theme from
        /// that file.
        /// </summary>
        public void LoadTheme(string path) { LoadedThemes.Add(path); }
    }

    /// <summary>The shared window of the message box: an icon, the text in a label named "radlabel1" and a row of buttons.</summary>
    public class RadMessageBoxForm : RadForm
    {
        private readonly PictureBox picture = new PictureBox { Location = new Point(12, 16), Size = new Size(32, 32), SizeMode = PictureBoxSizeMode.CenterImage };
        private readonly RadLabel label = new RadLabel { Name = "radlabel1", AutoSize = false, TextWrap = true };
        private readonly FlowLayoutPanel buttonRow = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, Dock = DockStyle.Bottom, Height = 40, Padding = new Padding(6) };

        public RadMessageBoxForm()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(label);
            Controls.Add(picture);
            Controls.Add(buttonRow);
        }

        /// <summary>Lays the window out for one message and shows it modally.</summary>
        internal DialogResult ShowMessage(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, Image icon, MessageBoxDefaultButton defaultButton)
        {
            Text = caption ?? string.Empty;
            label.Text = text ?? string.Empty;
            picture.Image = icon;
            picture.Visible = icon != null;
            int left = icon != null ? 56 : 12;
            TextFormatFlags flags = TextFormatFlags.WordBreak | (label.UseMnemonic ? TextFormatFlags.Default : TextFormatFlags.NoPrefix);
            Size textSize = TextRenderer.MeasureText(label.Text.Length == 0 ? " " : label.Text, label.Font, new Size(480, 0), flags);
            label.Bounds = new Rectangle(left, 16, textSize.Width + 8, Math.Max(textSize.Height + 4, 32));

            buttonRow.Controls.Clear();
            List<Button> made = new List<Button>();
            foreach (DialogResult result in Results(buttons))
            {
                // Each button's caption is the DialogResult name, for example "Yes" or "Cancel",
                // rather than the localized button texts that Telerik's message box shows.
                Button b = new Button { Text = result.ToString(), DialogResult = result, Width = 80, UseVisualStyleBackColor = true };
                made.Add(b);
            }
            for (int i = made.Count - 1; i >= 0; i--)
            {
                buttonRow.Controls.Add(made[i]);
            }
            // Button2 and Button3 are clamped to the last button, so Button3 with OKCancel selects
            // Cancel as the accept button.
            int index = defaultButton == MessageBoxDefaultButton.Button3 ? 2 : defaultButton == MessageBoxDefaultButton.Button2 ? 1 : 0;
            AcceptButton = made[Math.Min(index, made.Count - 1)];
            // Escape maps to a Cancel button when there is one; a lone OK button is used
            // otherwise, and with YesNo or AbortRetryIgnore Escape does nothing.
            CancelButton = made.FirstOrDefault(b => b.DialogResult == DialogResult.Cancel) ?? (made.Count == 1 ? made[0] : null);
            // Width is the larger of the label's right edge plus 12 and 86 pixels per button plus
            // 24; for example, two buttons next to a label ending at 300 give a width of 312.
            ClientSize = new Size(Math.Max(label.Right + 12, made.Count * 86 + 24), label.Bottom + 16 + buttonRow.Height);
            ActiveControl = (Control)AcceptButton;
            return owner != null ? ShowDialog(owner) : ShowDialog();
        }

        private static DialogResult[] Results(MessageBoxButtons buttons)
        {
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel: return new[] { DialogResult.OK, DialogResult.Cancel };
                case MessageBoxButtons.AbortRetryIgnore: return new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
                case MessageBoxButtons.YesNoCancel: return new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
                case MessageBoxButtons.YesNo: return new[] { DialogResult.Yes, DialogResult.No };
                case MessageBoxButtons.RetryCancel: return new[] { DialogResult.Retry, DialogResult.Cancel };
                default: return new[] { DialogResult.OK };
            }
        }
    }

    /// <summary>Message box: one shared window, whose label callers may set up before a Show call.</summary>
    public static class RadMessageBox
    {
        private static RadMessageBoxForm instance;

        public static RadMessageBoxForm Instance
        {
            get
            {
                if (instance == null || instance.IsDisposed)
                {
                    instance = new RadMessageBoxForm();
                }
                return instance;
            }
        }

        public static void SetThemeName(string name)
        {
            Instance.ThemeName = name;
        }

        private static Image ToIcon(RadMessageIcon icon)
        {
            switch (icon)
            {
                case RadMessageIcon.Info: return SystemIcons.Information.ToBitmap();
                case RadMessageIcon.Question: return SystemIcons.Question.ToBitmap();
                case RadMessageIcon.Exclamation: return SystemIcons.Exclamation.ToBitmap();
                case RadMessageIcon.Error: return SystemIcons.Error.ToBitmap();
                default: return null;
            }
        }

        public static DialogResult Show(string text)
        {
            return Show(null, text, string.Empty, MessageBoxButtons.OK, RadMessageIcon.None, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(string text, string caption)
        {
            return Show(null, text, caption, MessageBoxButtons.OK, RadMessageIcon.None, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            return Show(null, text, caption, buttons, RadMessageIcon.None, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, RadMessageIcon icon)
        {
            return Show(null, text, caption, buttons, icon, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, RadMessageIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return Show(null, text, caption, buttons, icon, defaultButton);
        }

        public static DialogResult Show(IWin32Window owner, string text)
        {
            return Show(owner, text, string.Empty, MessageBoxButtons.OK, RadMessageIcon.None, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption)
        {
            return Show(owner, text, caption, MessageBoxButtons.OK, RadMessageIcon.None, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons)
        {
            return Show(owner, text, caption, buttons, RadMessageIcon.None, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, RadMessageIcon icon)
        {
            return Show(owner, text, caption, buttons, icon, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, RadMessageIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return Instance.ShowMessage(owner, text, caption, buttons, ToIcon(icon), defaultButton);
        }
    }

    #endregion

    #region Event args

    public class ToolTipTextNeededEventArgs : EventArgs
    {
        public ToolTipTextNeededEventArgs(string toolTipText) { ToolTipText = toolTipText; }
        public string ToolTipText { get; set; }
        public Point Offset { get; set; }
    }

    public delegate void ToolTipTextNeededEventHandler(object sender, ToolTipTextNeededEventArgs e);

    public class ScreenTipNeededEventArgs : EventArgs
    {
        public ScreenTipNeededEventArgs(RadItem item) { Item = item; }
        public RadItem Item { get; }
        public Size Offset { get; set; }
        public int Delay { get; set; }
    }

    public delegate void ScreenTipNeededEventHandler(object sender, ScreenTipNeededEventArgs e);

    public class TextChangingEventArgs : CancelEventArgs
    {
        public TextChangingEventArgs(string oldValue, string newValue) { OldValue = oldValue; NewValue = newValue; }
        public string OldValue { get; }
        public string NewValue { get; set; }
    }

    public delegate void TextChangingEventHandler(object sender, TextChangingEventArgs e);

    #endregion
}

namespace Telerik.WinControls.Primitives
{
    public class BasePrimitive : VisualElement { }

    public class FillPrimitive : BasePrimitive { }

    public class BorderPrimitive : BasePrimitive
    {
        public BorderBoxStyle BoxStyle { get; set; }
        public DashStyle BorderDashStyle { get; set; }
        public float Width { get; set; }
        public Color LeftColor { get; set; }
        public Color TopColor { get; set; }
        public Color RightColor { get; set; }
        public Color BottomColor { get; set; }
        public Color InnerColor { get; set; }
    }

    public class TextPrimitive : BasePrimitive
    {
        public string Text { get; set; }
        public ContentAlignment TextAlignment { get; set; }
        public bool TextWrap { get; set; }
    }

    public class ImagePrimitive : BasePrimitive
    {
        public Image Image { get; set; }
    }
}

namespace Telerik.WinControls.Layouts
{
    /// <summary>Element that lays its children in a row or a column.</summary>
    public class StackLayoutPanel : RadElement
    {
        public Orientation Orientation { get; set; }
    }
}

namespace Telerik.WinControls.Enumerations
{
    public enum ToggleState { Off, On, Indeterminate }
    public enum SortStyle { None, Ascending, Descending }
    public enum ImageScaling { None, SizeToFit }
}
