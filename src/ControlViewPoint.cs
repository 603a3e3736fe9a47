/*
 * Builds one viewpoint tile: a name label docked at the bottom of an image panel, with clicks on
 * either child raised again as the tile's own Click. The first tile created loads four background
 * images into static fields, from a folder under ViewPoint.g_st3DResource. FormViewPointList
 * switches tiles between these images to mark normal and selected states, and m_bFirst picks which
 * pair a tile uses. ViewPoint.Init should therefore run before the first tile is built, because
 * the path is read only at that moment.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace DORTATEC.Integration
{
    public partial class ControlViewPoint : UserControl
    {
        /// <summary>
        /// Set after the first constructor run, so the image files are read at most once per
        /// process and are not looked for again later.
        /// </summary>
        private static bool g_stbInited = false;
        /// <summary>
        /// Shared by every tile. Each of the four stays null when its file is missing, and a tile
        /// given null simply shows no background image.
        /// </summary>
        public static Image g_stimageFirstNomal = null;
        public static Image g_stimageFirstSelect = null;
        public static Image g_stimageSecondNomal = null;
        public static Image g_stimageSecondSelect = null;
        /// <summary>
        /// True for tiles listed under the top level. FormViewPointList reads it to choose the
        /// First or Second image pair when selecting and deselecting.
        /// </summary>
        public bool m_bFirst = false;
        /// <summary>
        /// The icon drawn stretched inside the inner panel. The tile disposes this image when it is
        /// disposed, so each tile needs an image of its own.
        /// </summary>
        public Image ViewPointImage
        {
            get
            {
                return this.panelImage.BackgroundImage;
            }
            set
            {
                this.panelImage.BackgroundImage = value;
            }
        }
        public string ViewPointName
        {
            get
            {
                // Trimmed on read but stored as given, so " A " reads back as "A".
                return this.labelViewPointName.Text.Trim();
            }
            set
            {
                this.labelViewPointName.Text = value;
            }
        }
        public ControlViewPoint()
        {
            InitializeComponent();
            if (!ControlViewPoint.g_stbInited)
            {
                // For example, the resource root plus
                // \Other\png\ViewPointBackgroundImage\FirstNomal.png.
                string strImageFile = string.Format("{0}\\Other\\png\\ViewPointBackgroundImage\\{1}", ViewPoint.g_st3DResource, "FirstNomal.png");
                if (File.Exists(strImageFile))
                {
                    ControlViewPoint.g_stimageFirstNomal = Image.FromFile(strImageFile);
                }
                strImageFile = string.Format("{0}\\Other\\png\\ViewPointBackgroundImage\\{1}", ViewPoint.g_st3DResource, "FirstSelect.png");
                if (File.Exists(strImageFile))
                {
                    ControlViewPoint.g_stimageFirstSelect = Image.FromFile(strImageFile);
                }
                strImageFile = string.Format("{0}\\Other\\png\\ViewPointBackgroundImage\\{1}", ViewPoint.g_st3DResource, "SecondNomal.png");
                if (File.Exists(strImageFile))
                {
                    ControlViewPoint.g_stimageSecondNomal = Image.FromFile(strImageFile);
                }
                strImageFile = string.Format("{0}\\Other\\png\\ViewPointBackgroundImage\\{1}", ViewPoint.g_st3DResource, "SecondSelect.png");
                if (File.Exists(strImageFile))
                {
                    ControlViewPoint.g_stimageSecondSelect = Image.FromFile(strImageFile);
                }
                // Set even when some files were missing, so those images stay null for the rest of
                // the run.
                ControlViewPoint.g_stbInited = true;
            }
        }

        /// <summary>
        /// 加载控件的时候
        /// </summary>
        private void ControlViewPoint_Load(object sender, EventArgs e)
        {
            // Centres the label across the panel and keeps its Y; a 70-pixel label in a 70-pixel
            // panel gets X 0.
            this.labelViewPointName.Location = new Point((this.panelImage.Width - this.labelViewPointName.Width) / 2, this.labelViewPointName.Location.Y);
        }
        /// <summary>
        /// 当点击下面的Label的时候，触发该控件的Click事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void labelViewPointName_Click(object sender, EventArgs e)
        {
            // OnClick raises the tile's Click with the tile as sender, which is what
            // FormViewPointList's handler casts.
            this.OnClick(e);
        }
        /// <summary>
        /// 当点击上面的Panel的时候，触发该控件的Click事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panelImage_Click(object sender, EventArgs e)
        {
            this.OnClick(e);
        }
    }
}
