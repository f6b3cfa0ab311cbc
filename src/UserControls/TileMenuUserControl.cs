/*
 * A point-of-sale tile menu with a top strip of category tiles and a fill area of product
 * ("style") tiles, both loaded through stored procedures. On load the categories are built and the
 * first category's styles are shown. Clicking a category rebuilds the styles, and clicking a style
 * raises TileStyleSelected with a barcode or a voucher. An Edit button, created only for users
 * with CanEditTileControlMenu, toggles edit mode, which shows the add buttons and enables
 * right-click deletion; each write is followed by a rebuild of the affected group. The ticket rows
 * of the shared MainPosDataSet and the isVerifiedReturn flag decide which tiles are offered.
 */
using System;

using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BbcCore;
using DevExpress.XtraEditors;
using NorvoVik.DataSources;

namespace NorvoVik.UserControls
{
    public partial class TileMenuUserControl : BaseUserControl, IHasButtons
    {
        /// <summary>
        /// Hidden until edit mode is switched on by sbEdit_Click; they are created whether or not
        /// the user may see them.
        /// </summary>
        private SimpleButton sbAddCategory;
        private SimpleButton sbAddStyle;
        /// <summary>
        /// Filled once in CreateButtons and exposed through Buttons; it is an empty array when the
        /// user lacks the edit permission.
        /// </summary>
        private SimpleButton[] buttons;
        private MainPosDataSet mainPosDataSet;
        /// <summary>
        /// Set only through SetParameters and read by the category filter in BuildCategoriesMenu.
        /// </summary>
        private bool isVerifiedReturn = false;
        private TileGroup tileGroupCategories;
        private TileGroup tileGroupStyles;

        /// <summary>
        /// Toggled by the Edit button; both right-click delete handlers return early while it is
        /// false.
        /// </summary>
        public bool isInEdit = false;

        public delegate void TileStyleSelectedEventHandler(object sender, TileStyleSelectedEventArgs e);
        /// <summary>
        /// Raised only from itemStyles_click; if nothing subscribes, clicking a style tile does
        /// nothing.
        /// </summary>
        public event TileStyleSelectedEventHandler TileStyleSelected;

        /// <summary>
        /// Voucher is null for ordinary products; for voucher tiles Barcode is the created
        /// voucher's barcode rather than a row value.
        /// </summary>
        public class TileStyleSelectedEventArgs
        {
            public string Barcode;
            public Voucher Voucher;

            public TileStyleSelectedEventArgs(Voucher voucher, string barcode)
            {
                Voucher = voucher;
                Barcode = barcode;
            }
        }

        public SimpleButton[] Buttons
        {
            get
            {
                return this.buttons;
            }
        }

        /// <summary>
        /// Called once from the constructor; the permission is checked only here, so the button set
        /// does not change for the life of the control.
        /// </summary>
        public void CreateButtons()
        {
            this.sbAddCategory = new SimpleButton();
            this.sbAddCategory.Text = "+ " + Properties.Resources.GeneralCategory;
            this.sbAddCategory.Visible = false;
            this.sbAddCategory.Click += new EventHandler(sbAddCategory_Click);

            this.sbAddStyle = new SimpleButton();
            this.sbAddStyle.Text = "+ " + Properties.Resources.GeneralProduct;
            this.sbAddStyle.Visible = false;
            this.sbAddStyle.Click += new EventHandler(sbAddStyle_Click);

            SimpleButton sbEdit = new SimpleButton();
            sbEdit.Text = Properties.Resources.GeneralEdit;
            sbEdit.Click += new EventHandler(sbEdit_Click);

            if (PosApp.User.CheckHasPermission("CanEditTileControlMenu"))
                this.buttons = new SimpleButton[] { this.sbAddCategory, this.sbAddStyle, sbEdit };
            else
                this.buttons = new SimpleButton[] {};
        }

