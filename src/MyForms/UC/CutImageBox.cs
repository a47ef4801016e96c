/*
 * A PictureBox that lays a movable, resizable crop frame over its image and returns the matching
 * part of the source bitmap. CutImageArea, in control pixels, is the shared state. OnLoadCompleted
 * sizes and places it, and OnMouseDown records a snapshot and picks a drag direction from the
 * current cursor. DoResponse, through OnMouseMove, picks the cursor when idle and moves or resizes
 * the area while dragging, and OnMouseUp ends the drag. OnPaint draws the frame through
 * DrawRectangle, which also rebuilds the Lites handle rectangles that DoResponse hit-tests. A
 * double-click scales the area by ZoomScale into image pixels, copies it and raises OnCuttedImage.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace TikTokHelper.MyForms.UC
{
    /// <summary>
    /// Fields fall into three groups: appearance settings, the crop area with its nine handle
    /// rectangles, and a snapshot taken on mouse-down. Every drag step is measured against that
    /// snapshot, not against the previous step.
    /// </summary>
    public partial class CutImageBox : PictureBox
    {
        #region 私有字段

        /// <summary>
        /// 边框的颜色。
        /// </summary>
        private Color borderColor = Color.Red;

        /// <summary>
        /// 是否可以调整大小。
        /// </summary>
        private bool canResize = true;

        /// <summary>
        /// 小方块大小。
        /// </summary>
        private int side = 9;

        /// <summary>
        /// 截图框的透明度。默认50。
        /// </summary>
        private int alpha = 50;

        /// <summary>
        /// 是否显示截图框，默认为显示。
        /// </summary>
        private bool showCutArea = true;

        /// <summary>
        /// 截图框的显示区域。
        /// </summary>
        private Rectangle CutImageArea;

        /// <summary>
        /// 9个拖动立方体的位置。
        /// </summary>
        private Rectangle[] Lites;

        /// <summary>
        /// 截图框加载后是否显示在控件框中央。
        /// </summary>
        private AreaAlign cutAreaAlign = AreaAlign.Default;

        /// <summary>
        /// 截图框最小的宽度。
        /// </summary>
        private int miniWidth = 160;

        /// <summary>
        /// 截图框最小的高度。
        /// </summary>
        private int miniHeight = 120;

        /// <summary>
        /// 是否可以手动绘图，默认为不可以。
        /// </summary>
        private bool ownerDraw = false;

        /// <summary>
        /// 是否在截图成功之后自动隐藏显示的截图框，默认为否。
        /// </summary>
        private bool autoHide = false;

        /// <summary>
        /// 截图框边界的绘画样式。
        /// 注：当ownerDraw为true时，将该属性设置为Custom也不会起作用，该属性设置必须在Enable为false时才行。
        /// </summary>
        private DashStyle dashStyle = DashStyle.Solid;

        /// <summary>
        /// 缩放比，原图尺寸除以控件显示尺寸。
        /// </summary>
        private double zoomScale;

        /// <summary>
        /// 鼠标形状枚举。
        /// </summary>
        private enum MouseDirection
        {
            /// <summary>
            /// NW through ALL double as indexes into Lites in DoResponse and name the drag kind that
            /// OnMouseDown chooses; NONE means no drag is active and is restored on mouse-up.
            /// </summary>
            NW,
            N,
            NE,
            W,
            E,
            SW,
            S,
            SE,
            ALL,
            NONE
        }

        /// <summary>
        /// 鼠标双击时的坐标。
        /// </summary>
        private Point MouseDownPoint;

        /// <summary>
        /// 鼠标相对屏幕坐标。
        /// </summary>
        private Point MouseDownPointToScreen;

        /// <summary>
        /// 按下鼠标时截图框在屏幕中的坐标。
        /// </summary>
        private Point CutImageAreaLocationToScreen;

        /// <summary>
        /// 鼠标按下时源截图区座标。
        /// </summary>
        private Point CutImageOldLocation;

        /// <summary>
        /// 截图区域旧大小。
        /// </summary>
        Size OldCutImageAreaSize;

        /// <summary>
        /// 鼠标形状。
        /// </summary>
        MouseDirection mouseDirection = MouseDirection.NONE;

        /// <summary>
        /// 绘图截取区域起点。
        /// </summary>
        Point RectStartPoint = new Point();

        /// <summary>
        /// 绘图截取区域终点
        /// </summary>
        Point RectEndPoint = new Point();

        /// <summary>
        /// Created by InitializeComponent and released by Dispose when disposing is true.
        /// </summary>
        private IContainer components;

        #endregion// 枚举部分

        #region 构造函数

        /// <summary>
        /// 截图框构造函数之一。
        /// </summary>
        /// <param name="container">IContainer</param>
        public CutImageBox(IContainer container)
            : base()
        {
            // Only InitializeComponent runs here; the handle array Lites is allocated later, in
            // CreateHandle, so it exists once the control has a window handle.
            InitializeComponent();
        }

        #endregion// 构造函数

        #region 属性, 事件和枚举

        /// <summary>
        /// 原图缩放比例。
        /// 原始图尺寸除以控件显示尺寸，注意当控件是横宽的时候可能影响比值。
        /// </summary>
        [Description("原图缩放比例")]
        public double ZoomScale
        {
            get
            {
                // The scale is recomputed from the image and control sizes on every read, so it
                // follows resizes without any notification.
                if (Image != null)
                {
                    // Take the smaller of the width and height ratios; e.g. a 1920x1080 image in a
                    // 640x480 control gives z1 = 3.0 and z2 = 2.25, so the scale is 2.25.
                    double z1 = Image.Width / (double)Width;
                    double z2 = Image.Height / (double)Height;

                    zoomScale = z1 > z2 ? z2 : z1;
                }
                else
                {
                    // Without an image, control pixels map one to one.
                    zoomScale = 1;
                }

                return zoomScale;
            }
            set
            {
                zoomScale = value;
            }
        }

        /// <summary>
        /// 设置截图框边框的颜色。
        /// </summary>
        [Description("设置截图框边框的颜色。")]
        public Color AreaBoderColor
        {
            get { return borderColor; }
            set
            {
                borderColor = value;
                // Refresh forces OnPaint, which redraws the frame in the new colour and, through
                // DrawRectangle, also repositions the handles.
                Refresh();
            }
        }

        /// <summary>
        /// 是否可以改变截图框的大小。
        /// </summary>
        [Description("是否可以改变截图框的大小。")]
        public bool EnableResize
        {
            get { return canResize; }
            // Read in DrawRectangle: when false the handles are neither drawn nor moved, so Lites
            // keeps its last rectangles (all empty if none were drawn yet).
            set { canResize = value; }
        }

        /// <summary>
        /// 是否显示截图框，默认为显示。
        /// 如果设置对否显示为否，那么鼠标功能将会失效。
        /// </summary>
        [Description("是否显示截图框，默认为显示。")]
        public bool ShowCutArea
        {
            get { return showCutArea; }
            set
            {
                // When false, OnPaint skips the frame entirely and DrawRectangle is not called, so
                // the handles are not updated either.
                showCutArea = value;
                Refresh();
            }
        }

        /// <summary>
        /// 截图框的透明度，1-100，默认值：50。
        /// </summary>
        [Description("截图框的透明度，默认值：50。")]
        public int AreaAlpha
        {
            get
            {
                return alpha;
            }
            set
            {
                // Values above 100 become 100; the result is the alpha byte (0 to 255 scale) of
                // the black shade DrawRectangle paints outside the frame, so the maximum of 100
                // shades at about 39%.
                if (value > 100)
                {
                    alpha = 100;
                }
                else
                {
                    alpha = value;
                }

                Refresh();
            }
        }

        /// <summary>
        /// 截图框加载后显示的位置，默认为左上角。
        /// </summary>
        [Description("截图框加载后显示的位置，默认为左上角。")]
        public AreaAlign CutAreaAlign
        {
            get { return cutAreaAlign; }
            set
            {
                cutAreaAlign = value;

                // Moves the existing area only when an image is loaded; the size is kept and no
                // Refresh is made, so the move shows on the next paint.
                if (Image != null)
                {
                    switch (cutAreaAlign)
                    {
                        case AreaAlign.Default: // 左上角
                            CutImageArea.X = 0;
                            CutImageArea.Y = 0;
                            break;
                        case AreaAlign.Center: // 控件框的中心
                            // >> 1 halves the free space; e.g. Width 640 and area width 160 give X
                            // = (640 - 160) >> 1 = 240.
                            CutImageArea.X = (Width - CutImageArea.Width) >> 1;
                            CutImageArea.Y = (Height - CutImageArea.Height) >> 1;
                            break;
                        case AreaAlign.RightCenter: // 右边中心
                            // Right-aligned: X is the control width minus the area width, so the
                            // frame's right edge sits on the control's right edge.
                            CutImageArea.X = Width - CutImageArea.Width;
                            CutImageArea.Y = (Height - CutImageArea.Height) >> 1;
                            break;
                        case AreaAlign.RightTop: // 右上角
                            CutImageArea.X = Width - CutImageArea.Width;
                            CutImageArea.Y = 0;
                            break;
                        case AreaAlign.LeftCenter: // 左边中心
                            CutImageArea.X = 0;
                            CutImageArea.Y = (Height - CutImageArea.Height) >> 1;
                            break;
                        case AreaAlign.LeftBottom: // 左下角
                            CutImageArea.X = 0;
                            CutImageArea.Y = Height - CutImageArea.Height;
                            break;
                        case AreaAlign.RightBottom: // 右下角
                            CutImageArea.X = Width - CutImageArea.Width;
                            CutImageArea.Y = Height - CutImageArea.Height;
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// 截图框宽的最小值，默认值：160。
        /// </summary>
        [Description("截图框宽的最小值，默认值：160。")]
        public int MiniWidth
        {
            get
            {
                return miniWidth;
            }
            set
            {
                // Values below 25 are raised to 25, e.g. setting 10 stores 25; OnLoadCompleted
                // uses this as the initial frame width and the resize handlers use it as a lower
                // limit.
                miniWidth = value >= 25 ? value : 25;
            }
        }

        /// <summary>
        /// 截图框高的最小值，默认值：120。
        /// </summary>
        [Description("截图框高的最小值，默认值：120。")]
        public int MiniHeight
        {
            get
            {
                return miniHeight;
            }
            set
            {
                // Same floor of 25 for height; e.g. setting 0 stores 25.
                miniHeight = value >= 25 ? value : 25;
            }
        }

        /// <summary>
        /// 是否开启手动绘图功能，默认值：false。
        /// </summary>
        [Description("开启手动绘图，EnableResize 必须开启。")]
        public bool EnableOwnerDraw
        {
            get { return ownerDraw; }
            set
            {
                ownerDraw = value;
                // Enabling repaints at once, so OnPaint starts tracing the frame from
                // RectStartPoint to the cursor; disabling does not repaint.
                if (ownerDraw)
                {
                    Refresh();
                }
            }
        }

        /// <summary>
        /// 是否截完图后自动隐藏该截图框，默认值：false。
        /// 当启用该功能时，在鼠标双击截图后会自动隐藏，你需要自行设置visible显示该控件。
        /// </summary>
        [Description("是否在截完图后自动隐藏。")]
        public bool AutoHide
        {
            get { return autoHide; }
            // Read only in OnMouseDoubleClick, after subscribers have received the cropped image.
            set { autoHide = value; }
        }

        /// <summary>
        /// 截图框边界样式。
        /// </summary>
        [Description("绘图框边框的样式，不要使用customs。")]
        public DashStyle AreaBorder
        {
            get
            {
                return dashStyle;
            }
            set
            {
                // Applied to the border Pen's DashStyle in DrawRectangle on the repaint triggered
                // here.
                dashStyle = value;
                Refresh();
            }
        }

        /// <summary>
        /// 截取图片后发生的事件。
        /// </summary>
        [Description("双击截图后触发的事件")]
        public event CuttedImage OnCuttedImage;

        /// <summary>
        /// 当截取图片后发生的事件所需要的委托。
        /// </summary>
        /// <param name="image">截图的图片。</param>
        public delegate void CuttedImage(Image image);

        /// <summary>
        /// 截图框的位置枚举。
        /// </summary>
        public enum AreaAlign
        {
            /// <summary>
            /// 左上角。
            /// </summary>
            Default,

            /// <summary>
            /// 中央。
            /// </summary>
            Center,

            /// <summary>
            /// 右边中央。
            /// </summary>
            RightCenter,

            /// <summary>
            /// 右上角。
            /// </summary>
            RightTop,

            /// <summary>
            /// 左边中央。
            /// </summary>
            LeftCenter,

            /// <summary>
            /// 左下角。
            /// </summary>
            LeftBottom,

            /// <summary>
            /// 右下角。
            /// </summary>
            RightBottom
        }

        #endregion// 属性，事件和枚举部分

        #region 方法

        /// <summary>
        /// Inclusive test between two corners: a point lying on any edge counts as inside.
        /// </summary>
        private bool IsInArea(Point leftup, Point rightdown, Point compare)
        {
            if (compare.X >= leftup.X && compare.X <= rightdown.X)
            {
                if (compare.Y >= leftup.Y && compare.Y <= rightdown.Y)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// The same inclusive test with the far corner given as width and height; e.g. origin
        /// (10,10) with 160x120 accepts X from 10 to 170 and Y from 10 to 130.
        /// </summary>
        private bool IsInArea(Point leftup, int width, int height, Point compare)
        {
            if (compare.X >= leftup.X && compare.X <= leftup.X + width)
            {
                if (compare.Y >= leftup.Y && compare.Y <= leftup.Y + height)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 得到指定图片的一部分。
        /// </summary>
        /// <param name="sourceImg">要截图的图片源。</param>
        /// <param name="width">截图的宽度。</param>
        /// <param name="height">截图的高度。</param>
        /// <param name="offsetX">截图的位置。</param>
        /// <param name="offsetY">截图的位置。</param>
        /// <returns>Bitmap</returns>
        public Bitmap GetPartOfImage(Bitmap sourceImg, int width, int height, int offsetX, int offsetY)
        {
            Bitmap temp = new Bitmap(width, height);
            Graphics graph = Graphics.FromImage(temp);
            // The canvas is cleared to white first, so any part DrawImage leaves untouched shows
            // white rather than transparent.
            graph.Clear(Color.White);

            // srcRect and destRect have the same size, so pixels are copied one to one with no
            // scaling; only the origin differs.
            Rectangle srcRect = new Rectangle(offsetX, offsetY, width, height);
            Rectangle destRect = new Rectangle(0, 0, width, height);

            graph.DrawImage(sourceImg, destRect, srcRect, GraphicsUnit.Pixel);
            graph.Dispose();

            GC.Collect();

            return temp;
        }

        /// <summary>
        /// 得到被截图的图片。
        /// </summary>
        /// <param name="width">截图的宽度。</param>
        /// <param name="height">截图的高度。</param>
        /// <param name="X">截图的位置。</param>
        /// <param name="Y">截图的位置。</param>
        /// <returns>Bitmap</returns>
        public Bitmap GetCutImage(out int width, out int height, out int X, out int Y)
        {
            Bitmap bmp = null;
            //实际原图的大小
            int OrignWidth = Convert.ToInt32(CutImageArea.Width * ZoomScale);
            int OrignHeight = Convert.ToInt32(CutImageArea.Height * ZoomScale);
            //实际原图的起始位置
            int OrignX = Convert.ToInt32(CutImageArea.X * ZoomScale);
            int OrignY = Convert.ToInt32(CutImageArea.Y * ZoomScale);
            // The cast throws InvalidCastException unless the loaded image is a Bitmap.
            bmp = GetPartOfImage((Bitmap)Image, OrignWidth, OrignHeight, OrignX, OrignY);

            // The out values report the region in source-image pixels, not in control pixels.
            width = OrignWidth;
            height = OrignHeight;
            X = OrignX;
            Y = OrignY;

            return bmp;
        }

        #endregion// 方法部分
        #region 覆盖部分

        /// <summary>
        /// 當兩次滑鼠雙擊將截圖看截圖框爲區域位圖返回。
        /// </summary>
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            if (Image == null || CutImageArea.Width <= 0 || CutImageArea.Height <= 0)
            {
                base.OnMouseDoubleClick(e);
                return;
            }

            int width, height, X, Y;
            // Crops the frame as it stands after the preceding mouse-up. This method does not
            // dispose the bitmap it hands to subscribers.
            Bitmap image = GetCutImage(out width, out height, out X, out Y);

            //如果subscribed注册了事件。
            if (OnCuttedImage != null)
            {
                OnCuttedImage.Invoke(image);//触发事件。
            }

            //是否設置了截圖後自動消失。
            if (autoHide)
            {
                // Hidden before the Refresh below, so the control stays hidden until the host sets
                // Visible again.
                Visible = false;
            }

            Refresh();

            base.OnMouseDoubleClick(e);
        }

        protected override void CreateHandle()
        {
            // The nine slots start as empty rectangles, which intersect nothing, so no handle can
            // match the cursor until DrawRectangle first fills them.
            Lites = new Rectangle[9];
            base.CreateHandle();
        }

        /// <summary>
        /// 图片加载完成后。
        /// </summary>
        protected override void OnLoadCompleted(AsyncCompletedEventArgs e)
        {
            // Resets the frame to MiniWidth x MiniHeight before placing it, so any earlier size is
            // discarded when an image finishes loading.
            CutImageArea.Width = MiniWidth;
            CutImageArea.Height = MiniHeight;

            // Same placement as the CutAreaAlign setter; e.g. Center in a 640x480 control with the
            // default 160x120 gives (240,180).
            switch (CutAreaAlign)
            {
                case AreaAlign.Default: // 左上角
                    CutImageArea.X = 0;
                    CutImageArea.Y = 0;
                    break;
                case AreaAlign.Center: // 控件框的中心
                    CutImageArea.X = (Width - CutImageArea.Width) >> 1;
                    CutImageArea.Y = (Height - CutImageArea.Height) >> 1;
                    break;
                case AreaAlign.RightCenter: // 右边中心
                    CutImageArea.X = Width - CutImageArea.Width;
                    CutImageArea.Y = (Height - CutImageArea.Height) >> 1;
                    break;
                case AreaAlign.RightTop: // 右上角
                    CutImageArea.X = Width - CutImageArea.Width;
                    CutImageArea.Y = 0;
                    break;
                case AreaAlign.LeftCenter: // 左边中心
                    CutImageArea.X = 0;
                    CutImageArea.Y = (Height - CutImageArea.Height) >> 1;
                    break;
                case AreaAlign.LeftBottom: // 左下角
                    CutImageArea.X = 0;
                    // Bottom-aligned: Y = Height minus the frame height; with 480 and 120, Y =
                    // 360.
                    CutImageArea.Y = Height - CutImageArea.Height;
                    break;
                case AreaAlign.RightBottom: // 右下角
                    CutImageArea.X = Width - CutImageArea.Width;
                    CutImageArea.Y = Height - CutImageArea.Height;
                    break;
            }

            base.OnLoadCompleted(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // Takes focus so that later arrow keys reach OnKeyDown.
            if (Focused == false)
            {
                Focus();
            }

            // Each notch changes the width by 3 pixels and the height by n / 2, which is 1 in
            // integer division, so the frame grows or shrinks by 3x1.
            int n = 3;

            // Acts only while the left button is held during the wheel turn.
            if (e.Button == MouseButtons.Left)
            {
                int _X = CutImageArea.X, _Y = CutImageArea.Y;
                Size oldSize = CutImageArea.Size;
                if (e.Delta > 0)
                {
                    oldSize.Width += n; oldSize.Height += n / 2;
                    // Growth is rejected outright if it would exceed the control; below, shrinking
                    // under the minimums is likewise rejected, leaving the size unchanged.
                    if (oldSize.Width <= Width && oldSize.Height <= Height)
                        CutImageArea.Size = oldSize;
                }
                else
                {
                    oldSize.Width -= n; oldSize.Height -= n / 2;
                    if (oldSize.Width >= MiniWidth && oldSize.Height >= MiniHeight)
                        CutImageArea.Size = oldSize;
                }

                // The position is reclamped after the size change so the right and bottom edges
                // stay inside; e.g. X 500 with width 163 in a 640-wide control moves to X 477.
                _X = CutImageArea.X; _Y = CutImageArea.Y;
                if (_X + CutImageArea.Width > Width)
                    _X = Width - CutImageArea.Width;
                if (_Y + CutImageArea.Height > Height)
                    _Y = Height - CutImageArea.Height;

                CutImageArea.X = _X; CutImageArea.Y = _Y;
            }

            base.OnMouseWheel(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Arrow keys nudge the frame 8 pixels, or 1 pixel when ModifierKeys equals Control
            // exactly (Control with another modifier keeps 8).
            int n = 8;
            if (ModifierKeys == Keys.Control)
                n = 1;

            int _X = CutImageArea.X, _Y = CutImageArea.Y;
            switch (e.KeyCode)
            {
                case Keys.Left:
                    _X -= n;
                    break;
                case Keys.Right:
                    _X += n;
                    break;
                case Keys.Up:
                    _Y -= n;
                    break;
                case Keys.Down:
                    _Y += n;
                    break;
                default:
                    break;
            }

            // Clamp the left and top edges first, then the right and bottom edges; e.g. X 636 with
            // width 160 in a 640-wide control becomes 480.
            if (_X < 0)
                _X = 0;
            if (_Y < 0)
                _Y = 0;
            if (_X + CutImageArea.Width > Width)
                _X = Width - CutImageArea.Width;
            if (_Y + CutImageArea.Height > Height)
                _Y = Height - CutImageArea.Height;

            CutImageArea.X = _X; CutImageArea.Y = _Y;
            Refresh();

            base.OnKeyDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Ending the drag returns DoResponse to choosing a cursor only.
            mouseDirection = MouseDirection.NONE;

            if (ownerDraw)
            {
                // Stores the release point, though OnPaint recomputes RectEndPoint from the live
                // cursor on each owner-draw paint.
                RectEndPoint = e.Location;
            }

            base.OnMouseUp(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            // DoResponse runs before the base handler, so the cursor and frame are updated before
            // MouseMove subscribers see the event.
            DoResponse(e);
            base.OnMouseMove(e);
        }

        /// <summary>
        /// Works in two modes keyed on mouseDirection. With no drag it only picks the cursor by
        /// hit-testing Lites and the frame. During a drag it switches on the current cursor to move
        /// or resize CutImageArea, measuring from the values OnMouseDown recorded.
        /// </summary>
        private void DoResponse(MouseEventArgs e)
        {
            //当photo载入后，鼠标的形状才改变
            if (Image == null)
            {
                // Without an image no handles apply, so the cursor is reset and the frame is left
                // alone.
                Cursor = Cursors.Default;
                return;
            }

            if (mouseDirection == MouseDirection.NONE)
            {
                //绘制边框
                if (Lites[(int)MouseDirection.W].IntersectsWith(new Rectangle(e.Location, new Size(1, 1))))
                {
                    Cursor = Cursors.SizeWE;
                }
                else if (Lites[(int)MouseDirection.NE].IntersectsWith(new Rectangle(e.Location, new Size(1, 1))) ||
                         Lites[(int)MouseDirection.SW].IntersectsWith(new Rectangle(e.Location, new Size(1, 1))))
                {
                    Cursor = Cursors.SizeNESW;
                }
                else if (Lites[(int)MouseDirection.S].IntersectsWith(new Rectangle(e.Location, new Size(1, 1))))
                {
                    Cursor = Cursors.SizeNS;
                }
                else if (Lites[(int)MouseDirection.NW].IntersectsWith(new Rectangle(e.Location, new Size(1, 1))) ||
                         Lites[(int)MouseDirection.SE].IntersectsWith(new Rectangle(e.Location, new Size(1, 1))))
                {
                    Cursor = Cursors.SizeNWSE;
                }
                else if (Lites[(int)MouseDirection.N].IntersectsWith(new Rectangle(e.Location, new Size(1, 1))))
                {
                    Cursor = Cursors.SizeNS;
                }
                else if (Lites[(int)MouseDirection.E].IntersectsWith(new Rectangle(e.Location, new Size(1, 1))))
                {
                    Cursor = Cursors.SizeWE;
                }
                else if (Lites[(int)MouseDirection.ALL].IntersectsWith(new Rectangle(e.Location, new Size(1, 1))))
                {
                    Cursor = Cursors.SizeAll;
                }
                else if (IsInArea(CutImageArea.Location, CutImageArea.Size.Width, CutImageArea.Size.Height, e.Location))
                {
                    if (ownerDraw == false)
                    {
                        Cursor = Cursors.SizeAll;
                    }
                    else
                    {
                        Cursor = Cursors.Default;
                    }
                }
                else
                {
                    // 是否可以开启绘画功能。
                    if (ownerDraw == true)
                    {
                        // Outside the frame, owner-draw shows a cross to signal that a new frame
                        // can be traced.
                        Cursor = Cursors.Cross;
                    }
                    else
                    {
                        Cursor = Cursors.Default;
                    }
                }
            }
            //改变截图框
            else
            {
                int _X, _Y; Point tmpPoint;
                //设置完鼠标样式后，将不可以改变截图框的大小。
                if (CanMove() == false)
                {
                    return;
                }

                // Dispatches on CursorCode(Cursor.Current), matched against the constants
                // labelled in each case. The resize branches also need the mouseDirection that
                // OnMouseDown set.
                switch (CursorCode(Cursor.Current))
                {
                    case 1059120://SizeAll
                        // A pointer within one pixel of the control edge stops the move, so
                        // dragging off the control freezes the frame.
                        if (e.Location.X < 1 || e.Location.X > Width - 2 ||
                            e.Location.Y < 1 || e.Location.Y > Height - 2)
                        {
                            return;
                        }

                        // New position = frame position at mouse-down plus the pointer's offset
                        // since mouse-down; e.g. frame at (100,50), pressed at (150,80), pointer
                        // now at (170,70) gives (120,40).
                        _X = CutImageOldLocation.X + e.Location.X - MouseDownPoint.X;
                        _Y = CutImageOldLocation.Y + e.Location.Y - MouseDownPoint.Y;

                        // When the target fits on both axes it is taken as is; otherwise the axis
                        // that is out of range snaps to 0 or to the far edge while the other axis
                        // follows the pointer. The tests are strict, so a target of exactly 0 also
                        // takes the snap path to 0.
                        if (_X > 0 && _X + CutImageArea.Width <= Size.Width)
                        {
                            if (_Y > 0 && _Y + CutImageArea.Size.Height <= Height)
                            {
                                CutImageArea.X = _X; CutImageArea.Y = _Y;
                                Refresh();
                            }
                            else
                            {
                                if (_Y <= 0)
                                {
                                    CutImageArea.Y = 0;
                                }
                                else
                                {
                                    CutImageArea.Y = Height - CutImageArea.Size.Height;
                                }
                                CutImageArea.X = _X;
                                Refresh();
                            }
                        }
                        else
                        {
                            if (_Y > 0 && _Y + CutImageArea.Size.Height <= Height)
                            {
                                if (_X <= 0)
                                {
                                    CutImageArea.X = 0;
                                }
                                else
                                {
                                    CutImageArea.X = Width - CutImageArea.Size.Width;
                                }
                                CutImageArea.Y = _Y;
                                Refresh();
                            }
                            else
                            {
                                // Both axes out of range: each snaps to 0 if negative, otherwise
                                // to the far edge.
                                CutImageArea.X = CutImageArea.X = _X < 0 ? 0 : Width - CutImageArea.Size.Width;
                                CutImageArea.Y = CutImageArea.Y = _Y < 0 ? 0 : Height - CutImageArea.Size.Height;
                                Refresh();
                            }
                        }

                        break;
                    case 68165944://SizeNS
                        if (Height == CutImageOldLocation.Y + e.Location.Y - MouseDownPoint.Y)
                        {
                            return;
                        }

                        if (mouseDirection == MouseDirection.S)
                        {
                            CutImageArea.Size = new Size(CutImageArea.Width, OldCutImageAreaSize.Height + e.Location.Y - MouseDownPoint.Y);
                            Refresh();
                        }
                        else if (mouseDirection == MouseDirection.N)
                        {
                            // N: the top follows the pointer but not above 0, and the height
                            // changes by the opposite amount; e.g. top 100, height 120, pointer
                            // moved up 20 gives top 80 and height 140.
                            _Y = CutImageOldLocation.Y + e.Location.Y - MouseDownPoint.Y;
                            _Y = _Y > 0 ? _Y : 0;
                            CutImageArea.Y = _Y;
                            CutImageArea.Size = new Size(CutImageArea.Width, OldCutImageAreaSize.Height - e.Location.Y + MouseDownPoint.Y);
                            Refresh();
                        }

                        break;
                    case 68165943://SizeNESW
                        {
                            if (Height == CutImageOldLocation.Y + e.Location.Y - MouseDownPoint.Y)
                            {
                                return;
                            }
                            if (Width == OldCutImageAreaSize.Width + e.Location.X - MouseDownPoint.X)
                            {
                                return;
                            }

                            // NE: the top follows the pointer but not above 0, the width grows
                            // with rightward motion and the height with upward motion; e.g.
                            // 160x120 with the pointer moved 10 right and 5 up gives 170x125.
                            if (mouseDirection == MouseDirection.NE)
                            {
                                _Y = CutImageOldLocation.Y + e.Location.Y - MouseDownPoint.Y;

                                _Y = _Y < 0 ? 0 : _Y;

                                int _width = OldCutImageAreaSize.Width + e.Location.X - MouseDownPoint.X;
                                int _height = OldCutImageAreaSize.Height + MouseDownPoint.Y - e.Location.Y;

                                CutImageArea.Y = _Y;
                                CutImageArea.Size = new Size(_width, _height);

                                // If the widened frame passes the right edge, X is pulled left so
                                // the frame ends on the edge; a negative X is reset to 0.
                                if (CutImageArea.X + _width > Width)
                                {
                                    CutImageArea.X = Width - _width;
                                }
                                else
                                {
                                    if (CutImageArea.X < 0)
                                    {
                                        CutImageArea.X = 0;
                                    }
                                }

                                Refresh();
                            }
                            else if (mouseDirection == MouseDirection.SW)
                            {
                                // SW: the left edge follows the pointer but not left of 0, and the
                                // width grows by the leftward motion; the step is dropped when
                                // that width would be under miniWidth.
                                _X = CutImageOldLocation.X + e.Location.X - MouseDownPoint.X;
                                _X = _X < 0 ? 0 : _X;

                                int _width = OldCutImageAreaSize.Width + MouseDownPoint.X - e.Location.X;

                                if (miniWidth > _width)
                                {
                                    return;
                                }

                                int _height = OldCutImageAreaSize.Height + e.Location.Y - MouseDownPoint.Y;

                                CutImageArea.X = _X;
                                CutImageArea.Size = new Size(_width, _height);

                                // If the bottom would pass the control, Y is raised so the bottom
                                // sits on the edge; a negative Y is reset to 0.
                                if (CutImageArea.Y + _height > Height)
                                {
                                    CutImageArea.Y = Height - _height;
                                }
                                else
                                {
                                    if (CutImageArea.Y < 0)
                                    {
                                        CutImageArea.Y = 0;
                                    }
                                }

                                Refresh();
                            }
                            break;
                        }
                    case 68165926://SizeNWSE
                        {
                            // Sizes for a top-left drag are computed first, and for NW the step is
                            // dropped if either falls below its minimum; SE checks its own sizes.
                            // E.g. 160x120 with the pointer moved 10 left and 6 up gives
                            // 170x126.
                            int _MiniWidth = OldCutImageAreaSize.Width + MouseDownPoint.X - e.Location.X;
                            int _MiniHeight = OldCutImageAreaSize.Height + MouseDownPoint.Y - e.Location.Y;

                            if (mouseDirection == MouseDirection.NW && (_MiniWidth < MiniWidth || _MiniHeight < MiniHeight))
                            {
                                return;
                            }

                            if (mouseDirection == MouseDirection.NW)
                            {
                                // NW: each coordinate of the top-left corner follows the pointer,
                                // clamped at 0, and the frame is rebuilt with the sizes computed
                                // above.
                                _Y = CutImageOldLocation.Y + e.Location.Y - MouseDownPoint.Y;
                                _Y = _Y < 0 ? 0 : _Y;
                                _X = CutImageOldLocation.X + e.Location.X - MouseDownPoint.X;
                                _X = _X < 0 ? 0 : _X;

                                CutImageArea = new Rectangle(new Point(_X, _Y), new Size(_MiniWidth, _MiniHeight));

                                Refresh();
                            }
                            else if (mouseDirection == MouseDirection.SE)
                            {
                                // SE reads the live screen cursor and converts it to client
                                // coordinates; the new size is that point minus the frame's
                                // top-left, so the corner tracks the pointer, and the width is
                                // capped at the control's right edge.
                                _X = Cursor.Position.X;
                                _Y = Cursor.Position.Y;

                                tmpPoint = PointToClient(new Point(_X, _Y));
                                _MiniWidth = tmpPoint.X - CutImageArea.X;
                                _MiniHeight = tmpPoint.Y - CutImageArea.Y;

                                if (CutImageArea.X + _MiniWidth > Width)
                                {
                                    _MiniWidth = Width - CutImageArea.X;
                                }

                                if (CutImageArea.Y + _MiniHeight > Height)
                                {
                                    _MiniHeight = Height - CutImageArea.Y;
                                }

                                if (_MiniWidth < MiniWidth || _MiniHeight < MiniHeight)
                                {
                                    return;
                                }

                                CutImageArea.Size = new Size(_MiniWidth, _MiniHeight);

                                Refresh();
                            }

                            break;
                        }
                    case 68165960://SizeWE
                        {
                            if (Width == OldCutImageAreaSize.Width - MouseDownPoint.X + e.Location.X)
                            {
                                return;
                            }

                            if (mouseDirection == MouseDirection.E)
                            {
                                // E: width = old width plus the pointer's horizontal offset, with
                                // the left edge fixed; e.g. 160 moved 25 right gives 185, and a
                                // result under MiniWidth drops the step.
                                if (OldCutImageAreaSize.Width + e.Location.X - MouseDownPoint.X < MiniWidth)
                                    return;
                                CutImageArea.Size = new Size(OldCutImageAreaSize.Width + e.Location.X - MouseDownPoint.X, CutImageArea.Height);
                                Refresh();
                            }
                            else if (mouseDirection == MouseDirection.W)
                            {
                                // W: the left edge follows the pointer but not left of 0, and the
                                // width grows by the leftward motion, so the right edge stays put
                                // until X clamps; the step is dropped under MiniWidth.
                                _X = CutImageOldLocation.X + e.Location.X - MouseDownPoint.X;
                                _X = _X < 0 ? 0 : _X;

                                int _width = OldCutImageAreaSize.Width + MouseDownPoint.X - e.Location.X;

                                if (_width < MiniWidth)
                                {
                                    return;
                                }

                                CutImageArea.X = _X;
                                CutImageArea.Size = new Size(_width, CutImageArea.Height);

                                Refresh();
                            }

                            break;
                        }
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// 检查是否可以拖动鼠标改变截图框的大小。
        /// </summary>
        /// <returns>bool.</returns>
        private bool CanMove()
        {
            // Without owner-draw, any drag direction may edit the frame.
            if (ownerDraw == false)
            {
                return true;
            }

            // With owner-draw, the centre (ALL) and NONE directions are refused, so only edge and
            // corner handles resize.
            if (mouseDirection == MouseDirection.ALL)
            {
                return false;
            }

            if (mouseDirection == MouseDirection.NONE)
            {
                return false;
            }

            return true;
        }

        private static int CursorCode(Cursor cursor)
        {
            if (cursor == Cursors.SizeAll) return 1059120;
            if (cursor == Cursors.SizeNS) return 68165944;
            if (cursor == Cursors.SizeNESW) return 68165943;
            if (cursor == Cursors.SizeNWSE) return 68165926;
            if (cursor == Cursors.SizeWE) return 68165960;
            if (cursor == Cursors.Default) return 1060574;
            return 0;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Nothing is recorded without an image, and the base MouseDown event is not raised
            // either.
            if (Image == null)
            {
                return;
            }

            // Snapshot of the press point and of the frame's position and size. DoResponse
            // measures every drag step against these, so movement does not accumulate rounding
            // from earlier steps.
            MouseDownPoint = e.Location;

            CutImageOldLocation = CutImageArea.Location;
            OldCutImageAreaSize = CutImageArea.Size;

            //绘制新截取区域
            if (IsInArea(CutImageArea.Location, CutImageArea.Size.Width, CutImageArea.Size.Height, e.Location) == false)
            {
                // A press outside the frame starts a new trace at this point in owner-draw mode;
                // otherwise it is ignored and the base handler is skipped.
                if (ownerDraw == false)
                {
                    return;
                }

                RectStartPoint = e.Location;
            }
            else
            {
                // The direction comes from the cursor that DoResponse set on the last move, then
                // is confirmed by finding which edge lies within 3.5 pixels of the press; if none
                // does, mouseDirection stays as it was.
                switch (CursorCode(Cursor.Current))
                {
                    case 1060574://Default
                        break;
                    case 68165944://SizeNS
                                    //上下边界
                        if (CutImageArea.Top <= e.Location.Y + 3.5 &&
                            CutImageArea.Top >= e.Location.Y - 3.5)
                        {
                            mouseDirection = MouseDirection.N;
                            RectStartPoint.Y = CutImageArea.Y + CutImageArea.Size.Height;
                        }
                        else if (CutImageArea.Bottom >= e.Location.Y - 3.5 &&
                                 CutImageArea.Bottom <= e.Location.Y + 3.5)
                        {
                            mouseDirection = MouseDirection.S;
                            RectStartPoint.Y = CutImageArea.Y;
                        }
                        break;
                    case 68165943://SizeNESW
                                    //右上角
                        if (CutImageArea.Right >= e.Location.X - 3.5 &&
                            CutImageArea.Right <= e.Location.X + 3.5
                            &&
                            CutImageArea.Top <= e.Location.Y + 3.5 &&
                            CutImageArea.Top >= e.Location.Y - 3.5)
                        {
                            mouseDirection = MouseDirection.NE;

                            RectStartPoint.X = CutImageArea.Location.X + CutImageArea.Size.Width;
                            RectStartPoint.Y = CutImageArea.Location.Y;
                        }
                        //左下角
                        else if (CutImageArea.Left <= e.Location.X + 3.5 &&
                                 CutImageArea.Left >= e.Location.X - 3.5 &&
                                 CutImageArea.Bottom >= e.Location.Y - 3.5 &&
                                 CutImageArea.Bottom <= e.Location.Y + 3.5)
                        {
                            mouseDirection = MouseDirection.SW;

                            RectStartPoint.X = CutImageArea.Location.X + CutImageArea.Size.Width;
                            RectStartPoint.Y = CutImageArea.Location.Y;
                        }
                        break;
                    case 68165926://SizeNWSE
                                    //左上角
                        if (CutImageArea.Left <= e.Location.X + 3.5 &&
                            CutImageArea.Left >= e.Location.X - 3.5 &&
                            CutImageArea.Top <= e.Location.Y + 3.5 &&
                            CutImageArea.Top >= e.Location.Y - 3.5)
                        {
                            mouseDirection = MouseDirection.NW;

                            RectStartPoint.X = CutImageArea.Location.X + CutImageArea.Size.Width;
                            RectStartPoint.Y = CutImageArea.Location.Y + CutImageArea.Size.Height;
                        }
                        //右下角
                        else if (CutImageArea.Right >= e.Location.X - 3.5 &&
                                 CutImageArea.Right <= e.Location.X + 3.5 &&
                                 CutImageArea.Bottom >= e.Location.Y - 3.5 &&
                                 CutImageArea.Bottom <= e.Location.Y + 3.5)
                        {
                            // Only the SE case also records the press and the frame origin in
                            // screen coordinates.
                            MouseDownPointToScreen = Cursor.Position;
                            CutImageAreaLocationToScreen = PointToScreen(CutImageArea.Location);

                            mouseDirection = MouseDirection.SE;

                            RectStartPoint.X = CutImageArea.Location.X;
                            RectStartPoint.Y = CutImageArea.Location.Y;
                        }
                        break;
                    case 68165960://SizeWE
                        // The right edge is tested before the left, so on a frame narrow enough
                        // for a press to be near both edges, E is chosen.
                        if (CutImageArea.Right >= e.Location.X - 3.5 &&
                            CutImageArea.Right <= e.Location.X + 3.5)
                        {
                            mouseDirection = MouseDirection.E;
                            RectStartPoint.X = CutImageArea.X;
                        }
                        else if (CutImageArea.Left >= e.Location.X - 3.5 &&
                                 CutImageArea.Left <= e.Location.X + 3.5)
                        {
                            mouseDirection = MouseDirection.W;
                            RectStartPoint.X = CutImageArea.X + CutImageArea.Size.Width;
                        }
                        break;
                    case 1059120://SizeAll
                        break;
                    default:
                        break;
                }
            }

            base.OnMouseDown(e);
        }

        /// <summary>
        /// 画图方法。
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe)
        {
            int _X, _Y;
            Graphics graphics = pe.Graphics;

            // The frame is drawn only when an image is loaded and ShowCutArea is on.
            if (Image != null && showCutArea == true)
            {
                if (ownerDraw == false)
                {
                    // In normal mode the stored frame is drawn as it is.
                    DrawRectangle(graphics, CutImageArea);
                }
                else
                {
                    // Owner-draw rebuilds the frame on every paint from RectStartPoint to the
                    // current cursor, so the frame follows the pointer whenever the control
                    // repaints.
                    RectEndPoint = PointToClient(Cursor.Position);

                    // The size is the absolute distance between the two points, capped at the
                    // control size. The top-left takes the smaller coordinate on each axis, so a
                    // trace in any direction works.
                    int _width = Math.Abs(RectStartPoint.X - RectEndPoint.X);
                    if (_width > Width)
                    {
                        _width = Width;
                    }

                    int _height = Math.Abs(RectStartPoint.Y - RectEndPoint.Y);
                    if (_height > Height)
                    {
                        _height = Height;
                    }

                    int _x = RectStartPoint.X < RectEndPoint.X ? RectStartPoint.X : RectEndPoint.X;
                    int _y = RectStartPoint.Y < RectEndPoint.Y ? RectStartPoint.Y : RectEndPoint.Y;

                    //裁剪区域不可小于默认值。
                    if (_width < miniWidth || _height < miniHeight)
                    {
                        // 终止点小于宽度时，判定MouseDirection。
                        if (RectEndPoint.X < RectStartPoint.X)
                        {
                            mouseDirection = MouseDirection.SW;
                            _X = RectStartPoint.X - miniWidth;
                            if (_X >= 0)
                            {
                                _x = _X;
                                _width = miniWidth;
                            }
                        }
                        else
                        {
                            _X = RectStartPoint.X + miniWidth;
                            if (_X <= Width)
                            {
                                _width = miniWidth;
                            }
                        }

                        if (RectEndPoint.Y < RectStartPoint.Y)
                        {
                            mouseDirection = MouseDirection.SW;
                            _Y = RectStartPoint.Y - miniHeight;
                            if (_Y >= 0)
                            {
                                _y = _Y;
                                _height = miniHeight;
                            }
                        }
                        else
                        {
                            _Y = RectStartPoint.Y + miniHeight;
                            if (_Y <= Height)
                            {
                                _height = miniHeight;
                            }
                        }
                    }

                    // The traced rectangle is stored back, so GetCutImage and the keyboard and
                    // wheel handlers work on it.
                    CutImageArea = new Rectangle(new Point(_x, _y), new Size(_width, _height));

                    DrawRectangle(graphics, CutImageArea);
                }
            }

            base.OnPaint(pe);
        }

        /// <summary>
        /// 绘制边框。
        /// </summary>
        /// <param name="graphics">图片背景。</param>
        /// <param name="outRect">外部边框。</param>
        private void DrawRectangle(Graphics graphics, Rectangle outRect)
        {
            //四周
            using (SolidBrush brush = new SolidBrush(Color.FromArgb(alpha, 0, 0, 0)))
            {
                // Four bands shade everything outside the frame: above, below, left and right. The
                // left and right bands cover only the frame's rows, so the corners are not shaded
                // twice; e.g. a 160x120 frame at (100,50) leaves x 100 to 260 and y 50 to 170
                // unshaded.
                graphics.FillRectangle(brush, 0, 0, Width, outRect.Y);
                graphics.FillRectangle(brush, 0, outRect.Y + outRect.Size.Height, Width, Height);
                graphics.FillRectangle(brush, 0, outRect.Y, outRect.X, outRect.Size.Height);
                graphics.FillRectangle(brush, outRect.X + outRect.Width, outRect.Y, Width, outRect.Size.Height);
            }

            // The border uses the chosen dash style, and a Pen built from a colour alone is 1
            // pixel wide.
            using (Pen pen = new Pen(borderColor))
            {
                pen.DashStyle = dashStyle;
                graphics.DrawRectangle(pen, outRect);
            }

            // When resizing is off, the handles are neither drawn nor updated, so hit tests use
            // whatever Lites last held.
            if (canResize == false)
            {
                return;
            }

            // Slots 0 to 7 are side-sized squares placed just outside the frame at the corners and
            // the edge midpoints; e.g. a 160x120 frame at (100,50) with side 9 puts slot 0 at
            // (92,42) and slot 7 at (261,171).
            Lites[0].Location = new Point(Convert.ToInt32(outRect.X - side + 1), Convert.ToInt32(outRect.Y - side + 1));
            Lites[0].Size = new Size(side, side);

            // Midpoint handles are centred on the edge with X + (width - side) / 2 + 1; for width
            // 160 that is 100 + 75 + 1 = 176.
            Lites[1].Location = new Point(Convert.ToInt32((outRect.X + (outRect.Width - side) / 2) + 1), Convert.ToInt32(outRect.Y - side + 1));
            Lites[1].Size = new Size(side, side);

            Lites[2].Location = new Point(Convert.ToInt32(outRect.X + outRect.Width + 1), Convert.ToInt32(outRect.Y - side + 1));
            Lites[2].Size = new Size(side, side);

            Lites[3].Location = new Point(Convert.ToInt32(outRect.X - side + 1), Convert.ToInt32(outRect.Y + (outRect.Height - side) / 2 + 1));
            Lites[3].Size = new Size(side, side);

            Lites[4].Location = new Point(Convert.ToInt32(outRect.X + outRect.Width + 1), Convert.ToInt32(outRect.Y + (outRect.Height - side) / 2 + 1));
            Lites[4].Size = new Size(side, side);

            Lites[5].Location = new Point(Convert.ToInt32(outRect.X - side + 1), Convert.ToInt32(outRect.Y + outRect.Height + 1));
            Lites[5].Size = new Size(side, side);

            Lites[6].Location = new Point(Convert.ToInt32(outRect.X + (outRect.Width - side) / 2 + 1), Convert.ToInt32(outRect.Y + outRect.Height + 1));
            Lites[6].Size = new Size(side, side);

            Lites[7].Location = new Point(Convert.ToInt32(outRect.X + outRect.Width + 1), Convert.ToInt32(outRect.Y + outRect.Height + 1));
            Lites[7].Size = new Size(side, side);

            // Slot 8 is the inside of the frame inset by side on each side, serving as the move
            // handle; e.g. a 160x120 frame at (100,50) gives 142x102 at (109,60).
            Lites[8].Location = new Point(Convert.ToInt32(outRect.X + side), Convert.ToInt32(outRect.Y + side) + 1);
            Lites[8].Size = new Size(Convert.ToInt32(outRect.Width - (side << 1)), Convert.ToInt32(outRect.Height - (side << 1)));

            using (SolidBrush brush1 = new SolidBrush(Color.White))
            {
                using (SolidBrush brush2 = new SolidBrush(Color.Orange))
                {
                    graphics.FillEllipse(brush1, Lites[0]);
                    graphics.FillEllipse(brush1, Lites[1]);
                    graphics.FillEllipse(brush1, Lites[2]);
                    graphics.FillEllipse(brush1, Lites[3]);
                    graphics.FillEllipse(brush1, Lites[4]);
                    graphics.FillEllipse(brush1, Lites[5]);
                    graphics.FillEllipse(brush1, Lites[6]);
                    graphics.FillEllipse(brush1, Lites[7]);

                    // Each handle is a white disc with an orange disc, inset 2 pixels on every
                    // side, drawn over it.
                    graphics.FillEllipse(brush2, Lites[0].X + 2, Lites[0].Y + 2, Lites[0].Width - 4, Lites[0].Height - 4);
                    graphics.FillEllipse(brush2, Lites[1].X + 2, Lites[1].Y + 2, Lites[1].Width - 4, Lites[1].Height - 4);
                    graphics.FillEllipse(brush2, Lites[2].X + 2, Lites[2].Y + 2, Lites[2].Width - 4, Lites[2].Height - 4);
                    graphics.FillEllipse(brush2, Lites[3].X + 2, Lites[3].Y + 2, Lites[3].Width - 4, Lites[3].Height - 4);
                    graphics.FillEllipse(brush2, Lites[4].X + 2, Lites[4].Y + 2, Lites[4].Width - 4, Lites[4].Height - 4);
                    graphics.FillEllipse(brush2, Lites[5].X + 2, Lites[5].Y + 2, Lites[5].Width - 4, Lites[5].Height - 4);
                    graphics.FillEllipse(brush2, Lites[6].X + 2, Lites[6].Y + 2, Lites[6].Width - 4, Lites[6].Height - 4);
                    graphics.FillEllipse(brush2, Lites[7].X + 2, Lites[7].Y + 2, Lites[7].Width - 4, Lites[7].Height - 4);

                    // In owner-draw mode slot 8 is emptied instead of drawn, so the centre handle
                    // cannot match in DoResponse until it is drawn again.
                    if (ownerDraw == false)
                    {
                        graphics.FillEllipse(brush1, Lites[8]);
                        graphics.FillEllipse(brush2, Lites[8].X + 2, Lites[8].Y + 2, Lites[8].Width - 4, Lites[8].Height - 4);
                    }
                    else
                    {
                        Lites[8] = new Rectangle();
                    }
                }
            }
        }

        /// <summary>
        /// 釋放資源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on the Dispose() path; the finalizer path skips
            // managed objects.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            GC.Collect();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }

        #endregion
    }
}
