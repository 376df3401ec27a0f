/*
 * A Windows Forms control that draws a round base with a knob the user drags along one axis, and
 * reports each push to an edge through the JogStickPosition event. A press inside the resting knob
 * records an origin. Later mouse moves update an offset from that origin, locked to whichever axis
 * dominates the first move. Each paint recomputes sizes from the control width, clamps the offset
 * in CheckMousePosition (raising Left, Right, Top or Bottom at the limit) and renders into an
 * off-screen bitmap. Four edge labels act as buttons that jump the knob to a limit, and any
 * release returns it to centre with a Centered event.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace JogStick
{
    /// <remarks>
    /// Variables used by control properties
    /// with default instantiations:
    ///  labelRight = JogStickLabelSelection.XPlus;
    ///  labelLeft = JogStickLabelSelection.XMinus;
    ///  labelTop = JogStickLabelSelection.YPlus;
    ///  lableBottom = JogStickLabelSelection.YMinus;
    /// </remarks>
    public class CJogStick : UserControl
    {

        /// <summary>
        /// Location seen on the previous move event; OnMouseMove uses it to ignore events that
        /// report an unchanged position.
        /// </summary>
        private Point MousePositionLast;
        /// <summary>
        /// Origin of the drag; the knob's drawn offset is always MouseCurrPos minus this point.
        /// </summary>
        private Point MouseDownPos;
        /// <summary>
        /// Current, axis-locked and clamped pointer position; setting it equal to MouseDownPos
        /// draws the knob centred.
        /// </summary>
        private Point MouseCurrPos;

        /// <summary>
        /// True between a press on the knob or a label and the matching release; only then do moves
        /// shift the knob.
        /// </summary>
        private bool mouseIsDown;

        /// <summary>
        /// Sent as the state in every JogStickPosition event; only OnMouseDown sets it to Pushed
        /// and only OnMouseUp sets it back to Released.
        /// </summary>
        private JogStickState state = JogStickState.Released;

        /// <summary>
        /// Axis chosen on the first move of a drag, held until OnMouseUp resets it to None.
        /// </summary>
        private JogStickMovement direction;

        /// <summary>
        /// Created and disposed on every paint by BrushesAndPens, so they are only valid inside
        /// DrawJogStick.
        /// </summary>
        private PathGradientBrush gradientBrush;
        private SolidBrush backBrush;
        private Pen outerPen;
        private Pen linePen;
        private Pen blackPen;

        /// <summary>
        /// Indexed by the integer value of JogStickLabelSelection, so the order must match
        /// XPlus..ZMinus (0 to 5).
        /// </summary>
        private string[] JogStickLabelNames = { "X+", "X-", "Y+", "Y-", "Z+", "Z-" };
        System.Windows.Forms.Label lblRight = new System.Windows.Forms.Label();
        System.Windows.Forms.Label lblLeft = new System.Windows.Forms.Label();
        System.Windows.Forms.Label lblTop = new System.Windows.Forms.Label();
        System.Windows.Forms.Label lblBottom = new System.Windows.Forms.Label();

        /// <summary>
        /// Recomputed in OnPaint and used as the full width and height of the knob ellipse;
        /// OnMouseDown hit-tests with the value from the last paint.
        /// </summary>
        int ButtonRadius;
        /// <summary>
        /// Recomputed in OnPaint and used as the full width and height of the base circle.
        /// </summary>
        int ControlRadius;

        System.Drawing.Color buttonColor = Color.DodgerBlue;
        System.Drawing.Color controlBackColor = SystemColors.GradientInactiveCaption;
        /// <summary>
        /// Knob size as a percentage of ControlRadius.
        /// </summary>
        int buttonRatio = 65;
        bool showLines = true;
        /// <summary>
        /// Label width also shrinks the base circle, because OnPaint subtracts two label widths
        /// from the control width.
        /// </summary>
        int labelWidth = 24;
        int labelHeight = 15;
        public JogStickLabelSelection labelRight = JogStickLabelSelection.XPlus;
        public JogStickLabelSelection labelLeft = JogStickLabelSelection.XMinus;
        public JogStickLabelSelection labelTop = JogStickLabelSelection.YPlus;
        public JogStickLabelSelection lableBottom = JogStickLabelSelection.YMinus;

        /// <summary>
        /// Sets a fixed 84 by 84 minimum and forces the square shape the drawing assumes.
        /// </summary>
        public CJogStick()
        {
            InitializeComponent();

            // Paints through an off-screen buffer, so the knob and base are not seen half-drawn.
            DoubleBuffered = true;
            this.MinimumSize = new Size(84, 84);
            this.EnsureSquare();
        }

        /// <summary>
        /// Makes Width and Height equal to the larger side, rounded down to an even number; for 85
        /// by 91 both become 90.
        /// </summary>
        private void EnsureSquare()
        {
            // Returning early when already square keeps the Width and Height assignments below
            // from re-entering through OnResize.
            if (this.Width == this.Height) return;
            double value = this.Height > this.Width ? this.Height : this.Width;
            value -= value % 2;
            this.Width = (int)value;
            this.Height = (int)value;
        }
        /// <summary>
        /// Adds the four labels as child controls, raises an initial Centered/Released event, and
        /// wires the shared label handlers.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            this.Controls.Add(lblRight);
            this.Controls.Add(lblLeft);
            this.Controls.Add(lblTop);
            this.Controls.Add(lblBottom);
            // Raised before any interaction, so a subscriber attached before load starts from a
            // known centred state.
            JoyStickPositionEvent(JogStickPositionValue.Centered, JogStickState.Released);
            // These exact names are what label_MouseDown compares to find the pressed label.
            lblRight.Name = "lblRight";
            lblLeft.Name = "lblLeft";
            lblTop.Name = "lblTop";
            lblBottom.Name = "lblBottom";
            // Clicks on a label go to the label rather than to this control, so they need their
            // own handlers.
            lblRight.MouseDown += new MouseEventHandler(label_MouseDown);
            lblLeft.MouseDown += new MouseEventHandler(label_MouseDown);
            lblTop.MouseDown += new MouseEventHandler(label_MouseDown);
            lblBottom.MouseDown += new MouseEventHandler(label_MouseDown);
            lblRight.MouseUp += new MouseEventHandler(label_MouseUp);
            lblLeft.MouseUp += new MouseEventHandler(label_MouseUp);
            lblTop.MouseUp += new MouseEventHandler(label_MouseUp);
            lblBottom.MouseUp += new MouseEventHandler(label_MouseUp);
            base.OnLoad(e);
        }

        /// <summary>
        /// Mouse is being clicked down
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Builds the knob's resting ellipse, centred in the control, to test whether the press
            // landed on it.
            GraphicsPath path = new GraphicsPath();
            //Add the ellipse to the path
            path.AddEllipse((Width - ButtonRadius) / 2, (Height - ButtonRadius) / 2, ButtonRadius, ButtonRadius);
            // Determine if the button's ellipse contains the current mouse coordinates
            // if so it has been clicked!
            bool clicked = path.IsVisible(e.Location);
            path.Dispose();
            // A press outside the knob leaves mouseIsDown false, so later moves do nothing until
            // the next release.
            if (!clicked)
                return;
            // Set mouseDown, so we know we are moving it
            MouseDownPos = e.Location;
            // All three points start equal, so the knob is drawn with zero offset until the mouse
            // moves.
            MouseCurrPos = e.Location;
            MousePositionLast = e.Location;
            mouseIsDown = true;
            state = JogStickState.Pushed;
        }

        /// <summary>
        /// Runs on every release over the control, even when the press missed the knob, and always
        /// raises Centered with Released.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Zeroes the offset so the next paint draws the knob back at the centre.
            MouseCurrPos = MouseDownPos;
            // Clearing the axis lock lets the next drag pick a new axis.
            direction = JogStickMovement.None;
            mouseIsDown = false;
            state = JogStickState.Released;
            JoyStickPositionEvent(JogStickPositionValue.Centered, state);
            Invalidate();
        }

        /// <summary>
        /// Moves the knob only while mouseIsDown, and only on one axis per drag.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            //If mouse is down
            if (mouseIsDown)
            {
                //If mouse has moved since last position
                if (e.Location != MousePositionLast)
                {
                    MouseCurrPos = e.Location;
                    // The sign doesn't matter here; only the magnitudes are compared to pick the
                    // axis.
                    int x = MouseDownPos.X - MouseCurrPos.X;
                    int y = MouseDownPos.Y - MouseCurrPos.Y;
                    switch (direction)
                    {
                        case JogStickMovement.None:
                            // The larger displacement wins; a tie such as x = 3, y = -3 picks
                            // Vertical.
                            if (Math.Abs(x) > Math.Abs(y))
                            {
                                direction = JogStickMovement.Horizontal;
                                // Zeroing the other coordinate's offset keeps the knob on one
                                // axis; for example, a first move of (10, 4) locks Horizontal and
                                // draws an offset of (10, 0).
                                MouseCurrPos.Y = MouseDownPos.Y;
                            }
                            else
                            {
                                direction = JogStickMovement.Vertical;
                                MouseCurrPos.X = MouseDownPos.X;
                            }
                            break;
                        case JogStickMovement.Horizontal:
                            MouseCurrPos.Y = MouseDownPos.Y;
                            break;
                        case JogStickMovement.Vertical:
                            MouseCurrPos.X = MouseDownPos.X;
                            break;
                    }
                    // Repainting is what calls CheckMousePosition, so clamping and edge events
                    // happen during the paint, not here.
                    Invalidate();
                }
            }
            // Updated even when the mouse isn't down, so the first move after a press compares
            // against a current location.
            MousePositionLast = e.Location;
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Keeps the control square after any resize; sizes derive from Width alone.
            this.EnsureSquare();
            Invalidate();
        }

        /// <summary>
        /// Derives both sizes from the width before drawing; at 84 px with 24 px labels,
        /// ControlRadius = 84 - 50 - 5 = 29 and ButtonRadius = 29 * 65 / 100 = 18.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            ControlRadius = Width - ((LabelWidth * 2) + 2) - 5;
            ButtonRadius = (int)((double)ControlRadius * ButtonRatio / 100);

            DrawJogStick(e.Graphics);
        }

        /// <summary>
        /// Clamps the offset first, then draws base, optional cross lines, outline and knob into a
        /// bitmap that is copied to the screen in one call.
        /// </summary>
        private void DrawJogStick(Graphics displayGraphics)
        {
            // Centre of the bitmap, which is ControlRadius + 4 pixels square to leave a 2 px
            // margin around the base.
            int x = ControlRadius / 2 + 2;
            int y = ControlRadius / 2 + 2;
            // Must run before x1 and y1 are read, so the knob is drawn at its clamped position.
            CheckMousePosition();
            int x1 = MouseCurrPos.X - MouseDownPos.X;
            int y1 = MouseCurrPos.Y - MouseDownPos.Y;
            System.Drawing.Image img = new System.Drawing.Bitmap(ControlRadius + 4, ControlRadius + 4);
            Graphics graphics = Graphics.FromImage(img);
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            GraphicsPath path = new GraphicsPath();
            // A path 2 px larger on each side around the displaced knob; the gradient brush is
            // built on it so the highlight follows the knob.
            path.AddEllipse(x - ButtonRadius / 2 + x1 - 2, y - ButtonRadius / 2 + y1 - 2, ButtonRadius + 4, ButtonRadius + 4);
            // Create brushes and pens
            BrushesAndPens(true, path);
            // Start drawing things...
            // Base circle -- also paints over the
            // old pushed circle button
            graphics.FillEllipse(backBrush, x - ControlRadius / 2, y - ControlRadius / 2, ControlRadius, ControlRadius);
            // The two grey lines
            if (ShowLines)
            {
                // Vertical and horizontal lines through the centre, drawn under the knob.
                graphics.DrawLine(linePen, x, y - ControlRadius / 2, x, y + ControlRadius / 2);
                graphics.DrawLine(linePen, x - ControlRadius / 2, y, x + ControlRadius / 2, y);
            }
            // Outer circle
            graphics.DrawEllipse(outerPen, x - ControlRadius / 2 - 1, y - ControlRadius / 2 - 1, ControlRadius + 1, ControlRadius + 1);
            // Draw pushed button
            graphics.FillEllipse(gradientBrush, x - ButtonRadius / 2 + x1, y - ButtonRadius / 2 + y1, ButtonRadius, ButtonRadius);
            // Places the bitmap near the control's centre; DrawImageUnscaled uses only the
            // rectangle's location, not its size.
            Rectangle clip = new Rectangle(this.Width / 2 - ControlRadius / 2 - 4, this.Height / 2 - ControlRadius / 2 - 4, ControlRadius + 4, ControlRadius + 4);
            // Render the whole rendition on the users graphics display
            displayGraphics.DrawImageUnscaled(img, clip);
            // Dispose of image rendition and the Graphics that drew it
            graphics.Dispose();
            // Both objects are released here; DrawLabels only moves the child labels and does not
            // draw with its argument.
            img.Dispose();
            // Draw the labels
            DrawLabels(graphics);
            // Clean up non-required brushes and pens
            BrushesAndPens(false);
            // The gradient brush was created from this path, so the brushes are disposed before
            // the path.
            path.Dispose();
        }

        /// <summary>
        /// Places each visible label just outside the base circle; at 84 px wide with ControlRadius
        /// 29, the right label starts at x = 42 + 14 + 1 = 57 and the left at 42 - 14 - 24 - 3 = 1.
        /// </summary>
        private void DrawLabels(Graphics g)
        {
            int myCenter_X = this.Width / 2;
            int myCenter_Y = this.Height / 2;

            // None (-1) hides a label, which also keeps -1 from ever being used as an index into
            // JogStickLabelNames below.
            lblRight.Visible = !(LabelTextRight == JogStickLabelSelection.None);
            lblLeft.Visible = !(LabelTextLeft == JogStickLabelSelection.None);
            lblTop.Visible = !(LabelTextTop == JogStickLabelSelection.None);
            lblBottom.Visible = !(LabelTextBottom == JogStickLabelSelection.None);

            if (lblRight.Visible)
            {
                lblRight.Text = JogStickLabelNames[(int)LabelTextRight];
                lblRight.BackColor = ControlBackColor;
                lblRight.BorderStyle = BorderStyle.FixedSingle;
                lblRight.Size = new Size(labelWidth, labelHeight);
                lblRight.TextAlign = ContentAlignment.MiddleCenter;
                // Centred vertically on the horizontal axis, starting 1 px past the base's right
                // edge.
                lblRight.Location = new Point(myCenter_X + ControlRadius / 2 + 1, myCenter_Y - labelHeight / 2 - 2);
            }

            if (lblLeft.Visible)
            {
                lblLeft.Text = JogStickLabelNames[(int)LabelTextLeft];
                lblLeft.BackColor = ControlBackColor;
                lblLeft.BorderStyle = BorderStyle.FixedSingle;
                lblLeft.Size = new Size(labelWidth, labelHeight);
                lblLeft.TextAlign = ContentAlignment.MiddleCenter;
                lblLeft.Location = new Point(myCenter_X - ControlRadius / 2 - labelWidth - 3, myCenter_Y - labelHeight / 2 - 2);
            }

            if (lblTop.Visible)
            {
                lblTop.Text = JogStickLabelNames[(int)LabelTextTop];
                lblTop.BackColor = ControlBackColor;
                lblTop.BorderStyle = BorderStyle.FixedSingle;
                lblTop.Size = new Size(labelWidth, labelHeight);
                lblTop.TextAlign = ContentAlignment.MiddleCenter;
                // Centred horizontally, ending 3 px above the top of the base.
                lblTop.Location = new Point(myCenter_X - labelWidth / 2, myCenter_Y - ControlRadius / 2 - labelHeight - 3);
            }

            if (lblBottom.Visible)
            {
                lblBottom.Text = JogStickLabelNames[(int)LabelTextBottom];
                lblBottom.BackColor = ControlBackColor;
                lblBottom.BorderStyle = BorderStyle.FixedSingle;
                lblBottom.Size = new Size(labelWidth, labelHeight);
                lblBottom.TextAlign = ContentAlignment.MiddleCenter;
                // Centred horizontally, starting 1 px below the bottom of the base.
                lblBottom.Location = new Point(myCenter_X - labelWidth / 2, myCenter_Y + ControlRadius / 2 + 1);
            }

        }

        /// <summary>
        /// Called with true and a path before drawing, and with false afterwards to dispose the
        /// same five objects; a false call without a prior true call would dispose nothing valid.
        /// </summary>
        private void BrushesAndPens(bool create, GraphicsPath path = null)
        {
            // A single surround colour, so the whole knob edge takes ButtonColor while the centre
            // takes a much lighter tint of it.
            Color[] edgeColors = { ButtonColor };
            if (create)
            {
                gradientBrush = new PathGradientBrush(path);
                gradientBrush.CenterColor = ControlPaint.LightLight(ButtonColor);
                gradientBrush.SurroundColors = edgeColors;
                backBrush = new SolidBrush(ControlBackColor);
                outerPen = new Pen(Color.DodgerBlue, 1);
                linePen = new Pen(Color.LightGray, 5);
                blackPen = new Pen(Color.Black, 1);
            }
            else
            {
                blackPen.Dispose();
                linePen.Dispose();
                outerPen.Dispose();
                backBrush.Dispose();
                gradientBrush.Dispose();
            }
        }

        /// <summary>
        /// Limits the offset to half the gap between base and knob, and raises the matching edge
        /// event when a move went past it; with ControlRadius 29 and ButtonRadius 18 the limit is
        /// 5, so left and up clamp at -5 and right and down at +6.
        /// </summary>
        private void CheckMousePosition()
        {
            int x1 = MouseCurrPos.X - MouseDownPos.X;
            int y1 = MouseCurrPos.Y - MouseDownPos.Y;
            // Each check also requires the locked axis, so an offset on the other axis is never
            // clamped or reported.
            if (x1 < -(ControlRadius - ButtonRadius) / 2 && direction == JogStickMovement.Horizontal)
            {
                // After clamping, the offset equals the limit, so later paints don't fire again
                // unless another move pushes past it.
                MouseCurrPos.X = MouseDownPos.X - ((ControlRadius - ButtonRadius) / 2);
                JoyStickPositionEvent(JogStickPositionValue.PositionLeft, state);
            }
            if (y1 < -(ControlRadius - ButtonRadius) / 2 && direction == JogStickMovement.Vertical)
            {
                MouseCurrPos.Y = MouseDownPos.Y - ((ControlRadius - ButtonRadius) / 2);
                JoyStickPositionEvent(JogStickPositionValue.PositionTop, state);
            }
            // The positive side allows one pixel more than the negative side, matching the label
            // handlers below.
            if (x1 > (ControlRadius - ButtonRadius) / 2 + 1 && direction == JogStickMovement.Horizontal)
            {
                MouseCurrPos.X = MouseDownPos.X + ((ControlRadius - ButtonRadius) / 2) + 1;
                JoyStickPositionEvent(JogStickPositionValue.PositionRight, state);
            }
            if (y1 > (ControlRadius - ButtonRadius) / 2 + 1 && direction == JogStickMovement.Vertical)
            {
                MouseCurrPos.Y = MouseDownPos.Y + ((ControlRadius - ButtonRadius) / 2) + 1;
                JoyStickPositionEvent(JogStickPositionValue.PositionBottom, state);
            }
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CJogStick
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "CJogStick";
            this.Size = new System.Drawing.Size(84, 84);
            this.ResumeLayout(false);

        }

        // EVENTS
        public event EventHandler<JogStickPositionEventArgs> JogStickPosition;
        /// <summary>
        /// Raises JogStickPosition with a null sender; the arguments carry both the position and
        /// the state.
        /// </summary>
        private void JoyStickPositionEvent(JogStickPositionValue position, JogStickState state)
        {
            if (null != JogStickPosition)
                JogStickPosition(null, new JogStickPositionEventArgs(position, state));
        }

        /* joystick label events */
        private void label_MouseDown(object sender, MouseEventArgs e)
        {
            // Jumps the knob to the travel limit on the label's side and raises that edge event at
            // once, without any drag.
            Label btn = sender as Label;
            if (btn.Name == "lblRight")
            {
                // Offsets are taken from the last press origin; after a release MouseCurrPos
                // equals MouseDownPos, so only the chosen axis moves.
                MouseCurrPos.X = MouseDownPos.X + ((ControlRadius - ButtonRadius) / 2) + 1;
                JoyStickPositionEvent(JogStickPositionValue.PositionRight, state);
            }
            if (btn.Name == "lblBottom")
            {
                MouseCurrPos.Y = MouseDownPos.Y + ((ControlRadius - ButtonRadius) / 2) + 1;
                JoyStickPositionEvent(JogStickPositionValue.PositionBottom, state);
            }
            if (btn.Name == "lblTop")
            {
                MouseCurrPos.Y = MouseDownPos.Y - ((ControlRadius - ButtonRadius) / 2);
                JoyStickPositionEvent(JogStickPositionValue.PositionTop, state);
            }
            if (btn.Name == "lblLeft")
            {
                MouseCurrPos.X = MouseDownPos.X - ((ControlRadius - ButtonRadius) / 2);
                JoyStickPositionEvent(JogStickPositionValue.PositionLeft, state);
            }
            // Neither state nor direction is changed here, so the event carries whatever state the
            // control already holds.
            mouseIsDown = true;
            Invalidate();
        }

        /// <summary>
        /// Releasing on a label recentres the knob and reports Centered with the current state,
        /// which this handler leaves unchanged.
        /// </summary>
        private void label_MouseUp(object sender, MouseEventArgs e)
        {
            MouseCurrPos = MouseDownPos;
            JoyStickPositionEvent(JogStickPositionValue.Centered, state);
            mouseIsDown = false;
            Invalidate();
        }

        /// <summary>
        /// Every property setter below calls Invalidate, so the next paint recomputes sizes and
        /// redraws with the new value.
        /// </summary>
        [System.ComponentModel.Category("Jogstick"),
         System.ComponentModel.Description("Color of the body of the button")]
        public System.Drawing.Color ButtonColor
        {
            get { return buttonColor; }
            set { buttonColor = value; Invalidate(); }
        }
        [System.ComponentModel.Category("Jogstick"),
         System.ComponentModel.Description("Color of the background of the button")]
        public System.Drawing.Color ControlBackColor
        {
            get { return controlBackColor; }
            set { controlBackColor = value; Invalidate(); }
        }
        /// <summary>
        /// Percentage of ControlRadius; values over 100 make the knob larger than the base and make
        /// the travel limit in CheckMousePosition negative.
        /// </summary>
        [System.ComponentModel.Category("Jogstick"),
         System.ComponentModel.Description("Ratio of the body of the button to the control")]
        public int ButtonRatio
        {
            get { return buttonRatio; }
            set { buttonRatio = value; Invalidate(); }
        }
        /// <summary>
        /// Each extra pixel of width shrinks the base circle by two pixels, because OnPaint
        /// reserves room for both side labels.
        /// </summary>
        [System.ComponentModel.Category("Jogstick"),
         System.ComponentModel.Description("Width of the labels")]
        public int LabelWidth
        {
            get { return labelWidth; }
            set { labelWidth = value; Invalidate(); }
        }
        [System.ComponentModel.Category("Jogstick"),
         System.ComponentModel.Description("Height of the labels")]
        public int LabelHeight
        {
            get { return labelHeight; }
            set { labelHeight = value; Invalidate(); }
        }
        [System.ComponentModel.Category("Jogstick"),
         System.ComponentModel.Description("Draw the vertical and horizontal lines beneath the button")]
        public bool ShowLines
        {
            get { return showLines; }
            set { showLines = value; Invalidate(); }
        }
        [System.ComponentModel.Category("Jogstick"),
         System.ComponentModel.Description("Label to use for the right-most direction")]
        public JogStickLabelSelection LabelTextRight
        {
            get { return labelRight; }
            set { labelRight = value; Invalidate(); }
        }
        [System.ComponentModel.Category("Jogstick"),
         System.ComponentModel.Description("Label to use for the left-most direction")]
        public JogStickLabelSelection LabelTextLeft
        {
            get { return labelLeft; }
            set { labelLeft = value; Invalidate(); }
        }
        [System.ComponentModel.Category("Jogstick"),
         System.ComponentModel.Description("Label to use for the upper-most direction")]
        public JogStickLabelSelection LabelTextTop
        {
            get { return labelTop; }
            set { labelTop = value; Invalidate(); }
        }
        [System.ComponentModel.Category("Jogstick"),
         System.ComponentModel.Description("Label to use for the lower-most direction")]
        public JogStickLabelSelection LabelTextBottom
        {
            get { return lableBottom; }
            set { lableBottom = value; Invalidate(); }
        }
    }

    // From here down, these are the definition of the jog stick
    // control. Since the full functionality of the control is to give UI,
    // perhaps the developer also needs to know what is happening at the
    // control.
    //
    // Each action is sent to the main window through the
    // JogStickPosition event. The positions are:
    //
    // Centered : sent when the control is loaded and when it is released
    // PositionRight : X axis positive move in a Test Interface
    // PositionLeft : X axis negative move
    // PositionTop : Y axis positive move
    // PositionBottom : Y axis negative move


    // These are the event arguments sent by the control
    public class JogStickPositionEventArgs : EventArgs
    {
        /// <summary>
        /// The same position and state are exposed both as these public fields and as the read-only
        /// properties below.
        /// </summary>
        public JogStickPositionValue Position;
        public JogStickState State;
        public JogStickPositionEventArgs(JogStickPositionValue position, JogStickState state)
        {
            Position = position;
            State = state;
            JogStickPositionValue = position;
            JogStickState = state;
        }
        public JogStickPositionValue JogStickPositionValue { get; private set; }
        public JogStickState JogStickState { get; private set; }
    }

    // Allow any four of the choices
    public enum JogStickLabelSelection : int
    {
        /// <summary>
        /// Values 0 to 5 index JogStickLabelNames; None hides the label instead.
        /// </summary>
        None = -1,
        XPlus = 0,
        XMinus = 1,
        YPlus = 2,
        YMinus = 3,
        ZPlus = 4,
        ZMinus = 5
    }
    /// <summary>
    /// Axis lock for one drag, chosen in OnMouseMove and cleared on release.
    /// </summary>
    public enum JogStickMovement
    {
        None,
        Horizontal,
        Vertical
    }
    /// <summary>
    /// Centered comes from load and release; the four edge values come from CheckMousePosition and
    /// the label presses.
    /// </summary>
    public enum JogStickPositionValue
    {
        Centered,
        PositionRight,
        PositionLeft,
        PositionTop,
        PositionBottom,
    };

    // One additional choice -- pushed or released
    public enum JogStickState
    {
        Pushed,
        Released
    };

}