        private void sbEdit_Click(object sender, EventArgs e)
        {
            if (!isInEdit)
            {
                this.sbAddCategory.Visible = true;
                this.sbAddStyle.Visible = true;
                isInEdit = true;
            }
            else
            {
                this.sbAddCategory.Visible = false;
                this.sbAddStyle.Visible = false;
                isInEdit = false;
            }
        }

        private void sbAddCategory_Click(object sender, EventArgs e)
        {
            try
            {
                AddNewCategory();
            }
            catch (Exception exception)
            {
                ErrorHandling.HandleException(exception);
            }
        }

        /// <summary>
        /// Any failure while adding a style is written to disk and reported as a barcode-not-found
        /// warning, unlike the other handlers, which use HandleException.
        /// </summary>
        private void sbAddStyle_Click(object sender, EventArgs e)
        {
            try
            {
                AddNewStyle();
            }
            catch (Exception exception)
            {
                ErrorHandling.WriteExceptionToDisk(exception);
                Messages.ShowMessageWarning(Properties.Resources.GeneralBarcodeNotFound);
            }
        }

        /// <summary>
        /// InitializeComponent must run first because it assigns the tile controls and groups used
        /// later. Exceptions are handled here, so a partly built control can still be returned.
        /// </summary>
        public TileMenuUserControl(MainPosDataSet mainPosDataSet)
        {
            try
            {
                InitializeComponent();

                this.mainPosDataSet = mainPosDataSet;
                this.CreateButtons();
            }
            catch (Exception exception)
            {
                ErrorHandling.HandleException(exception);
            }
        }

        /// <summary>
        /// Tiles are built on Load rather than in the constructor, so the data set and database are
        /// queried only once the control is shown.
        /// </summary>
        private void TileMenuUserControl_Load(object sender, EventArgs e)
        {
            try
            {
                BuildCategoriesMenu();

                ShowFirstCategory();
            }
            catch (Exception exception)
            {
                ErrorHandling.HandleException(exception);
            }
        }


        /*-----------------------------------------------
         * CATEGORIAS
         -----------------------------------------------*/
        private void BuildCategoriesMenu()
        {
            // Cleared first so each rebuild (after adds, deletes or SetParameters) does not
            // duplicate tiles.
            tileGroupCategories.Items.Clear();

            DataTable tileCategoriesTable = DatabaseOperations.SqlFillDataTable("exec POSTileMenuGetGategories");

            foreach (DataRow tileCategoryRow in tileCategoriesTable.Rows)
            {
                string tileCategoryName = tileCategoryRow["Name"].ToString();

                int tileMenuCategoryId = (int)tileCategoryRow["TileMenuCategoryId"];
                string tileColorName = tileCategoryRow["ColorName"].ToString();

                // Skips every category except -1 (the category itemStyles_click treats as
                // vouchers) when the ticket is non-empty, all its rows have RowTypeId 2 and
                // isVerifiedReturn is set. Example: two rows, both of type 2, verified return:
                // category 5 is skipped and -1 kept. With an empty ticket, all categories are
                // shown.
                if (mainPosDataSet.TicketRows.Count > 0 && mainPosDataSet.TicketRows.All(x => x.RowTypeId == 2) && (int)tileCategoryRow["TileMenuCategoryId"] != -1 && isVerifiedReturn) continue;

                AddTileCategoryItem(tileMenuCategoryId, tileCategoryName, tileColorName);
            }
        }

        /// <summary>
        /// The tag is the boxed category id; ShowFirstCategory, itemCategory_ItemClick and
        /// AddNewStyle all unbox it as int.
        /// </summary>
        private void AddTileCategoryItem(object tag, string categoryName, string colorName)
        {
            TileItem tileItem = new TileItem
            {
                Name = categoryName,
                Tag = tag,
                Text = categoryName,

            };
            // Drawn as a diagonal gradient from the named color to black.
            tileItem.Appearance.BackColor = Color.FromName(colorName);
            tileItem.Appearance.BackColor2 = Color.Black;

            tileItem.ItemSize = TileItemSize.Wide;
            tileItem.TextAlignment = TileItemContentAlignment.MiddleCenter;
            tileItem.AppearanceItem.Normal.GradientMode = LinearGradientMode.BackwardDiagonal;
            tileItem.ItemClick += itemCategory_ItemClick;

            tileGroupCategories.Items.Add(tileItem);
        }

