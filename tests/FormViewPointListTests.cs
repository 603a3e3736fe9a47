/*
 * Drives the viewpoint strip through the TestStrip helpers against a freshly reset database. The
 * tests cover paging with the arrow boxes, a parent id containing quotes, a missing database, tile
 * clicks that move the camera and change highlighting, the child strip a top-level tile opens, how
 * that child follows its parent, and the smaller layout of the other main form state. Each test
 * calls Reset first, and checks on Errors.log tell whether the strip caught and logged an error.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Gvitech.CityMaker.Controls;
using Xunit;
using static DORTATEC.Integration.Tests.TestStrip;

namespace DORTATEC.Integration.Tests
{
    public class FormViewPointListTests
    {
        [Fact]
        public void TheArrowsPageThroughTheTopLevelViewPoints()
        {
            Reset();
            // P1 is kept as the parent of C1, the only second-level row, so the top strip holds
            // ten rows.
            string strParentGuid = Add("P1", g_strTopGuid);
            for (int i = 2; i <= 10; i++)
            {
                Add("P" + i, g_strTopGuid);
            }
            Add("C1", strParentGuid);
            using (FormViewPointList frmViewPointList = Show(g_strTopGuid))
            {
                Control ctlLeft = frmViewPointList.Controls["pictureBoxLeft"];
                Control ctlRight = frmViewPointList.Controls["pictureBoxRight"];
                // At width 900 the first page shows eight tiles, and the right arrow shows because
                // two rows remain.
                Assert.Equal("P1,P2,P3,P4,P5,P6,P7,P8", Names(frmViewPointList));
                Assert.False(ctlLeft.Visible);
                Assert.True(ctlRight.Visible);
                ControlViewPoint[] ctlFirstPage = Tiles(frmViewPointList);
                Bitmap bmpIcon = new Bitmap(1, 1);
                // A first-page tile gets an image so that its disposal can be checked after
                // paging.
                ctlFirstPage[0].ViewPointImage = bmpIcon;

                Click(ctlRight);
                // Page two holds rows 9 and 10 (offset 8), so the right arrow hides and the left
                // one shows.
                Assert.Equal("P9,P10", Names(frmViewPointList));
                Assert.All(ctlFirstPage, ctl => Assert.True(ctl.IsDisposed));
                // A disposed Bitmap throws ArgumentException when its size is read, so this shows
                // the old tile's image went with the tile.
                Assert.Throws<ArgumentException>(() => bmpIcon.Width);
                Assert.True(ctlLeft.Visible);
                Assert.False(ctlRight.Visible);

                Click(ctlLeft);
                Assert.Equal("P1,P2,P3,P4,P5,P6,P7,P8", Names(frmViewPointList));
                Assert.False(ctlLeft.Visible);
            }
            using (FormViewPointList frmViewPointList = Show(strParentGuid))
            {
                // C1's strip fits on one page, so neither arrow is shown.
                Assert.Equal("C1", Names(frmViewPointList));
                Assert.False(frmViewPointList.Controls["pictureBoxLeft"].Visible);
                Assert.False(frmViewPointList.Controls["pictureBoxRight"].Visible);
            }
            // No log file means nothing above threw into a catch.
            Assert.False(File.Exists(g_strLogFile));
        }

        [Fact]
        public void AParentGuidWithAQuoteMatchesNothing()
        {
            Reset();
            Add("P1", g_strTopGuid);
            // The quoted id must match no row: the strip stays empty and nothing is logged.
            using (FormViewPointList frmViewPointList = Show("x' OR '1' = '1"))
            {
                Assert.Empty(Tiles(frmViewPointList));
            }
            Assert.False(File.Exists(g_strLogFile));
        }

        [Fact]
        public void AnUnreadableDatabaseLeavesTheStripEmptyAndIsLogged()
        {
            Reset();
            // With the file gone, the query throws because of FailIfMissing, so the strip stays
            // empty and the logged stack trace names the data access class.
            File.Delete(g_strDatabaseFile);
            using (FormViewPointList frmViewPointList = Show(g_strTopGuid))
            {
                Assert.Empty(Tiles(frmViewPointList));
            }
            Assert.Contains("ThreeDDataAccess", File.ReadAllText(g_strLogFile));
        }

        [Fact]
        public void ClickingATileFliesThereAndHighlightsOnlyIt()
        {
            AxRenderControl ctlRenderControl = Reset();
            Add("P1", g_strTopGuid);
            Add("P2", g_strTopGuid);
            // The highlight images are static and shared, so BackgroundImage can be compared by
            // reference, and they are cleared at the end.
            ControlViewPoint.g_stimageFirstNomal = new Bitmap(1, 1);
            ControlViewPoint.g_stimageFirstSelect = new Bitmap(1, 1);
            using (FormViewPointList frmViewPointList = Show(g_strTopGuid))
            {
                ControlViewPoint[] ctlTiles = Tiles(frmViewPointList);
                Click(frmViewPointList, 1);
                // The second row added is n = 2, so Add posed it at X 200.5, Y 201.25, Z 20 with
                // angles 2, -2 and 0.5, read back with two decimals.
                Assert.Equal("200.50,201.25,20.00,2.00,-2.00,0.50", ViewPoint.GetCurrent3DViewPoint());
                Assert.Same(ControlViewPoint.g_stimageFirstSelect, ctlTiles[1].BackgroundImage);

                Click(frmViewPointList, 0);
                Assert.Equal("100.50,101.25,10.00,1.00,-1.00,0.50", ViewPoint.GetCurrent3DViewPoint());
                Assert.Same(ControlViewPoint.g_stimageFirstSelect, ctlTiles[0].BackgroundImage);
                // Selecting a tile returns the previously selected one to the normal image.
                Assert.Same(ControlViewPoint.g_stimageFirstNomal, ctlTiles[1].BackgroundImage);
                // The render control's text shows the heading of the last fly-to.
                Assert.Contains("Heading 1.00", ctlRenderControl.Text);
            }
            ControlViewPoint.g_stimageFirstNomal = null;
            ControlViewPoint.g_stimageFirstSelect = null;
        }

        [Fact]
        public void ATopLevelTileOpensTogglesAndSwapsTheChildStrip()
        {
            Reset();
            string strFirst = Add("P1", g_strTopGuid);
            string strSecond = Add("P2", g_strTopGuid);
            Add("P3", g_strTopGuid);
            Add("C1", strFirst);
            Add("C2", strFirst);
            Add("D1", strSecond);
            using (FormViewPointList frmViewPointList = Show(g_strTopGuid))
            {
                // P1 has children C1 and C2, so clicking it opens a child strip.
                Click(frmViewPointList, 0);
                FormViewPointList frmChild = Child(frmViewPointList);
                Assert.Equal("C1,C2", Names(frmChild));
                // The child sits directly above the strip at Y 500, 105 higher in the 100 by 100
                // layout, and takes the strip's width.
                Assert.Equal(new Point(0, 500 - 105), frmChild.Location);
                Assert.Equal(frmViewPointList.Width, frmChild.Width);

                // Clicking the same tile again closes the child.
                Click(frmViewPointList, 0);
                Assert.Null(Child(frmViewPointList));

                Click(frmViewPointList, 0);
                // Clicking another tile with children swaps in that tile's list, while P3 has
                // none, so clicking it leaves no child open.
                Click(frmViewPointList, 1);
                Assert.Equal("D1", Names(Child(frmViewPointList)));

                Click(frmViewPointList, 2);
                Assert.Null(Child(frmViewPointList));
            }
        }

        [Fact]
        public void TheChildStripFollowsItsParent()
        {
            Reset();
            Add("C1", Add("P1", g_strTopGuid));
            // This strip is not in a using block because the test closes it itself to check that
            // the child is disposed.
            FormViewPointList frmViewPointList = Show(g_strTopGuid);
            Click(frmViewPointList, 0);
            FormViewPointList frmChild = Child(frmViewPointList);

            frmViewPointList.Location = new Point(30, 400);
            // Moving the strip to (30, 400) moves the child to (30, 295).
            Assert.Equal(new Point(30, 400 - 105), frmChild.Location);
            frmViewPointList.Width = 500;
            Assert.Equal(500, frmChild.Width);
            frmViewPointList.Hide();
            Assert.False(frmChild.Visible);
            frmViewPointList.Show();
            Assert.True(frmChild.Visible);
            frmViewPointList.Close();
            Assert.True(frmChild.IsDisposed);
        }

        [Fact]
        public void TheOtherMainFormStateMakesTheStripsLow()
        {
            Reset();
            Add("C1", Add("P1", g_strTopGuid));
            // The static state is restored in finally so later tests, which run one at a time, see
            // state 0.
            PublicMessage.g_stiMainFormState = 1;
            try
            {
                using (FormViewPointList frmViewPointList = Show(g_strTopGuid))
                {
                    // In state 1 the tiles are 100 by 50, the arrows are 22 wide and the child
                    // sits 55 above its parent.
                    Assert.Equal(new Size(100, 50), Tiles(frmViewPointList)[0].Size);
                    Assert.Equal(22, frmViewPointList.Controls["pictureBoxLeft"].Width);
                    Assert.Equal(22, frmViewPointList.Controls["pictureBoxRight"].Width);
                    Click(frmViewPointList, 0);
                    Assert.Equal(new Point(0, 500 - 55), Child(frmViewPointList).Location);
                }
            }
            finally
            {
                PublicMessage.g_stiMainFormState = 0;
            }
        }
    }
}
