/*
 * Shows one page of viewpoint tiles whose GuidParent matches the GUID given to the constructor, in
 * a borderless strip with arrows on either side. Load and SizeChanged both count the matching
 * records, take the page size from the centre panel's width at 100 pixels per tile, reset to page
 * 1, then call ShowQueryResult and SetControlState. Each arrow steps the page index and repeats
 * those two calls. Clicking a tile highlights it and moves the 3D camera through
 * ViewPoint.FlyToPoint. For a top-level tile with children, the click also opens, switches or
 * toggles a second instance of this form placed just above, held in static fields that every
 * instance shares; the host's resizing, moving, visibility and closing are passed on to it.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DORTATEC.Integration
{
    public partial class FormViewPointList : Form
    {
        /// <summary>
        /// The tile now drawn with its select image; the next click returns it to its normal image
        /// first.
        /// </summary>
        ControlViewPoint m_controlCurrViewPoint;  //当前点
        int m_iTotalRecordsCount = 0;//记录表的记录条数
        int m_iQueryTotalPageCount = 0;//总页数
        /// <summary>
        /// 1-based; a value of 0 makes ShowQueryResult leave the panel empty.
        /// </summary>
        int m_iQueryPageIndex = 0;//当前页
        /// <summary>
        /// Panel width divided by 100 with integer division, so a 791-pixel panel holds 7 tiles.
        /// </summary>
        int m_iQueryPageSize = 0;//分页尺寸
        string m_strCondition = "";//查询条件,查询出来的既为所有符合条件的记录
        /// <summary>
        /// Equal to Guid.Empty's string for the top-level list; that case selects the First images
        /// and lets tile clicks open a sub-list.
        /// </summary>
        private string m_strParentGuid = "";       //父对象GUID
        private PictureBox pictureBoxLeft;
        private Panel panelCenter;
        private PictureBox pictureBoxRight;
        /// <summary>
        /// One reference shared by all instances, including the sub-list itself, which is why the
        /// handlers below check whether the sender or this instance is that form.
        /// </summary>
        private static FormViewPointList g_stfrmViewPointList = null;        //子窗体
        /// <summary>
        /// True while the sub-list is open; it guards each Close call and each resize or move of
        /// the sub-list.
        /// </summary>
        private static bool g_stbShow = false;

        public FormViewPointList(string strParentGuid)
        {
            InitializeComponent();

            // Only stores the GUID; nothing is queried until Load or SizeChanged runs.
            this.m_strParentGuid = strParentGuid;
        }

        /// <summary>
        /// 转义条件中的单引号
        /// </summary>
        private static string EscapeSqlValue(string strValue)
        {
            // Doubles single quotes so the value cannot end the '...' literal in the condition:
            // a'b becomes a''b, and null is returned unchanged.
            return strValue == null ? strValue : strValue.Replace("'", "''");
        }

        /// <summary>
        /// 获取符合查询条件的记录的记录数
        /// </summary>
        private int GetRecordsCountByCondition(string strCondition)
        {
            try
            {
                // The count is expected as a single value in the first cell of the first row.
                DataSet objDataSet = ThreeDDataAccess.GetViewPointsCountByCondition(strCondition);

                if (objDataSet == null)
                {
                    return 0;
                }
                if (objDataSet.Tables.Count < 1)
                {
                    return 0;
                }
                if (objDataSet.Tables[0].Rows.Count < 1)
                {
                    return 0;
                }

                // A cell that is not an integer string makes int.Parse throw; the catch below then
                // returns 0.
                return int.Parse(objDataSet.Tables[0].Rows[0][0].ToString());
            }
            catch (Exception exc)
            {
                ErrorsAccess.Write(exc);
                // Any failure counts as zero records, which gives zero pages and hides both
                // arrows.
                return 0;
            }
        }
        /// <summary>
        /// 显示查询结果
        /// </summary>
        private void ShowQueryResult()
        {
            try
            {
                //记录表中的记录数为0，即没有符合条件的记录
                // The old tiles are disposed once removed, so their handles and icons are freed.
                Control[] arrctlTiles = new Control[this.panelCenter.Controls.Count];
                // Copied first because Clear empties the collection; each removed tile is then
                // disposed from the copy, which also frees its icon.
                this.panelCenter.Controls.CopyTo(arrctlTiles, 0);
                this.panelCenter.Controls.Clear();
                foreach (Control ctlTile in arrctlTiles)
                {
                    ctlTile.Dispose();
                }
                if (this.m_iQueryPageIndex == 0)
                {
                    return;
                }
                // Rebuilt from the escaped parent GUID on every call, and passed with the page
                // size and index to fetch only this page's rows.
                this.m_strCondition = string.Format("GuidParent = '{0}'", EscapeSqlValue(m_strParentGuid));
                DataSet objDataSet = ThreeDDataAccess.GetViewPointsByCondition(this.m_strCondition, this.m_iQueryPageSize, this.m_iQueryPageIndex);
                if (objDataSet == null) return;
                if (objDataSet.Tables.Count < 1) return;
                if (objDataSet.Tables[0].Rows.Count < 1) return;
                int i = 0;
                // The number of rows on this page, used below to centre the tiles as a group.
                int count = objDataSet.Tables[0].Rows.Count;
                foreach (DataRow row in objDataSet.Tables[0].Rows)
                {
                    ControlViewPoint ctlViewPoint = new ControlViewPoint();
                    if (m_strParentGuid == Guid.Empty.ToString())
                    {
                        ctlViewPoint.m_bFirst = true;
                        ctlViewPoint.BackgroundImage = ControlViewPoint.g_stimageFirstNomal;
                    }
                    else
                    {
                        ctlViewPoint.BackgroundImage = ControlViewPoint.g_stimageSecondNomal;
                        ctlViewPoint.m_bFirst = false;
                    }
                    // State 0 gives 100x100 tiles and any other value 100x50. The width stays 100,
                    // matching the page-size division.
                    if (PublicMessage.g_stiMainFormState == 0)
                    {
                        ctlViewPoint.Size = new Size(100, 100);
                    }
                    else
                    {
                        ctlViewPoint.Size = new Size(100, 50);
                    }
                    ctlViewPoint.ViewPointName = row["ObservationPointName"].ToString();
                    // The click handler reads coordinates and GUIDs back from this row.
                    ctlViewPoint.Tag = row;
                    // The first tile starts at (panel width − count × 100) / 2 and each next one
                    // 100 further right: with a 791-pixel panel and 7 tiles, (791 − 700) / 2 = 45,
                    // giving 45, 145, …, 645.
                    ctlViewPoint.Location = new Point((this.panelCenter.Width - count * 100) / 2 + 100 * i, 0);

                    // The icon file name comes from the row's IcoImage column, under
                    // Resources\ViewPointIco beside the executable.
                    string str2DIco = string.Format("{0}\\Resources\\ViewPointIco\\{1}", Application.StartupPath, row["IcoImage"].ToString());
                    if (File.Exists(str2DIco))
                    {
                        // The file is read into memory and closed before the image is made, so the
                        // file is not held open. The MemoryStream is left open because
                        // Image.FromStream needs its stream for as long as the image lives.
                        FileStream fs = new FileStream(str2DIco, FileMode.Open, FileAccess.Read);
                        int fileLength = (int)fs.Length;
                        byte[] fileContent = new byte[fileLength];
                        fs.Read(fileContent, 0, fileLength);
                        fs.Close();
                        ctlViewPoint.ViewPointImage = Image.FromStream(new MemoryStream(fileContent));
                    }
                    this.panelCenter.Controls.Add(ctlViewPoint);
                    i++;
                    ctlViewPoint.BringToFront();
                    // Removing before adding leaves at most one subscription of this handler on
                    // the tile.
                    ctlViewPoint.Click -= new EventHandler(ctlViewPoint_Click);
                    ctlViewPoint.Click += new EventHandler(ctlViewPoint_Click);
                }
            }
            catch (Exception exc)
            {
                // Rows already added stay on the panel when a later row throws.
                ErrorsAccess.Write(exc);
            }
        }
        /// <summary>
        /// 根据数据的多少，设置Arrow按钮的显示状态
        /// </summary>
        private void SetControlState()
        {
            try
            {
                //总记录数总共就为1页，即左右两端的箭头消失，否则有一个消失，另一个出现
                if (this.m_iQueryTotalPageCount <= 1)
                {
                    // Zero or one page hides both arrows.
                    this.pictureBoxLeft.Visible = false;
                    this.pictureBoxRight.Visible = false;
                    return;
                }
                //当前页为首页，显示右箭头，否则显示左箭头
                if (m_iQueryPageIndex == 1)
                {
                    // With 3 pages, page 1 shows only the right arrow, page 3 only the left, and
                    // page 2 both.
                    this.pictureBoxLeft.Visible = false;
                    this.pictureBoxRight.Visible = true;
                }
                else if (m_iQueryPageIndex == m_iQueryTotalPageCount)
                {
                    this.pictureBoxLeft.Visible = true;
                    this.pictureBoxRight.Visible = false;
                }
                else
                {
                    this.pictureBoxLeft.Visible = true;
                    this.pictureBoxRight.Visible = true;
                }
            }
            catch (Exception exc)
            {
                ErrorsAccess.Write(exc);
            }
        }
        /// <summary>
        /// 获取平移箭头尺寸
        /// </summary>
        public void SetArrowSize()
        {
            // Arrows are 44 pixels wide when the state is 0 and 22 otherwise. This method is
            // public so that the host can resize the sub-list's arrows too.
            if (PublicMessage.g_stiMainFormState == 0)
            {
                pictureBoxLeft.Width = 44;
                pictureBoxRight.Width = 44;
            }
            else
            {
                pictureBoxRight.Width = 22;
                pictureBoxLeft.Width = 22;
            }
        }
        /// <summary>
        /// 当点击视点选项的时候，飞往相应的视点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ctlViewPoint_Click(object sender, EventArgs e)
        {
            try
            {
                // The previous tile goes back to the normal image that matches its own m_bFirst.
                if (m_controlCurrViewPoint != null)
                {
                    if (m_controlCurrViewPoint.m_bFirst)
                    {
                        m_controlCurrViewPoint.BackgroundImage = ControlViewPoint.g_stimageFirstNomal;
                    }
                    else
                    {
                        m_controlCurrViewPoint.BackgroundImage = ControlViewPoint.g_stimageSecondNomal;
                    }
                }
                ControlViewPoint ctlViewPoint = sender as ControlViewPoint;
                if (ctlViewPoint == null)
                {
                    return;
                }
                m_controlCurrViewPoint = ctlViewPoint;
                if (m_controlCurrViewPoint.m_bFirst)
                {
                    m_controlCurrViewPoint.BackgroundImage = ControlViewPoint.g_stimageFirstSelect;
                }
                else
                {
                    m_controlCurrViewPoint.BackgroundImage = ControlViewPoint.g_stimageSecondSelect;
                }

                // PosX, PosY and PosZ, then Pitch, Rotate and Roll, are passed in that order as
                // FlyToPoint's dH, dT and dR. A value that is not numeric throws, and the catch
                // skips the rest of the click.
                DataRow row = ctlViewPoint.Tag as DataRow;
                if (row == null)
                {
                    return;
                }
                //飞往视点
                ViewPoint.FlyToPoint(double.Parse(row["PosX"].ToString()), double.Parse(row["PosY"].ToString()), double.Parse(row["PosZ"].ToString()), double.Parse(row["Pitch"].ToString()), double.Parse(row["Rotate"].ToString()), double.Parse(row["Roll"].ToString()));
                //显示子视点，如果没有就不显示
                if (row["GuidParent"].ToString() != Guid.Empty.ToString())
                {
                    // Only top-level tiles go past this point, so a sub-list's tiles fly the
                    // camera but never open a further list.
                    return;
                }
                // Checks for children by counting rows whose GuidParent is this tile's
                // ObservationGuid.
                DataSet objDataSet = ThreeDDataAccess.GetViewPointsCountByCondition(string.Format("GuidParent = '{0}'", EscapeSqlValue(row["ObservationGuid"].ToString())));
                //记录表中的记录数为0，或者记录集没有，即没有符合条件的记录
                if (objDataSet == null || objDataSet.Tables.Count == 0 || objDataSet.Tables[0].Rows.Count == 0 || int.Parse(objDataSet.Tables[0].Rows[0][0].ToString()) == 0)
                {
                    // A tile without children closes any open sub-list.
                    if (g_stbShow)
                    {
                        g_stfrmViewPointList.Close();
                        g_stbShow = false;
                    }
                    return;
                }
                // On the first open, the sub-list takes this form's size, stays on top, is shown,
                // and is then placed above this form.
                if (!g_stbShow)
                {
                    g_stfrmViewPointList = new FormViewPointList(row["ObservationGuid"].ToString());
                    g_stfrmViewPointList.Name = "SubViewPointListForm";
                    g_stfrmViewPointList.Width = this.Size.Width;
                    g_stfrmViewPointList.Height = this.Size.Height;
                    g_stfrmViewPointList.TopMost = true;

                    g_stfrmViewPointList.Show();
                    if (PublicMessage.g_stiMainFormState == 0)
                    {
                        // Same X, with its top edge 105 pixels above this form's (a 100-pixel tile
                        // plus a 5-pixel gap); when the state is not 0 the offset is 55. A form at
                        // Y 700 puts the sub-list at Y 595.
                        g_stfrmViewPointList.Location = new Point(this.Location.X, this.Location.Y - 100 - 5);
                    }
                    else
                    {
                        g_stfrmViewPointList.Location = new Point(this.Location.X, this.Location.Y - 50 - 5);
                    }
                    g_stbShow = true;
                }
                else
                {
                    // Clicking the tile whose children are already listed closes the sub-list, so
                    // repeated clicks toggle it.
                    if (g_stbShow && row["ObservationGuid"].ToString() == g_stfrmViewPointList.m_strParentGuid)
                    {
                        g_stfrmViewPointList.Close();
                        g_stbShow = false;
                    }
                    else
                    {
                        // A different top-level tile replaces the open sub-list with a new one for
                        // its own children, sized and placed the same way.
                        g_stfrmViewPointList.Close();
                        g_stbShow = false;

                        g_stfrmViewPointList = new FormViewPointList(row["ObservationGuid"].ToString());
                        g_stfrmViewPointList.Width = this.Size.Width;
                        g_stfrmViewPointList.Height = this.Size.Height;
                        g_stfrmViewPointList.TopMost = true;

                        g_stfrmViewPointList.Show();
                        if (PublicMessage.g_stiMainFormState == 0)
                        {
                            g_stfrmViewPointList.Location = new Point(this.Location.X, this.Location.Y - 100 - 5);
                        }
                        else
                        {
                            g_stfrmViewPointList.Location = new Point(this.Location.X, this.Location.Y - 50 - 5);
                        }
                        g_stbShow = true;

                    }
                }
            }
            catch (Exception exc)
            {
                ErrorsAccess.Write(exc);
            }
        }
        /// <summary>
        /// 当点击左箭头的时候
        /// </summary>
        private void pictureBoxLeft_Click(object sender, EventArgs e)
        {
            try
            {
                // SetControlState hides the left arrow on page 1 and the right arrow on the last
                // page, which keeps the index between 1 and the page count while only the arrows
                // change it.
                this.m_iQueryPageIndex--;
                this.ShowQueryResult();
                // Called after the tiles are rebuilt, so the arrows match the new index.
                this.SetControlState();
            }
            catch (Exception exc)
            {
                ErrorsAccess.Write(exc);
            }
        }
        /// <summary>
        /// 当点击右箭头的时候
        /// </summary>
        private void pictureBoxRight_Click(object sender, EventArgs e)
        {
            try
            {
                this.m_iQueryPageIndex++;
                this.ShowQueryResult();
                this.SetControlState();
            }
            catch (Exception exc)
            {
                ErrorsAccess.Write(exc);
            }
        }
        /// <summary>
        /// 当窗体尺寸改变的时候
        /// </summary>
        private void FormViewPointList_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                // Paging is recomputed from scratch on every resize, and the view goes back to
                // page 1.
                this.m_strCondition = string.Format("GuidParent = '{0}'", EscapeSqlValue(m_strParentGuid));
                //根据查询条件获取符合给定条件的记录的记录数
                this.m_iTotalRecordsCount = this.GetRecordsCountByCondition(m_strCondition);
                this.m_iQueryPageIndex = 1;
                this.m_iQueryPageSize = this.panelCenter.Width / 100;
                // Ceiling division: 15 records at 7 per page gives (15 + 6) / 7 = 3 pages, while
                // 14 gives 20 / 7 = 2.
                this.m_iQueryTotalPageCount = (this.m_iTotalRecordsCount + this.m_iQueryPageSize - 1) / this.m_iQueryPageSize;
                //查询并显示结果
                this.ShowQueryResult();
                this.SetControlState();
                this.SetArrowSize();
                if (g_stfrmViewPointList == null)
                {
                    return;
                }

                // Resizing an open sub-list raises its own SizeChanged, which pages it again for
                // the new width.
                if (g_stbShow)
                {
                    g_stfrmViewPointList.Width = this.Width;
                    g_stfrmViewPointList.Height = this.Height;

                    g_stfrmViewPointList.SetArrowSize();
                }
            }
            catch (Exception exc)
            {
                ErrorsAccess.Write(exc);
            }
        }
        /// <summary>
        /// 当窗体位置发送变化的时候
        /// </summary>
        private void FormViewPointList_LocationChanged(object sender, EventArgs e)
        {
            try
            {
                // The sub-list is itself a FormViewPointList, so its own moves return here instead
                // of placing it relative to itself.
                if (g_stfrmViewPointList == null || sender.Equals(g_stfrmViewPointList))
                {
                    return;
                }
                if (g_stbShow)
                {
                    // Uses the same offsets as when the sub-list was opened, so it follows this
                    // form as it moves.
                    if (PublicMessage.g_stiMainFormState == 0)
                    {
                        g_stfrmViewPointList.Location = new Point(this.Location.X, this.Location.Y - 100 - 5);
                    }
                    else
                    {
                        g_stfrmViewPointList.Location = new Point(this.Location.X, this.Location.Y - 50 - 5);
                    }
                }

            }
            catch (Exception exc)
            {
                ErrorsAccess.Write(exc);
            }
        }
        /// <summary>
        /// 加载窗体的时候
        /// </summary>
        private void FormViewPointList_Load(object sender, EventArgs e)
        {
            try
            {
                // The same paging setup as SizeChanged, without resizing the arrows or the
                // sub-list.
                m_strCondition = string.Format("GuidParent = '{0}'", EscapeSqlValue(m_strParentGuid));
                //根据查询条件获取符合给定条件的记录的记录数
                this.m_iTotalRecordsCount = this.GetRecordsCountByCondition(m_strCondition);
                this.m_iQueryPageIndex = 1;
                this.m_iQueryPageSize = this.panelCenter.Width / 100;
                this.m_iQueryTotalPageCount = (this.m_iTotalRecordsCount + this.m_iQueryPageSize - 1) / this.m_iQueryPageSize;
                //查询并显示结果
                this.ShowQueryResult();
                this.SetControlState();
            }
            catch (Exception exc)
            {
                ErrorsAccess.Write(exc);
            }
        }
        /// <summary>
        /// 当窗体是否可见发送变化的时候
        /// </summary>
        private void FormViewPointList_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                if (g_stfrmViewPointList == null)
                {
                    return;
                }
                // Mirrors this form's visibility onto the sub-list. When the sub-list raises this
                // itself, it sets its own value again.
                if (this.Visible)
                {
                    g_stfrmViewPointList.Visible = true;
                }
                else
                {
                    g_stfrmViewPointList.Visible = false;
                }
            }
            catch (Exception exc)
            {
                ErrorsAccess.Write(exc);
            }
        }
        /// <summary>
        /// 当窗体正在关闭的时候
        /// </summary>
        private void FormViewPointList_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (g_stfrmViewPointList == null)
                {
                    return;
                }

                // Closing any instance closes the open sub-list and clears the shared flag.
                if (g_stbShow)
                {
                    g_stfrmViewPointList.Close();
                    g_stbShow = false;
                }
            }
            catch (Exception exc)
            {
                ErrorsAccess.Write(exc);
            }
        }
    }
}