        /// <summary>
        /// Loads the first category's styles without selecting its tile, so AddNewStyle still asks
        /// for a selection. With no categories, the styles group is left as it was.
        /// </summary>
        private void ShowFirstCategory()
        {
            if (tileGroupCategories.Items.Count > 0)
            {
                int tileMenuCategoryId = (int)tileGroupCategories.Items[0].Tag;
                BuildStylesMenu(tileMenuCategoryId);
            }
        }


        /*-----------------------------------------------
         * STYLES
         -----------------------------------------------*/
        private void BuildStylesMenu(int tileCategoryId)
        {
            tileGroupStyles.Items.Clear();

            // Styles depend on both the category and the current store.
            SqlCommand sqlCommand = new SqlCommand("POSTileMenuGetStyles");
            sqlCommand.CommandType = CommandType.StoredProcedure;
            sqlCommand.Parameters.AddWithValue("@TileMenuCategoryId", tileCategoryId);
            sqlCommand.Parameters.AddWithValue("@StoreId", PosApp.StoreId);
            DataTable tileStylesTable = DatabaseOperations.SqlFillDataTable(sqlCommand);

            foreach (DataRow tileStyleRow in tileStylesTable.Rows)
            {
                // A store-credit style is hidden unless the ticket has rows and every row has
                // RowTypeId 2. Example: one row of type 1 hides it, and an empty ticket also hides
                // it.
                if (tileStyleRow["IsMultiUseStoreCredit"] != null && (bool)tileStyleRow["IsMultiUseStoreCredit"] && (mainPosDataSet.TicketRows.Any(x => !(x.RowTypeId == 2)) || mainPosDataSet.TicketRows.Count == 0))
                    continue;

                // A gift-card style is offered only while the ticket is empty.
                if (tileStyleRow["IsMultiUseGiftCard"] != null && (bool)tileStyleRow["IsMultiUseGiftCard"] && mainPosDataSet.TicketRows.Any())
                    continue;

                AddTileStyleItem(tileStyleRow);
            }
        }

        /// <summary>
        /// The whole DataRow goes in Tag so the click and delete handlers can read Barcode,
        /// TileMenuCategoryId and the voucher columns later.
        /// </summary>
        private void AddTileStyleItem(DataRow tileStyleRow)
        {
            TileItem tileItem = new TileItem
            {
                Name = tileStyleRow["ProductName"].ToString(),
                Tag = tileStyleRow,

                ImageToTextAlignment = TileControlImageToTextAlignment.Top
            };


            if (!tileStyleRow.IsNull("ImageIcon"))
            {
                // The stream is not disposed: GDI+ images made with Image.FromStream need their
                // stream to stay open while the image is used.
                MemoryStream stream = new MemoryStream((byte[])tileStyleRow["ImageIcon"]);
                tileItem.Image = Image.FromStream(stream);
            }


            tileItem.Text = tileStyleRow["ProductName"].ToString();
            if (!tileStyleRow.IsNull("NetUnitValueVatIncluded"))
            {
                // The price appears on a second line in N2 format under the current culture, e.g.
                // 1234.5 shows as "1,234.50" in en-US.
                tileItem.Text += Environment.NewLine + ((decimal)tileStyleRow["NetUnitValueVatIncluded"]).ToString("N2");
            }

            tileItem.ItemSize = TileItemSize.Wide;
            // A color lookup that throws falls back to blue so one bad row does not stop the menu
            // from being built.
            try
            {
                tileItem.Appearance.BackColor = Color.FromName(tileStyleRow["ColorName"].ToString());
            }
            catch
            {
                tileItem.Appearance.BackColor = Color.Blue;
            }
            tileItem.Appearance.BackColor2 = Color.DarkGray;
            tileItem.AppearanceItem.Normal.GradientMode = LinearGradientMode.BackwardDiagonal;
            tileItem.ItemClick += itemStyles_click;

            tileGroupStyles.Items.Add(tileItem);
        }

