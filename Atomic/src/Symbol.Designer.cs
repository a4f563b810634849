namespace Atomic
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Provides a <see cref="Symbol" /> class.
    /// </summary>
    public class Symbol
        : UserControl
    {
        /// <summary>
        /// Represents a method that handles a <see cref="Symbol" /> clicked event.
        /// </summary>
        public delegate void SymbolClick(int Number);

        /// <summary>
        /// Represents a method that handles a <see cref="Symbol" /> double-clicked event.
        /// </summary>
        public delegate void SymbolDoubleClick(int Number);

        /// <summary>
        /// Represents the method that will handle a <see cref="Symbol" /> mouse enter event.
        /// </summary>
        public delegate void SymbolEntered(int Number);

        /// <summary>
        /// Represents the method that will handle a <see cref="Symbol" /> enter event.
        /// </summary>
        public delegate void SymbolEntered_A(Symbol ElementSymbol);

        /// <summary>
        /// Represents the method that will handle a mouse leave event.
        /// </summary>
        public delegate void SymbolLeft();

        /// <summary>
        /// Provides the <see cref="Symbol" /> method that handle mouse wheel events.
        /// </summary>
        public delegate void SymbolWheel(int Number, int delta);

        private int _Row;

        private int _Col;

        private int _Background;

        private bool drawn;

        private SymbolEntered symbolEnteredHandler;

        private SymbolEntered_A symbolEnteredAHandler;

        private SymbolLeft symbolLeftHandler;

        private SymbolClick symbolClickHandler;

        private SymbolDoubleClick symbolDoubleClickHandler;

        private SymbolWheel symbolWheelHandler;

        private IContainer components;

        /// <summary>
        /// Represents the Symbol PictureBox.
        /// </summary>
        public PictureBox SymbolBox;

        private ImageList Images;

        /// <summary>
        /// Determines the placement of the Symbol box vertically
        /// </summary>
        public int Row
        {
            get
            {
                return _Row;
            }
            set
            {
                _Row = value;
            }
        }

        /// <summary>
        /// Determines the placement of the Symbol box horizontally
        /// </summary>
        public int Col
        {
            get
            {
                return _Col;
            }
            set
            {
                _Col = value;
            }
        }

        private int _Number = 1;

        private float _Weight = 1f;

        private string _Symbol = "H";

        /// <summary>
        /// Provides the <see cref="Symbol" /> method that creates an instance of <see cref="Symbol" />
        /// </summary>
        public Symbol()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Determines the Atomic Number of the element.
        /// </summary>
        public int ElementNumber
        {
            get
            {
                return _Number;
            }
            set
            {
                _Number = value;
            }
        }

        /// <summary>
        /// Determines the Atomic Weight of the element.
        /// </summary>
        public float ElementWeight
        {
            get
            {
                return _Weight;
            }
            set
            {
                _Weight = value;
            }
        }

        /// <summary>
        /// Determines the Atomic Symbol of the element.
        /// </summary>
        public string ElementSymbol
        {
            get
            {
                return _Symbol;
            }
            set
            {
                _Symbol = value;
            }
        }

        /// <summary>
        /// Determines the background color of the element block.
        /// </summary>
        public int ElementBackground
        {
            get
            {
                return _Background;
            }
            set
            {
                _Background = value;
                if (_Background >= 0)
                {
                    SymbolBox.Image = Images.Images[_Background];
                }
                else
                {
                    SymbolBox.Image = null;
                }
            }
        }

        /// <summary>
        /// Provides the <see cref="Symbol" /> method that returns an <see cref="Image" /> as specified by the index number.
        /// </summary>
        public System.Drawing.Image GetImage(int i)
        {
            return Images.Images[i];
        }

        /// <summary>
        /// Provides the <see cref="Symbol" /> method that paints the <see cref="Image" /> of the <see cref="Symbol" />
        /// </summary>
        public void Draw(Graphics g)
        {
            if (_Background < 0)
                return;

            Color c = Color.Black;
            if (_Background == 1)
            {
                // If it's a black element block, make the font color white.
                c = Color.White;
            }

            string number = _Number.ToString();
            string weight = _Weight.ToString("##.#");

            g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighSpeed;
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;

            Point pt = new Point(3, 3);
            Font ft = new Font("Verdana", 6.5f, FontStyle.Regular, GraphicsUnit.Point, 0);
            TextRenderer.DrawText(g, number, ft, pt, c); // Element Atomic Number
            ft.Dispose();

            ft = new Font("Verdana", 14, FontStyle.Regular, GraphicsUnit.Point, 0);
            var f = TextFormatFlags.HorizontalCenter;
            var r = new Rectangle(1, 13, 50, 26);
            TextRenderer.DrawText(g, _Symbol, ft, r, c, Color.Transparent, f); // Element Symbol
            ft.Dispose();

            ft = new Font("Verdana", 6.5f, FontStyle.Regular, GraphicsUnit.Point, 0);
            r = new Rectangle(1, 35, 50, 18);
            TextRenderer.DrawText(g, weight, ft, r, c, Color.Transparent, f); // Element Weight
            ft.Dispose();
        }

        private void Symbol_Paint(object sender, PaintEventArgs e)
        {
            if (!drawn)
                Draw(e.Graphics);
        }

        private void Symbol_VisibleChanged(object sender, EventArgs e)
        {
        }

        private void SymbolBox_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void Symbol_Scroll(object sender, ScrollEventArgs e)
        {
        }

        /// <summary>
        /// Fires an event with the element number when the mouse enters the <see cref="Symbol" />.
        /// </summary>
        public event SymbolEntered symbolEntered
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                symbolEnteredHandler += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                symbolEnteredHandler -= value;
            }
        }

        /// <summary>
        /// Fires when the mouse enters the symbol
        /// </summary>
        public event SymbolEntered_A symbolEntered_A
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                symbolEnteredAHandler += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                symbolEnteredAHandler -= value;
            }
        }

        /// <summary>
        /// Fires an event when the mouse leaves the <see cref="SymbolBox" />.
        /// </summary>
        public event SymbolLeft symbolLeft
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                symbolLeftHandler += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                symbolLeftHandler -= value;
            }
        }

        /// <summary>
        /// Fires an event when the <see cref="Symbol" /> is clicked.
        /// </summary>
        public event SymbolClick symbolClick
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                symbolClickHandler += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                symbolClickHandler -= value;
            }
        }

        /// <summary>
        /// Fires an event when the <see cref="Symbol" /> has been double-clicked.
        /// </summary>
        public event SymbolDoubleClick symbolDoubleClick
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                symbolDoubleClickHandler += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                symbolDoubleClickHandler -= value;
            }
        }

        /// <summary>
        /// Fires an event when the mouse wheel is scrolled on the <see cref="SymbolBox" />
        /// </summary>
        public event SymbolWheel symbolWheel
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                symbolWheelHandler += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                symbolWheelHandler -= value;
            }
        }

        private void SymbolBox_MouseEnter(object sender, EventArgs e)
        {
            if (symbolEnteredHandler != null)
            {
                symbolEnteredHandler(ElementNumber);
            }
            if (symbolEnteredAHandler != null)
            {
                symbolEnteredAHandler.Invoke(this);
            }
        }

        private void Symbol_MouseEnter(object sender, EventArgs e)
        {
            if (symbolEnteredHandler != null)
            {
                symbolEnteredHandler(ElementNumber);
            }
            if (symbolEnteredAHandler != null)
            {
                symbolEnteredAHandler.Invoke(this);
            }
        }

        private void SymbolBox_MouseLeave(object sender, EventArgs e)
        {
            if (symbolLeftHandler != null)
            {
                symbolLeftHandler();
            }
        }

        private void SymbolBox_Click(object sender, EventArgs e)
        {
            this.Focus();
            if (symbolClickHandler != null)
            {
                symbolClickHandler(ElementNumber);
            }
        }

        private void SymbolBox_MouseWheel(object sender, MouseEventArgs e)
        {
            if (symbolWheelHandler != null)
            {
                symbolWheelHandler(ElementNumber, e.Delta);
            }
        }

        private void SymbolBox_DoubleClick(object sender, EventArgs e)
        {
            this.Focus();
            if (symbolDoubleClickHandler != null)
            {
                symbolDoubleClickHandler(ElementNumber);
            }
        }

        /// <summary>
        /// Disposes of resources used by this <see cref="Symbol" />.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Symbol));
            Images = new System.Windows.Forms.ImageList(components);
            SymbolBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.SymbolBox)).BeginInit();
            this.SuspendLayout();
            // 
            // Images
            // 
            Images.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("Images.ImageStream")));
            Images.TransparentColor = System.Drawing.Color.Transparent;
            Images.Images.SetKeyName(0, "Yellow.gif");
            Images.Images.SetKeyName(1, "Black.gif");
            Images.Images.SetKeyName(2, "Blue.gif");
            Images.Images.SetKeyName(3, "Brown.gif");
            Images.Images.SetKeyName(4, "Green.gif");
            Images.Images.SetKeyName(5, "Orange.gif");
            Images.Images.SetKeyName(6, "Purple.gif");
            Images.Images.SetKeyName(7, "Red.gif");
            Images.Images.SetKeyName(8, "White.gif");
            // 
            // SymbolBox
            // 
            SymbolBox.Dock = System.Windows.Forms.DockStyle.Fill;
            SymbolBox.Location = new System.Drawing.Point(0, 0);
            SymbolBox.Margin = new System.Windows.Forms.Padding(0);
            SymbolBox.Name = "SymbolBox";
            SymbolBox.Size = new System.Drawing.Size(50, 50);
            SymbolBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            SymbolBox.TabIndex = 0;
            SymbolBox.TabStop = false;
            SymbolBox.DoubleClick += new System.EventHandler(SymbolBox_DoubleClick);
            SymbolBox.VisibleChanged += new System.EventHandler(Symbol_VisibleChanged);
            SymbolBox.MouseWheel += new System.Windows.Forms.MouseEventHandler(SymbolBox_MouseWheel);
            SymbolBox.MouseLeave += new System.EventHandler(SymbolBox_MouseLeave);
            SymbolBox.Click += new System.EventHandler(SymbolBox_Click);
            SymbolBox.MouseDown += new System.Windows.Forms.MouseEventHandler(SymbolBox_MouseDown);
            SymbolBox.Paint += new System.Windows.Forms.PaintEventHandler(Symbol_Paint);
            SymbolBox.MouseEnter += new System.EventHandler(SymbolBox_MouseEnter);
            // 
            // Symbol
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(SymbolBox);
            this.DoubleBuffered = true;
            this.MaximumSize = new System.Drawing.Size(50, 50);
            this.MinimumSize = new System.Drawing.Size(50, 50);
            this.Name = "Symbol";
            this.Size = new System.Drawing.Size(50, 50);
            this.MouseWheel += new System.Windows.Forms.MouseEventHandler(SymbolBox_MouseWheel);
            this.Scroll += new System.Windows.Forms.ScrollEventHandler(Symbol_Scroll);
            this.MouseEnter += new System.EventHandler(Symbol_MouseEnter);
            ((System.ComponentModel.ISupportInitialize)(this.SymbolBox)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
