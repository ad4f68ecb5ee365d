/*
 * Covers whatever lies beneath it with a fill of its BackColor, drawn at the stored alpha unless
 * TransparentBG is off, and can show a loading picture in its middle. The constructor turns on the
 * Opaque style so the framework skips background erasing. CreateParams adds an extended window
 * style so the windows underneath stay visible through the control. OnPaint then fills the whole
 * client area with the chosen colour. The Alpha and TransparentBG setters invalidate the control,
 * so each change is repainted on the next paint pass.
 */
namespace MyOpaqueLayer {
    [System.Drawing.ToolboxBitmap(typeof(MyOpaqueLayer))]
    public class MyOpaqueLayer : System.Windows.Forms.Control {
        /// <summary>
        /// 默认的构造函数
        /// </summary>
        public MyOpaqueLayer() : this(125, true) {
        }
        /// <summary>
        ///  用指定的透明度初始化一个MyOpaqueLayer实例，并按需显示等待效果
        /// </summary>
        /// <param name="Alpha">透明度</param>
        /// <param name="IsShowLoadingImage">是否显示等待的图片</param>
        public MyOpaqueLayer(int Alpha, bool IsShowLoadingImage) {
            //设置样式
            SetStyle(System.Windows.Forms.ControlStyles.Opaque, true);
            CreateControl();
            // Alpha is stored without a range check; a value outside 0–255 only fails at paint
            // time, where Color.FromArgb throws ArgumentException.
            _alpha = Alpha;
            if (IsShowLoadingImage) {
                System.Windows.Forms.PictureBox pictureBox_CoverLoading = new System.Windows.Forms.PictureBox();
                pictureBox_CoverLoading.BackColor = System.Drawing.Color.White;
                pictureBox_CoverLoading.Image = tool.Properties.Resources.loading;
                pictureBox_CoverLoading.Name = "pictureBox_Loading";
                pictureBox_CoverLoading.Size = new System.Drawing.Size(48, 48);
                pictureBox_CoverLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
                //指定位置
                System.Drawing.Point pt = new System.Drawing.Point(this.Location.X + ((this.Width - pictureBox_CoverLoading.Width) / 2), this.Location.Y + ((this.Height - pictureBox_CoverLoading.Height) / 2));
                // The offset is half the size difference, read from this control's size at
                // construction; a 148x148 control at (0,0) with a 48x48 picture gives (50,50).
                pictureBox_CoverLoading.Location = pt;
                // Anchor None makes WinForms move the picture proportionally, so it stays centred
                // when this control is resized later.
                pictureBox_CoverLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
                //将这个PictureBox放在这个控件上
                this.Controls.Add(pictureBox_CoverLoading);
            }

        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// 绘制控件
        /// </summary>
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e) {

            float width;
            float height;

            System.Drawing.Pen p;
            System.Drawing.SolidBrush objBrush;
            // With TransparentBG set, BackColor keeps its RGB but takes _alpha as its alpha;
            // otherwise BackColor is used exactly as set.
            if (_transparentBG) {
                //创建画笔的颜色
                System.Drawing.Color c = System.Drawing.Color.FromArgb(_alpha, this.BackColor);
                //给定颜色和宽度完成
                p = new System.Drawing.Pen(c, 0);
                //用颜色填充
                objBrush = new System.Drawing.SolidBrush(c);
            } else {
                p = new System.Drawing.Pen(this.BackColor, 0);
                objBrush = new System.Drawing.SolidBrush(this.BackColor);
            }
            // base.OnPaint raises Paint before the fill, so anything drawn by Paint handlers ends
            // up under this fill.
            base.OnPaint(e);
            //矩形的长度和宽度
            width = this.Size.Width;
            height = this.Size.Height;
            //构造矩形的局部大小
            e.Graphics.DrawRectangle(p, 0, 0, width, height);
            //绘制矩形（背景）
            //矩形起始点   颜色      矩形大小
            e.Graphics.FillRectangle(objBrush, 0, 0, width, height);
            // The pen and brush are created anew on every paint, so they are disposed here each
            // time.
            p.Dispose();
            objBrush.Dispose();

        }

        protected override System.Windows.Forms.CreateParams CreateParams {
            get {
                System.Windows.Forms.CreateParams cp = base.CreateParams;
                // 0x20 is WS_EX_TRANSPARENT, which has the windows beneath painted first so the
                // partly transparent fill blends over them.
                cp.ExStyle |= 0x20;
                return cp;
            }
        }

        #region "自定义属性"

        private bool _transparentBG = true;
        private int _alpha = 125;
        /// <summary>
        /// 指定背景控件是否透明，默认为True
        /// </summary>
        [System.ComponentModel.Category("MyOpaqueLayer"), System.ComponentModel.Description("是否使用透明,默认为True")]
        public bool TransparentBG {
            get { return _transparentBG; }
            //重绘设置
            set { _transparentBG = value; this.Invalidate(); }
        }
        /// <summary>
        /// 指定透明度，默认透明度为125，透明度有效值0-255
        /// </summary>
        [System.ComponentModel.Category("MyOpaqueLayer"), System.ComponentModel.Description("设置透明度")]
        public int Alpha {
            get { return _alpha; }
            // Any int is accepted here; the repaint is what surfaces an out-of-range value.
            set { _alpha = value; this.Invalidate(); }
        }

        #endregion

        private System.ComponentModel.Container components = new System.ComponentModel.Container();
    }
}