        private void itemCategory_ItemClick(object sender, TileItemEventArgs e)
        {
            try
            {
                // Only integer tags rebuild the styles; any other tag is ignored.
                object tileTag = ((TileItem)sender).Tag;

                if (tileTag is int)
                {
                    int tileCategoryId = (int)tileTag;

                    BuildStylesMenu(tileCategoryId);
                }
            }
            catch (Exception exception)
            {
                ErrorHandling.HandleException(exception);
            }
        }

        private void itemStyles_click(object sender, TileItemEventArgs e)
        {
            try
            {
                DataRow tileStyleRow = ((TileItem)sender).Tag as DataRow;


                if (TileStyleSelected != null)
                {
                    // TileMenuCategoryId -1 marks a voucher tile, whose voucher is built from
                    // VoucherGeneratorId before the event is raised.
                    bool isVoucher = ((int)tileStyleRow["TileMenuCategoryId"] == -1);
                    bool isMultiUseStoreCredit = (bool)tileStyleRow["IsMultiUseStoreCredit"];

                    if (isVoucher)
                    {
                        int voucherGeneratorId = (int)tileStyleRow["VoucherGeneratorId"];
                        Voucher voucher = Voucher.CreateVoucherByGeneratorId(voucherGeneratorId);

                        // A store-credit voucher is refused when any ticket row is explicitly
                        // non-refundable (the flag is not null and false); the message names the
                        // first such row's product, and the handler below reports it.
                        if (isMultiUseStoreCredit && mainPosDataSet.TicketRows.Any(x => x.IsIsRefundableNull() == false && x.IsRefundable == false))
                            throw new Exception(string.Format(Properties.Resources.MainPosCannotReturnSpecificProduct, mainPosDataSet.TicketRows.FirstOrDefault(x => x.IsIsRefundableNull() == false && x.IsRefundable == false).Product));
                        TileStyleSelected.Invoke(this, new TileStyleSelectedEventArgs(voucher, voucher.Barcode));
                        // After a voucher is chosen, focus moves to the numeric keyboard's input
                        // box.
                        PosApp.NumericKeyboard.FocusInputValueTextBox();
                    }
                    else
                        TileStyleSelected.Invoke(this, new TileStyleSelectedEventArgs(null, (string)tileStyleRow["Barcode"]));
                }
            }
            catch (Exception exception)
            {
                ErrorHandling.HandleException(exception);
            }
        }


        /*-----------------------------------------------
         * NEW ITEMS
         -----------------------------------------------*/
        public void AddNewCategory()
        {
            // The flags open the form in category mode; AddNewStyle uses the reverse pair.
            using (AddTileForm frm = new AddTileForm(true, false))
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    SqlCommand sqlCommand = new SqlCommand("POSTileMenuCategoriesAddNewCategory");
                    sqlCommand.CommandType = CommandType.StoredProcedure;
                    sqlCommand.Parameters.AddWithValue("@TileCategoryName", frm.TileCategoryName);
                    sqlCommand.Parameters.AddWithValue("@TileColorName", frm.ColorName);
                    DatabaseOperations.SqlExecuteNonQuery(sqlCommand);

                    // Only the categories are rebuilt; the styles shown stay as they were.
                    BuildCategoriesMenu();
                }
            }
        }

        public void AddNewStyle()
        {
            // Relies on AllowSelectedItem being enabled on the categories control so a tile can be
            // selected.
            if (tileControlCategories.SelectedItem == null)
            {
                Messages.ShowMessageExclamation(Properties.Resources.TileMenuUserControlSelectCategory);
                return;
            }

            // Negative ids such as -1 return silently, so no styles can be added to the voucher
            // category.
            if ((int)tileControlCategories.SelectedItem.Tag < 0) //nova voucher
                return;

            using (AddTileForm frm = new AddTileForm(false, true))
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    SqlCommand sqlCommand = new SqlCommand("POSTileMenuStylesAddNewStyle");
                    sqlCommand.CommandType = CommandType.StoredProcedure;
                    sqlCommand.Parameters.AddWithValue("@TileMenuCategoryId", (int)tileControlCategories.SelectedItem.Tag);
                    sqlCommand.Parameters.AddWithValue("@Barcode", frm.Barcode);
                    DatabaseOperations.SqlExecuteNonQuery(sqlCommand);

                    // Reloads the styles of the still-selected category so the new tile appears.
                    BuildStylesMenu((int)tileControlCategories.SelectedItem.Tag);
                }
            }
        }

        /*-------------------------------------------
         * DELETE TILES
         -------------------------------------------*/
        private void tileControlStyles_RightItemClick(object sender, TileItemEventArgs e)
        {
            try
            {
                // Deleting needs both the permission and active edit mode.
                if (!PosApp.User.CheckHasPermission("CanEditTileControlMenu") || !isInEdit)
                    return;

                if (Messages.ShowMessageQuestion(Properties.Resources.TileMenuUserControlDeleteArticle, MessageBoxButtons.YesNo) == DialogResult.Yes)
                    DeleteStyle(e.Item);
            }
            catch (Exception exception)
            {
                ErrorHandling.HandleException(exception);
            }
        }

        private void DeleteStyle(TileItem tile)
        {
            // Barcode and category come from the row saved when the tile was built.
            DataRow tileStyleRow = tile.Tag as DataRow;
            string barcode = tileStyleRow["Barcode"].ToString();

            SqlCommand sqlCommand = new SqlCommand("POSTileMenuStylesDeleteStyle");
            sqlCommand.CommandType = CommandType.StoredProcedure;
            // The category is taken from the product row of the clicked tile.
            sqlCommand.Parameters.AddWithValue("@TileMenuCategoryId", Convert.ToInt32(tileStyleRow["TileMenuCategoryId"]));
            sqlCommand.Parameters.AddWithValue("@Barcode", barcode);

            DatabaseOperations.SqlExecuteNonQuery(sqlCommand);

            BuildStylesMenu(Convert.ToInt32(tileStyleRow["TileMenuCategoryId"]));
        }

        private void tileControlCategories_RightItemClick(object sender, TileItemEventArgs e)
        {
            try
            {
                if (!PosApp.User.CheckHasPermission("CanEditTileControlMenu") || !isInEdit)
                    return;

                if (Messages.ShowMessageQuestion(Properties.Resources.TileEditorFormMes1, MessageBoxButtons.YesNo) == DialogResult.Yes)
                    DeleteCategory(e.Item);
            }
            catch (Exception exception)
            {
                ErrorHandling.HandleException(exception);
            }
        }

        private void DeleteCategory(TileItem tile)
        {
            // The shown styles may belong to the deleted category, so they are cleared; categories
            // are rebuilt, but no first category is opened.
            SqlCommand sqlCommand = new SqlCommand("POSTileMenuCategoryDeleteCategory");
            sqlCommand.CommandType = CommandType.StoredProcedure;
            sqlCommand.Parameters.AddWithValue("@TileMenuCategoryId", Convert.ToInt32(tile.Tag));

            DatabaseOperations.SqlExecuteNonQuery(sqlCommand);

            tileGroupStyles.Items.Clear();
            BuildCategoriesMenu();
        }

        /// <summary>
        /// Rebuilds both groups because the category filter reads isVerifiedReturn and the style
        /// filters read the current ticket rows.
        /// </summary>
        public void SetParameters(bool isVerifiedReturn)
        {
            this.isVerifiedReturn = isVerifiedReturn;
            BuildCategoriesMenu();
            ShowFirstCategory();
        }
    }
}
