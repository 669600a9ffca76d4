/*
 * Lets a bidder link each evaluation item of the current bid section to page ranges in a bid PDF
 * shown in an embedded HWPostil viewer, and stores those links in EvalItemBind.xml.
 * GetEvalStepList reads the steps from EvalMethod.xml, leaving out StepType 3, and creates a nav
 * bar group for each step. Expanding a group builds a fresh TreeList for it through
 * BindTreeListToNavBar and LoadTreeList, and FlattenItems turns the item hierarchy into rows keyed
 * by ID and ParentID. The page column's editor raises two events. An edited page list is merged
 * into lstEvalItemBind and the whole list is rewritten, while a clicked page point moves the
 * viewer, first switching between the TechBid and BusBid PDFs for second-stage sections.
 * CheckBindEvalMethod reloads both XML files and reports whether each non-catalog item of StepType
 * 1 and 2 steps has a bound page.
 */
using CSharp.Common;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraLayout;
using DevExpress.XtraNavBar;
using DevExpress.XtraNavBar.ViewInfo;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.ViewInfo;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BridaLin.Common.Utility;
using BridaLin.Model;
using BridaLin.ViewModel;
namespace BridaLin.BidMaker.UI.Ctls
{
	public class ucBindEvalMethod : UserControl
	{
		/// <summary>
		/// Measures how many pixels of height a memo editor needs to show a text wrapped at a given
		/// width. It uses its own editor instance built from the repository item, and
		/// evalItemTreeList_CalcNodeHeight relies on it to size tree rows.
		/// </summary>
		public class CustomNodeHeightHelper
		{
			private readonly RepositoryItem _Ri;

			private BaseEdit _Editor;

			private MemoEditViewInfo _Vi;

			public CustomNodeHeightHelper(RepositoryItem ri)
			{
				this._Ri = ri;
				this._Editor = this._Ri.CreateEditor();
				// LoadTreeList passes a RepositoryItemMemoEdit, so the cast yields the memo view
				// info that GetBestHeight measures with.
				this._Vi = this._Editor.GetViewInfo() as MemoEditViewInfo;
			}

			/// <summary>
			/// Discards the current editor and view info and builds new ones from the same
			/// repository item.
			/// </summary>
			public void RecalcViewInfo()
			{
				this._Editor = this._Ri.CreateEditor();
				this._Vi = this._Editor.GetViewInfo() as MemoEditViewInfo;
			}

			/// <summary>
			/// Each call overwrites the shared view info's text and font, so the result depends
			/// only on the arguments. CalcHeight comes from the IHeightAdaptable interface and is
			/// given a temporary graphics cache taken from the editor.
			/// </summary>
			public int GetBestHeight(string text, int width, Font font)
			{
				this._Vi.SetDisplayText(text);
				this._Vi.Appearance.Font = font;
				using (Graphics graphics = this._Editor.CreateGraphics())
				using (DevExpress.Utils.Drawing.GraphicsCache cache = new DevExpress.Utils.Drawing.GraphicsCache(graphics))
				{
					return ((IHeightAdaptable)this._Vi).CalcHeight(cache, width);
				}
			}
		}

		/// <summary>
		/// Created in the constructor rather than in InitializeComponent, and docked left into the
		/// control by GetEvalStepList.
		/// </summary>
		private NavBarControl navBarControl1;

		/// <summary>
		/// Holds the groups that GetEvalStepList created. Groups it reused are not added here.
		/// </summary>
		private List<NavBarGroup> lstnavBarGroup;

		/// <summary>
		/// Recreated by each LoadTreeList call around that call's memo repository item, so row
		/// heights are measured with the latest tree's editor.
		/// </summary>
		private ucBindEvalMethod.CustomNodeHeightHelper _Helper;

		private RepositoryItemMemoEdit repositoryItemMemoEdit;

		private Panel plTop;

		private RadioButton rdBus;

		private RadioButton rdTech;

		private Panel plMain;

		private Panel plPdfPage;

		private Button btnPageDown;

		private Button btnPageUp;

		private ComboBoxEdit cmbCurrPage;

		private Panel plView;

		/// <summary>
		/// Page count of the PDF last opened by OpenPDFfile. FlattenItems copies it into each row's
		/// EvalItemBindPages.
		/// </summary>
		private int PageNumCnt
		{
			get;
			set;
		}

		/// <summary>
		/// File name without extension of the open PDF, for example 投标文件（技术标）. RefreshBindNode
		/// stores it, and customRepositoryItem_BindPageNumChanged compares stored names against it.
		/// </summary>
		private string currBidFileType
		{
			get;
			set;
		}

		/// <summary>
		/// Set by GetEvalStepList. Both save paths in customRepositoryItem_EditValueChanged write
		/// the binding list to this file.
		/// </summary>
		private string BindEvalItemXmlPath
		{
			get;
			set;
		}

		/// <summary>
		/// Created by LoadHWPostil and set to null by ClosePDF. OpenPDFfile creates it again when
		/// it is null.
		/// </summary>
		public AxHWPOSTILLib.AxHWPostil axHWPostil1 = null;

		/// <summary>
		/// The tree of the most recently expanded group. BindTreeListToNavBar replaces it on every
		/// expansion, and the edit handlers and RefreshBindNode act on whichever instance it holds.
		/// </summary>
		private TreeList activeTreeList = new TreeList();

		/// <summary>
		/// One model per kept step. GetEvalStepList rebuilds it, and each model becomes a nav bar
		/// group's Tag.
		/// </summary>
		private List<EvalStepModel> lstStepModel = new List<EvalStepModel>();

		/// <summary>
		/// Steps ordered by SortNumber with StepType 3 removed. Both CheckBindEvalMethod and
		/// GetEvalStepList refill it, and LoadTreeList looks steps up here by StepID.
		/// </summary>
		private List<EvalStepVM> lstEvalStepVM = new List<EvalStepVM>();

		/// <summary>
		/// Stored page bindings, with at most one entry per StepID and ItemID pair as
		/// RefreshBindNode maintains them. Every save serializes the whole list.
		/// </summary>
		private List<EvalItemBindPageVM> lstEvalItemBind = new List<EvalItemBindPageVM>();

		private IContainer components = null;

		/// <summary>
		/// For second-stage sections the tech radio button is checked before the CheckedChanged
		/// handlers are attached, so that first selection loads no PDF and builds no tree. For
		/// other sections the handlers are never attached here, and LoadBidFile hides both buttons.
		/// </summary>
		public ucBindEvalMethod()
		{
			this.InitializeComponent();
			this.lstnavBarGroup = new List<NavBarGroup>();
			this.navBarControl1 = new NavBarControl();
			this.LoadHWPostil();
			if (GlobalVariableEx.CurrentBidsection.IsSecondBid == 1)
			{
				this.rdTech.Checked = true;
				this.rdBus.Checked = false;
				this.rdTech.CheckedChanged += new EventHandler(this.rdTech_CheckedChanged);
				this.rdBus.CheckedChanged += new EventHandler(this.rdBus_CheckedChanged);
			}
		}

		/// <summary>
		/// Clears the field after disposing, so a later OpenPDFfile builds a new viewer through
		/// LoadHWPostil. Any exception is logged and not rethrown.
		/// </summary>
		public void ClosePDF()
		{
			try
			{
				if (this.axHWPostil1 != null)
				{
					this.axHWPostil1.CloseDoc(0);
					this.axHWPostil1.Dispose();
					this.axHWPostil1 = null;
				}
				GC.Collect();
			}
			catch (Exception ex)
			{
				LogHelper.WriteException(ex);
			}
		}

		/// <summary>
		/// Fills the page combo with one entry for each page, labelled from 1 to PageCount. For a
		/// 3-page PDF the entries are 页码 1, 页码 2 and 页码 3.
		/// </summary>
		private void LoadPageList(AxHWPOSTILLib.AxHWPostil axPostil)
		{
			this.cmbCurrPage.Properties.Items.Clear();
			this.cmbCurrPage.Properties.AutoComplete = true;
			this.cmbCurrPage.Properties.ImmediatePopup = true;
			System.Drawing.Font font = new System.Drawing.Font("微软雅黑", 10f, FontStyle.Bold);
			this.cmbCurrPage.Font = font;
			this.cmbCurrPage.Properties.ShowDropDown = ShowDropDown.DoubleClick;
			this.cmbCurrPage.Properties.DropDownRows = 12;
			this.cmbCurrPage.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
			// Removing the handler before adding it keeps exactly one subscription, however many
			// PDFs are opened.
			this.cmbCurrPage.SelectedValueChanged -= new EventHandler(this.cmbCurrPage_SelectedValueChanged);
			this.cmbCurrPage.SelectedValueChanged += new EventHandler(this.cmbCurrPage_SelectedValueChanged);
			ComboBoxItemCollection items = this.cmbCurrPage.Properties.Items;
			// BeginUpdate and EndUpdate batch the additions. The finally block ends the update
			// even if reading PageCount or adding an item throws.
			items.BeginUpdate();
			try
			{
				for (int pageCount = axPostil.PageCount, pageIndex = 1; pageIndex <= pageCount; pageIndex++)
				{
					string itemString = string.Format("页码 {0} ", pageIndex.ToString());
					items.Add(itemString);
				}
			}
			finally
			{
				items.EndUpdate();
			}
			// Selecting the first entry raises SelectedValueChanged, which moves the viewer to
			// zero-based page 0.
			this.cmbCurrPage.SelectedIndex = 0;
		}

		/// <summary>
		/// Takes the page number from the selected label's digits and moves the viewer there.
		/// Nothing happens when no item is selected or no viewer exists.
		/// </summary>
		private void cmbCurrPage_SelectedValueChanged(object sender, EventArgs e)
		{
			string itemText = this.cmbCurrPage.SelectedItem as string;
			if (string.IsNullOrEmpty(itemText))
			{
				return;
			}
			// Removes every non-digit. For example, 页码 12 becomes 12, which parses to pageNumber
			// 12.
			string digits = Regex.Replace(itemText, "[^\\d]*", "");
			int pageNumber = 0;
			if (int.TryParse(digits, out pageNumber))
			{
				if (this.axHWPostil1 == null)
				{
					return;
				}
				// Labels are 1-based and the viewer index is zero-based, so label 12 goes to index
				// 11. The leading 4 is the same first argument that every navigation call in this
				// control passes.
				this.axHWPostil1.GotoPosition(4, "", pageNumber - 1, 0, 0);
			}
		}

		/// <summary>
		/// Walks the conform items depth-first from parentId, adding each child and then its
		/// descendants, so a parent row always comes before its children. ParentID on each row is
		/// the parentId of this call, and the tree's ParentFieldName nests the rows by it.
		/// </summary>
		private void FlattenItems(int maxLevel, string parentId, ref List<BindPagesTableModel> listData, List<EvalConformItemModel> modelList)
		{
			List<EvalConformItemModel> children = (from model in modelList
			where model.ItemParentID == parentId
			select model).ToList<EvalConformItemModel>();
			// Siblings that have no SortNumber get 0, 1, 2 and so on in list order. The number is
			// written back onto the model item as well as onto the row.
			int nextSortNumber = 0;
			foreach (EvalConformItemModel item in children)
			{
				EvalItemBindPages evalItemPages = new EvalItemBindPages
				{
					StepID = item.StepID,
					ItemID = item.ID,
					ItemName = item.ItemName,
					PageCount = this.PageNumCnt,
					IsShow = item.Level == maxLevel
				};
				List<BindPagePointVM> lstPage = new List<BindPagePointVM>();
				// A null page list becomes an empty one, so PageList is never null for the editor.
				if (item.lstBindPageNum != null)
				{
					lstPage = (from s in item.lstBindPageNum
					select s.ToModel<BindPagePointModel, BindPagePointVM>()).ToList<BindPagePointVM>();
				}
				BindingList<BindPagePointVM> bindPages = new BindingList<BindPagePointVM>(lstPage);
				evalItemPages.PageList = bindPages;
				BindPagesTableModel bindModel = new BindPagesTableModel
				{
					ID = item.ID,
					ItemName = item.ItemName,
					IsCatalog = item.IsCatalog.Value,
					ParentID = parentId,
					Tag = item
				};
				if (!item.SortNumber.HasValue)
				{
					item.SortNumber = nextSortNumber++;
				}
				bindModel.SortNumber = item.SortNumber.Value;
				bindModel.EvalItemPages = evalItemPages;
				listData.Add(bindModel);
				// Recursing here, before the next sibling, is what places descendants directly
				// after their parent in listData.
				this.FlattenItems(maxLevel, item.ID, ref listData, modelList);
			}
		}

		/// <summary>
		/// Does the same as the conform-item overload, for the items of technology steps.
		/// </summary>
		private void FlattenItems(int maxLevel, string parentId, ref List<BindPagesTableModel> listData, List<TechnologyItemModel> modelList)
		{
			List<TechnologyItemModel> children = (from model in modelList
			where model.ItemParentID == parentId
			select model).ToList<TechnologyItemModel>();
			int nextSortNumber = 0;
			foreach (TechnologyItemModel item in children)
			{
				EvalItemBindPages evalItemPages = new EvalItemBindPages
				{
					StepID = item.StepID,
					ItemID = item.ID,
					ItemName = item.ItemName,
					PageCount = this.PageNumCnt,
					IsShow = item.Level == maxLevel
				};
				List<BindPagePointVM> lstPage = new List<BindPagePointVM>();
				if (item.lstBindPageNum != null)
				{
					lstPage = (from s in item.lstBindPageNum
					select s.ToModel<BindPagePointModel, BindPagePointVM>()).ToList<BindPagePointVM>();
				}
				BindingList<BindPagePointVM> bindPages = new BindingList<BindPagePointVM>(lstPage);
				// PageList is a BindingList layered over bindPages, which wraps lstPage, so all
				// three see the same BindPagePointVM items.
				evalItemPages.PageList = new BindingList<BindPagePointVM>(bindPages);
				BindPagesTableModel bindModel = new BindPagesTableModel
				{
					ID = item.ID,
					ItemName = item.ItemName,
					IsCatalog = item.IsCatalog.Value,
					ParentID = parentId,
					Tag = item
				};
				if (!item.SortNumber.HasValue)
				{
					item.SortNumber = nextSortNumber++;
				}
				bindModel.SortNumber = item.SortNumber.Value;
				bindModel.EvalItemPages = evalItemPages;
				listData.Add(bindModel);
				this.FlattenItems(maxLevel, item.ID, ref listData, modelList);
			}
		}

		/// <summary>
		/// Returns a pair of pass or fail and a message. It fails when either XML file is missing,
		/// or when any non-catalog item of a StepType 1 or 2 step lacks a stored entry with at
		/// least one page. It replaces lstEvalItemBind and lstEvalStepVM with what it reads from
		/// disk.
		/// </summary>
		public Tuple<bool, string> CheckBindEvalMethod()
		{
			string xmlPath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "EvalMethod.xml");
			if (!File.Exists(xmlPath))
			{
				return new Tuple<bool, string>(false, "还有评审项未增加索引");
			}
			EvalMethodVM evalMethod = XMLHelp.LoadFromXml<EvalMethodVM>(xmlPath);
			// A method with no steps at all passes, with a message stating that none is set.
			if (evalMethod.EvalStepList.Count == 0)
			{
				return new Tuple<bool, string>(true, "没有设置评标办法");
			}
			string bindXmlPath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "EvalItemBind.xml");
			if (!File.Exists(bindXmlPath))
			{
				return new Tuple<bool, string>(false, "还有评审项未增加索引");
			}
			this.lstEvalItemBind = XMLHelp.LoadFromXml<List<EvalItemBindPageVM>>(bindXmlPath);
			Tuple<bool, string> checkMsg = new Tuple<bool, string>(true, string.Empty);
			this.lstEvalStepVM = (from item in evalMethod.EvalStepList.OrderBy((EvalStepVM item) => item.SortNumber)
			where item.StepType != 3
			select item).ToList<EvalStepVM>();
			// break inside the item loops leaves only that inner loop, so this flag stops the
			// outer step loop after the first miss.
			bool flagQuit = false;
			foreach (EvalStepVM eval in this.lstEvalStepVM)
			{
				if (flagQuit)
				{
					break;
				}
				if (eval.StepType == 1)
				{
					// Items with IsCatalog 0 must be bound. Other entries are not checked.
					List<EvalConformItemVM> conformItems = (from item in eval.ConformItemList
					where item.IsCatalog == 0
					select item).OrderBy<EvalConformItemVM, int?>((EvalConformItemVM item) => item.SortNumber).ToList<EvalConformItemVM>();
					foreach (EvalConformItemVM conformItem in conformItems)
					{
						// A binding counts only when both StepID and ItemID match, so an item
						// bound under another step does not satisfy this one.
						EvalItemBindPageVM bindModel = (from item in this.lstEvalItemBind
						where item.StepID == eval.StepID && item.ItemID == conformItem.ID
						select item).FirstOrDefault<EvalItemBindPageVM>();
						if (bindModel == null || bindModel.lstBindPages == null || bindModel.lstBindPages.Count<BindPagePointVM>() == 0)
						{
							checkMsg = new Tuple<bool, string>(false, "还有评审项未增加索引");
							flagQuit = true;
							break;
						}
					}
				}
				else if (eval.StepType == 2)
				{
					List<TechnologyItemVM> techItems = (from item in eval.TechnologyItemList
					where item.IsCatalog == 0
					select item).OrderBy((TechnologyItemVM item) => item.SortNumber).ToList<TechnologyItemVM>();
					foreach (TechnologyItemVM techItem in techItems)
					{
						EvalItemBindPageVM bindModel = (from item in this.lstEvalItemBind
						where item.StepID == eval.StepID && item.ItemID == techItem.ID
						select item).FirstOrDefault<EvalItemBindPageVM>();
						if (bindModel == null || bindModel.lstBindPages == null || bindModel.lstBindPages.Count<BindPagePointVM>() == 0)
						{
							checkMsg = new Tuple<bool, string>(false, "还有评审项未增加索引");
							flagQuit = true;
							break;
						}
					}
				}
			}
			return checkMsg;
		}

		/// <summary>
		/// Configures the tree and builds two columns: wrapped item names in a memo editor, and
		/// page bindings in a CustomRepositoryItem hosting EvalItemBindPagesControl. It converts
		/// the step's items to models carrying their stored pages, flattens them from root 0, sorts
		/// them and binds them. The step must be present in lstEvalStepVM, and lstEvalItemBind
		/// should already be loaded.
		/// </summary>
		public void LoadTreeList(EvalStepModel stepModel, TreeList evalItemTreeList)
		{
			evalItemTreeList.BeginUnboundLoad();
			evalItemTreeList.AllowDrop = false;
			evalItemTreeList.OptionsBehavior.AutoNodeHeight = true;
			evalItemTreeList.BandPanelRowHeight = 30;
			evalItemTreeList.CaptionHeight = 30;
			evalItemTreeList.ColumnPanelRowHeight = 30;
			evalItemTreeList.Appearance.BandPanel.Font = new System.Drawing.Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			evalItemTreeList.Appearance.BandPanel.Options.UseFont = true;
			evalItemTreeList.Appearance.Caption.Font = new System.Drawing.Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			evalItemTreeList.Appearance.Caption.Options.UseFont = true;
			evalItemTreeList.Font = new System.Drawing.Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			evalItemTreeList.BestFitColumns();
			// The handler is removed before it is added so the same tree never measures rows
			// twice.
			evalItemTreeList.CalcNodeHeight -= new CalcNodeHeightEventHandler(this.evalItemTreeList_CalcNodeHeight);
			evalItemTreeList.CalcNodeHeight += new CalcNodeHeightEventHandler(this.evalItemTreeList_CalcNodeHeight);
			TreeListColumn treeListColumn1 = new TreeListColumn
			{
				Caption = "评标办法",
				FieldName = "ItemName",
				Name = "tlcEvalItem"
			};
			treeListColumn1.AppearanceHeader.Font = new System.Drawing.Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			treeListColumn1.AppearanceHeader.Options.UseFont = true;
			TreeListColumn treeListColumn2 = new TreeListColumn
			{
				Caption = " 响应点页码范围 | 操作",
				FieldName = "EvalItemPages",
				Name = "tlcBindPageNum"
			};
			treeListColumn2.AppearanceHeader.Font = new System.Drawing.Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			treeListColumn2.AppearanceHeader.Options.UseFont = true;
			// Column widths come from the tree's current client width. At 800 px the name column
			// gets 520, the page column 280, and the page column cannot shrink below 240.
			int currWidth = evalItemTreeList.ClientRectangle.Width;
			treeListColumn1.Width = Convert.ToInt32(Math.Round(currWidth * 0.65));
			treeListColumn2.Width = Convert.ToInt32(Math.Round(currWidth * 0.35));
			treeListColumn2.MinWidth = Convert.ToInt32(Math.Round(currWidth * 0.3));
			treeListColumn1.OptionsColumn.AllowEdit = false;
			treeListColumn1.OptionsColumn.AllowMove = false;
			treeListColumn1.OptionsColumn.AllowSort = false;
			treeListColumn1.AppearanceCell.Options.UseFont = true;
			treeListColumn1.Visible = true;
			treeListColumn1.VisibleIndex = 0;
			treeListColumn1.OptionsColumn.AllowEdit = false;
			treeListColumn2.AppearanceCell.Options.UseFont = true;
			treeListColumn2.OptionsColumn.AllowMove = false;
			treeListColumn2.OptionsColumn.AllowSort = false;
			treeListColumn2.Visible = true;
			treeListColumn2.VisibleIndex = 1;
			evalItemTreeList.Appearance.BandPanel.Font = new System.Drawing.Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			evalItemTreeList.Appearance.BandPanel.Options.UseFont = true;
			evalItemTreeList.Appearance.Caption.Font = new System.Drawing.Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			evalItemTreeList.Appearance.Caption.Options.UseFont = true;
			// A new memo repository item and height helper are made for every tree, so _Helper
			// always serves the tree built last.
			this.repositoryItemMemoEdit = new RepositoryItemMemoEdit();
			this._Helper = new ucBindEvalMethod.CustomNodeHeightHelper(this.repositoryItemMemoEdit);
			treeListColumn1.ColumnEdit = this.repositoryItemMemoEdit;
			// Lets the tree rebuild parent/child nodes from the flat list produced by FlattenItems.
			evalItemTreeList.KeyFieldName = "ID";
			evalItemTreeList.ParentFieldName = "ParentID";
			List<BindPagesTableModel> lstBindModel = new List<BindPagesTableModel>();
			// Only BidderID and StepID are set. Its BindFileName is copied into every model below.
			EvalItemBindPageVM bindModel = new EvalItemBindPageVM
			{
				BidderID = GlobalVariableEx.CurrentUser.Companyid,
				StepID = stepModel.StepID
			};
			if (stepModel.StepType == 1)
			{
				EvalStepVM evalStepData = (from item in this.lstEvalStepVM
				where item.StepID == stepModel.StepID
				select item).FirstOrDefault<EvalStepVM>();
				List<EvalConformItemModel> lstConformModel = new List<EvalConformItemModel>();
				evalStepData.ConformItemList.ForEach(delegate(EvalConformItemVM item)
				{
					// Empty parent IDs become "0" so top-level items match the root key passed to
					// FlattenItems. This changes the shared view model too.
					if (string.IsNullOrEmpty(item.ItemParentID))
					{
						item.ItemParentID = "0";
					}
					EvalConformItemModel model = item.ToModel<EvalConformItemVM, EvalConformItemModel>();
					// Stored pages are matched by StepID and ItemID. They are converted to models
					// here and back to view models inside FlattenItems.
					EvalItemBindPageVM storedBind = (from bind in this.lstEvalItemBind
					where bind.StepID == stepModel.StepID && bind.ItemID == item.ID
					select bind).FirstOrDefault<EvalItemBindPageVM>();
					model.BidderID = bindModel.BidderID;
					model.BindFileName = bindModel.BindFileName;
					model.ItemParentID = item.ItemParentID;
					if (storedBind != null)
					{
						if (storedBind.lstBindPages != null)
						{
							List<BindPagePointModel> lstPage = storedBind.lstBindPages.ConvertAll<BindPagePointModel>((BindPagePointVM s) => s.ToModel<BindPagePointVM, BindPagePointModel>());
							model.lstBindPageNum = lstPage;
						}
					}
					lstConformModel.Add(model);
				});
				// The deepest Level among all of the step's items. With levels 1, 2 and 3 present
				// it is 3, and only level-3 rows show the page editor.
				int maxLevel = evalStepData.ConformItemList.Max((EvalConformItemVM l) => l.Level);
				this.FlattenItems(maxLevel, "0", ref lstBindModel, lstConformModel);
			}
			else if (stepModel.StepType == 2)
			{
				EvalStepVM evalStepData = (from item in this.lstEvalStepVM
				where item.StepID == stepModel.StepID
				select item).FirstOrDefault<EvalStepVM>();
				List<TechnologyItemModel> lstTechModel = new List<TechnologyItemModel>();
				evalStepData.TechnologyItemList.ForEach(delegate(TechnologyItemVM item)
				{
					if (string.IsNullOrEmpty(item.ItemParentID))
					{
						item.ItemParentID = "0";
					}
					TechnologyItemModel model = item.ToModel<TechnologyItemVM, TechnologyItemModel>();
					EvalItemBindPageVM storedBind = (from bind in this.lstEvalItemBind
					where bind.StepID == stepModel.StepID && bind.ItemID == item.ID
					select bind).FirstOrDefault<EvalItemBindPageVM>();
					model.BidderID = bindModel.BidderID;
					model.BindFileName = bindModel.BindFileName;
					if (storedBind != null)
					{
						if (storedBind.lstBindPages != null)
						{
							List<BindPagePointModel> lstPage = storedBind.lstBindPages.ConvertAll<BindPagePointModel>((BindPagePointVM s) => s.ToModel<BindPagePointVM, BindPagePointModel>());
							model.lstBindPageNum = lstPage;
						}
					}
					lstTechModel.Add(model);
				});
				int maxLevel = evalStepData.TechnologyItemList.Max((TechnologyItemVM l) => l.Level);
				this.FlattenItems(maxLevel, "0", ref lstBindModel, lstTechModel);
			}
			// OrderBy is stable, so rows with equal SortNumber keep their depth-first order. For
			// example, A(0) with children A1(0) and A2(1), followed by B(1), stays A, A1, A2, B,
			// and the ID and ParentID fields then rebuild the nesting.
			lstBindModel = (from l in lstBindModel
			orderby l.SortNumber
			select l).ToList<BindPagesTableModel>();
			CustomRepositoryItem customRepositoryItem = new CustomRepositoryItem();
			customRepositoryItem.ControlType = typeof(EvalItemBindPagesControl);
			// The edit event saves a page list, and the page-number event navigates the viewer.
			customRepositoryItem.EditValueChanged -= new EventHandler(this.customRepositoryItem_EditValueChanged);
			customRepositoryItem.EditValueChanged += new EventHandler(this.customRepositoryItem_EditValueChanged);
			customRepositoryItem.BindPageNumChanged -= new EventHandler(this.customRepositoryItem_BindPageNumChanged);
			customRepositoryItem.BindPageNumChanged += new EventHandler(this.customRepositoryItem_BindPageNumChanged);
			treeListColumn2.ColumnEdit = customRepositoryItem;
			// The columns are cleared first, so calling this again on the same tree does not add
			// duplicate columns.
			evalItemTreeList.Columns.Clear();
			evalItemTreeList.Columns.AddRange(new TreeListColumn[]
			{
				treeListColumn1,
				treeListColumn2
			});
			BindingList<BindPagesTableModel> rows = new BindingList<BindPagesTableModel>(lstBindModel);
			evalItemTreeList.DataSource = rows;
			// Ends the BeginUnboundLoad at the top of the method, which lets the tree build its
			// nodes from the new DataSource.
			evalItemTreeList.EndUnboundLoad();
		}

		/// <summary>
		/// sender is the clicked page point, and PageFrom is 1-based, so page 5 goes to index 4.
		/// For second-stage sections the stored entry is matched by ItemID alone. If its
		/// BindFileName differs from the open file, the PDF it names is loaded first. For example,
		/// 投标文件（商务标） maps to BusBid.
		/// </summary>
		private void customRepositoryItem_BindPageNumChanged(object sender, EventArgs e)
		{
			BindPagePointVM pages = sender as BindPagePointVM;
			if (GlobalVariableEx.CurrentBidsection.IsSecondBid == 1)
			{
				EvalItemBindPageVM bindModel = (from item in this.lstEvalItemBind
				where item.ItemID == pages.ItemID
				select item).FirstOrDefault<EvalItemBindPageVM>();
				if (bindModel != null && bindModel.BindFileName != this.currBidFileType)
				{
					this.LoadBidFile(this.NameToBidFileType(bindModel.BindFileName));
					this.GotoPage(pages.PageFrom - 1);
					return;
				}
			}
			this.GotoPage(pages.PageFrom - 1);
		}

		/// <summary>
		/// Persists an edited page list. A non-empty list is merged into the stored entry through
		/// RefreshBindNode, which also records the open PDF. The editor is then posted, hidden,
		/// refreshed and reopened on the same column, so the cell shows the saved state and keeps
		/// focus. An empty list is written straight into the entry and saved, and BindFileName is
		/// left as it was.
		/// </summary>
		private void customRepositoryItem_EditValueChanged(object sender, EventArgs e)
		{
			CustomControl ctrl = sender as CustomControl;
			EvalItemBindPages itemPages = ctrl.EditValue as EvalItemBindPages;
			if (itemPages.PageList == null || itemPages.PageList.Count<BindPagePointVM>() == 0)
			{
				EvalItemBindPageVM storedBind = (from item in this.lstEvalItemBind
				where item.StepID == itemPages.StepID && item.ItemID == itemPages.ItemID
				select item).FirstOrDefault<EvalItemBindPageVM>();
				storedBind.lstBindPages = itemPages.PageList.ToList<BindPagePointVM>();
				XMLHelp.SaveToXML(this.BindEvalItemXmlPath, this.lstEvalItemBind);
				return;
			}
			// BindFileName starts empty here. RefreshBindNode replaces it with currBidFileType.
			EvalItemBindPageVM newBind = new EvalItemBindPageVM
			{
				BidderID = GlobalVariableEx.CurrentUser.Companyid,
				ItemID = itemPages.ItemID,
				StepID = itemPages.StepID,
				BindFileName = string.Empty,
				lstBindPages = itemPages.PageList.ToList<BindPagePointVM>()
			};
			this.RefreshBindNode(newBind);
			TreeListColumn focusedColumn = this.activeTreeList.FocusedColumn;
			this.activeTreeList.PostEditor();
			this.activeTreeList.HideEditor();
			this.activeTreeList.RefreshDataSource();
			this.activeTreeList.FocusedColumn = focusedColumn;
			this.activeTreeList.ShowEditor();
		}

		private void customRepositoryItem_AcceptButtonClick(object sender, EventArgs e)
		{
			System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = false;
			BindPagePointVM bindPages = sender as BindPagePointVM;
			System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = true;
		}

		/// <summary>
		/// Maps a stored BindFileName back to the type argument of LoadBidFile. Any other value,
		/// including an empty string, gives BasicBid.
		/// </summary>
		public string NameToBidFileType(string bidFileName)
		{
			string bidFileType = string.Empty;
			if (bidFileName == "投标文件（技术标）")
			{
				bidFileType = "TechBid";
			}
			else if (bidFileName == "投标文件（商务标）")
			{
				bidFileType = "BusBid";
			}
			else
			{
				bidFileType = "BasicBid";
			}
			return bidFileType;
		}

		/// <summary>
		/// Opens the bid PDF for the current section. When IsSecondBid is 1, an empty strType means
		/// TechBid. currBidFileType becomes the PDF name without extension; RefreshBindNode stores
		/// it as BindFileName, and NameToBidFileType maps it back. rdTech/rdBus.Checked are set
		/// here with their handlers detached, so the PDF loads once and the tree is not rebuilt.
		/// Otherwise the radio buttons are hidden and BasicBid/投标文件.pdf is always opened, whatever
		/// strType is.
		/// </summary>
		public void LoadBidFile(string strType = "")
		{
			string sectionDir = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID);
			string pdfPath = string.Empty;
			if (GlobalVariableEx.CurrentBidsection.IsSecondBid == 1)
			{
				this.rdTech.CheckedChanged -= new EventHandler(this.rdTech_CheckedChanged);
				this.rdBus.CheckedChanged -= new EventHandler(this.rdBus_CheckedChanged);
				if (string.IsNullOrEmpty(strType))
				{
					strType = "TechBid";
					this.rdTech.Checked = true;
					this.rdBus.Checked = false;
				}
				if (strType == "TechBid")
				{
					string techDir = Path.Combine(sectionDir, "BidFilesCreate", "TechBid");
					pdfPath = Path.Combine(techDir, "投标文件（技术标）.pdf");
					this.rdTech.Checked = true;
					this.rdBus.Checked = false;
				}
				else if (strType == "BusBid")
				{
					string busDir = Path.Combine(sectionDir, "BidFilesCreate", "BusBid");
					pdfPath = Path.Combine(busDir, "投标文件（商务标）.pdf");
					this.rdTech.Checked = false;
					this.rdBus.Checked = true;
				}
				this.rdTech.CheckedChanged += new EventHandler(this.rdTech_CheckedChanged);
				this.rdBus.CheckedChanged += new EventHandler(this.rdBus_CheckedChanged);
				// In second-stage mode a strType other than TechBid or BusBid leaves pdfPath
				// empty, so currBidFileType becomes empty and OpenPDFfile opens nothing.
				this.currBidFileType = Path.GetFileNameWithoutExtension(pdfPath);
				this.OpenPDFfile(pdfPath);
				return;
			}
			this.rdTech.Visible = false;
			this.rdBus.Visible = false;
			string basicDir = Path.Combine(sectionDir, "BidFilesCreate", "BasicBid");
			pdfPath = Path.Combine(basicDir, "投标文件.pdf");
			this.currBidFileType = Path.GetFileNameWithoutExtension(pdfPath);
			this.OpenPDFfile(pdfPath);
		}

		/// <summary>
		/// PageNumCnt must be set here before any tree is built, because FlattenItems copies it into
		/// each item. getHWPostilCtrl returns the viewer that LoadHWPostil placed in plView, which
		/// is axHWPostil1.
		/// </summary>
		private void OpenPDFfile(string pdfPath)
		{
			// An empty path does nothing. Otherwise the body runs through SafeInvoke.
			if (!string.IsNullOrEmpty(pdfPath))
			{
				this.SafeInvoke(delegate
				{
					// This creates the viewer again after ClosePDF has released it.
					if (this.axHWPostil1 == null)
					{
						this.LoadHWPostil();
					}
					AxHWPOSTILLib.AxHWPostil ctlPostil = this.getHWPostilCtrl();
					if (ctlPostil != null)
					{
						ctlPostil.LoadFile(pdfPath);
						this.PageNumCnt = ctlPostil.PageCount;
					}
					// The page combo is rebuilt for the newly loaded PDF, which also moves the
					// view to the first page.
					this.LoadPageList(this.axHWPostil1);
				});
			}
		}

		/// <summary>
		/// Shows a 1-based visible row number in the indicator column. The third visible node shows
		/// 3.
		/// </summary>
		private void EvalItemTreeList_CustomDrawNodeIndicator(object sender, CustomDrawNodeIndicatorEventArgs e)
		{
			TreeList tlc = sender as TreeList;
			tlc.IndicatorWidth = 30;
			DevExpress.Utils.Drawing.IndicatorObjectInfoArgs args = e.ObjectArgs as DevExpress.Utils.Drawing.IndicatorObjectInfoArgs;
			args.DisplayText = (tlc.GetVisibleIndexByNode(e.Node) + 1).ToString();
		}

		/// <summary>
		/// Rows are at least 24 px high. A name that measures more than 24 px gets another 24 px
		/// added, so a measured 40 becomes 64, while a measured 20 stays at 24.
		/// </summary>
		private void evalItemTreeList_CalcNodeHeight(object sender, CalcNodeHeightEventArgs e)
		{
			int nodeHeight = 24;
			TreeList tl = sender as TreeList;
			using (System.Drawing.Font itemFont = new System.Drawing.Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0))
			using (RepositoryItemMemoEdit ri = new RepositoryItemMemoEdit())
			{
				using (MemoEditViewInfo vi = ri.CreateViewInfo() as MemoEditViewInfo)
				{
					vi.PaintAppearance.FontSizeDelta = 1;
					using (Graphics graphics = tl.CreateGraphics())
					{
						using (new DevExpress.Utils.Drawing.GraphicsCache(graphics))
						{
							// With no ItemName column or no value in the cell, the default 24 px
							// is used.
							TreeListColumn col = tl.Columns["ItemName"];
							if (col == null)
							{
								nodeHeight = 24;
							}
							else
							{
								object cellVal = e.Node.GetValue(col);
								if (cellVal == null)
								{
									nodeHeight = 24;
								}
								else
								{
									// The measurement goes through _Helper, using the name
									// column's width and the band panel font set in LoadTreeList.
									nodeHeight = this._Helper.GetBestHeight(cellVal.ToString(), col.Width, tl.Appearance.BandPanel.Font);
									if (nodeHeight <= 24)
									{
										nodeHeight = 24;
									}
									else
									{
										nodeHeight += 24;
									}
								}
							}
						}
					}
				}
			}
			e.NodeHeight = nodeHeight;
		}

		/// <summary>
		/// Gives ItemName cells the shared memo editor, so long names wrap.
		/// </summary>
		private void evalItemTreeList_CustomNodeCellEdit(object sender, GetCustomNodeCellEditEventArgs e)
		{
			if (e.Column.FieldName == "ItemName")
			{
				e.RepositoryItem = this.repositoryItemMemoEdit;
			}
		}

		private void treeList1_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
		{
			if (e.Column.FieldName == "ItemBindPage")
			{
				ItemBindPage bindPages = e.CellValue as ItemBindPage;
			}
		}

		/// <summary>
		/// Reloads the steps, adds an entry to lstEvalItemBind for each item that has none (matched
		/// by ItemID only), and builds the step models. If EvalItemBind.xml exists, its contents
		/// then replace the whole list. Next it creates or updates a nav group for each step in
		/// SortNumber order and builds the tree for the active group. With no kept steps it returns
		/// before any of this.
		/// </summary>
		public void GetEvalStepList()
		{
			string xmlPath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "EvalMethod.xml");
			EvalMethodVM _EvalMethod = XMLHelp.LoadFromXml<EvalMethodVM>(xmlPath);
			this.lstEvalStepVM = (from item in _EvalMethod.EvalStepList.OrderBy((EvalStepVM item) => item.SortNumber)
			where item.StepType != 3
			select item).ToList<EvalStepVM>();
			if (this.lstEvalStepVM.Count == 0)
			{
				return;
			}
			// Clearing keeps repeated calls, such as after a radio switch, from adding duplicate
			// step models.
			this.lstStepModel.Clear();
			this.lstEvalStepVM.ForEach(delegate(EvalStepVM step)
			{
				if (step.StepType == 1)
				{
					step.ConformItemList.ForEach(delegate(EvalConformItemVM c)
					{
						EvalItemBindPageVM bindModel = (from item in this.lstEvalItemBind
						where item.ItemID == c.ID
						select item).FirstOrDefault<EvalItemBindPageVM>();
						if (bindModel == null)
						{
							EvalItemBindPageVM placeholder = new EvalItemBindPageVM
							{
								StepID = step.StepID,
								ItemID = c.ID,
								ItemName = c.ItemName,
								IsCatalog = c.IsCatalog,
								BidderID = string.Empty,
								BindFileName = string.Empty,
								OperType = 0,
								StepType = 0
							};
							this.lstEvalItemBind.Add(placeholder);
						}
					});
				}
				else if (step.StepType == 2)
				{
					step.TechnologyItemList.ForEach(delegate(TechnologyItemVM c)
					{
						EvalItemBindPageVM bindModel = (from item in this.lstEvalItemBind
						where item.ItemID == c.ID
						select item).FirstOrDefault<EvalItemBindPageVM>();
						if (bindModel == null)
						{
							EvalItemBindPageVM placeholder = new EvalItemBindPageVM
							{
								StepID = step.StepID,
								ItemID = c.ID,
								ItemName = c.ItemName,
								IsCatalog = c.IsCatalog,
								BidderID = string.Empty,
								BindFileName = string.Empty,
								OperType = 0,
								StepType = 0
							};
							this.lstEvalItemBind.Add(placeholder);
						}
					});
				}
				EvalStepModel stepModel = step.ToModel<EvalStepVM, EvalStepModel>();
				this.lstStepModel.Add(stepModel);
			});
			string bindXmlPath = Path.Combine(GlobalVariableEx.DocumentTemp, GlobalVariableEx.CurrentBidsection.bidSectionID, "EvalItemBind.xml");
			// Recorded so that later saves go to the same section's file.
			this.BindEvalItemXmlPath = bindXmlPath;
			if (File.Exists(bindXmlPath))
			{
				// The file's contents replace the list built above, including any entries the loop
				// just added.
				this.lstEvalItemBind.Clear();
				this.lstEvalItemBind = XMLHelp.LoadFromXml<List<EvalItemBindPageVM>>(bindXmlPath);
			}
			((ISupportInitialize)this.navBarControl1).BeginInit();
			this.navBarControl1.SuspendLayout();
			(from s in this.lstStepModel
			orderby s.SortNumber
			select s).ToList<EvalStepModel>().ForEach(delegate(EvalStepModel item)
			{
				// A group counts as a match when its Name contains the step name as a substring.
				// Equality is not required.
				NavBarGroup group = (from g in this.navBarControl1.Groups
				where g.Name.Contains(item.StepName)
				select g).FirstOrDefault<NavBarGroup>();
				if (group != null)
				{
					group.Name = item.StepName;
					group.Caption = item.StepName;
					group.Expanded = false;
					group.Tag = item;
					return;
				}
				NavBarGroup newGroup = new NavBarGroup
				{
					Name = item.StepName,
					Caption = item.StepName,
					Expanded = false,
					Tag = item
				};
				this.lstnavBarGroup.Add(newGroup);
				this.navBarControl1.Groups.Add(newGroup);
			});
			this.navBarControl1.GroupExpanded -= new NavBarGroupEventHandler(this.NavBarControl1_GroupExpanded);
			this.navBarControl1.GroupExpanded += new NavBarGroupEventHandler(this.NavBarControl1_GroupExpanded);
			this.navBarControl1.Location = new Point(0, 0);
			this.navBarControl1.Name = "navBarControl1";
			// The nav bar is 500 px wide and as tall as the control when this runs, and is then
			// docked left.
			this.navBarControl1.Size = new Size(500, base.Height);
			this.navBarControl1.TabIndex = 0;
			this.navBarControl1.Text = "navBarControl1";
			this.navBarControl1.PaintStyleKind = NavBarViewKind.NavigationPane;
			base.Controls.Add(this.navBarControl1);
			this.navBarControl1.Dock = DockStyle.Left;
			((ISupportInitialize)this.navBarControl1).EndInit();
			this.navBarControl1.ResumeLayout(false);
			base.ResumeLayout(false);
			if (this.lstStepModel.Count > 0)
			{
				// The tree is built only for the active group. The other groups get theirs when
				// they are expanded.
				NavBarGroup group = this.navBarControl1.ActiveGroup;
				EvalStepModel evalStep = (EvalStepModel)group.Tag;
				this.BindTreeListToNavBar(group, evalStep);
			}
		}

		/// <summary>
		/// Rebuilds the tree for the nav bar's ActiveGroup, which is not necessarily e.Group.
		/// </summary>
		private void NavBarControl1_GroupExpanded(object sender, NavBarGroupEventArgs e)
		{
			NavBarGroup group = this.navBarControl1.ActiveGroup;
			EvalStepModel evalStep = (EvalStepModel)group.Tag;
			this.BindTreeListToNavBar(group, evalStep);
		}

		/// <summary>
		/// Each call creates a new TreeList and a new container. Any previous container of the
		/// group is disposed together with its tree. Because the tree is rebuilt from
		/// lstEvalItemBind every time, expanding a group again shows the bindings saved so far.
		/// </summary>
		private void BindTreeListToNavBar(NavBarGroup group, EvalStepModel evalStep)
		{
			this.activeTreeList = new TreeList();
			this.activeTreeList.OptionsBehavior.AllowPixelScrolling = DefaultBoolean.True;
			((ISupportInitialize)this.navBarControl1).BeginInit();
			this.navBarControl1.SuspendLayout();
			LayoutControlItem layoutControlItem1 = new LayoutControlItem();
			LayoutControlGroup layoutControlGroup1 = new LayoutControlGroup();
			LayoutControl layoutControl1 = new LayoutControl();
			NavBarGroupControlContainer navBarGroupControlContainer1 = new NavBarGroupControlContainer();
			if (group.ControlContainer != null)
			{
				group.ControlContainer.Dispose();
			}
			this.navBarControl1.Controls.Add(navBarGroupControlContainer1);
			group.ControlContainer = navBarGroupControlContainer1;
			group.Expanded = true;
			group.GroupStyle = NavBarGroupStyle.ControlContainer;
			navBarGroupControlContainer1.Controls.Add(layoutControl1);
			// The container name joins StepID and StepName. StepID S1 with StepName Tech gives
			// S1_Tech.
			navBarGroupControlContainer1.Name = string.Format("{0}_{1}", evalStep.StepID, evalStep.StepName);
			layoutControl1.Dock = DockStyle.Fill;
			layoutControl1.Location = new Point(0, 0);
			layoutControl1.Root = layoutControlGroup1;
			this.LoadTreeList(evalStep, this.activeTreeList);
			layoutControlGroup1.EnableIndentsWithoutBorders = DefaultBoolean.True;
			layoutControlGroup1.GroupBordersVisible = false;
			layoutControlGroup1.Items.AddRange(new BaseLayoutItem[]
			{
				layoutControlItem1
			});
			layoutControlGroup1.Location = new Point(0, 0);
			layoutControlGroup1.Name = "layoutControlGroup1";
			layoutControlGroup1.TextVisible = false;
			layoutControlItem1.Control = this.activeTreeList;
			layoutControlItem1.Location = new Point(0, 0);
			layoutControlItem1.Name = "layoutControlItem1";
			layoutControlItem1.TextSize = new Size(0, 0);
			layoutControlItem1.TextVisible = false;
			// Expands every level, so the deepest items and their page editors are visible at
			// once.
			this.activeTreeList.ExpandAll();
			((ISupportInitialize)this.navBarControl1).EndInit();
			this.navBarControl1.ResumeLayout(false);
			base.ResumeLayout(false);
		}

		/// <summary>
		/// Reads NavBarControl's non-public viewInfo field by reflection, so this depends on that
		/// internal field name in DevExpress.
		/// </summary>
		private NavBarViewInfo GetViewInfo(NavBarControl navBar)
		{
			FieldInfo fi = typeof(NavBarControl).GetField("viewInfo", BindingFlags.Instance | BindingFlags.NonPublic);
			return fi.GetValue(navBar) as NavBarViewInfo;
		}

		/// <summary>
		/// Reads the non-public groupPainter field in the same way. The as cast gives null for any
		/// painter that is not an ExplorerBarNavGroupPainter.
		/// </summary>
		private ExplorerBarNavGroupPainter GetGroupPainter(NavBarControl navBar)
		{
			FieldInfo fi = typeof(NavBarControl).GetField("groupPainter", BindingFlags.Instance | BindingFlags.NonPublic);
			return fi.GetValue(navBar) as ExplorerBarNavGroupPainter;
		}

		/// <summary>
		/// Makes the last group's client area fill the rest of the nav bar. The height is the
		/// client height minus the space above that group, its header height and its footer. With a
		/// client of 600, a group top 200 below the client top, a header of 30 and a footer of 20,
		/// the result is 350.
		/// </summary>
		private void navBarGroup_CalcGroupClientHeight(object sender, NavBarCalcGroupClientHeightEventArgs e)
		{
			NavBarViewInfo vi = this.GetViewInfo(this.navBarControl1);
			NavGroupInfoArgs gi = vi.Groups[vi.Groups.Count - 1] as NavGroupInfoArgs;
			ExplorerBarNavGroupPainter painter = this.GetGroupPainter(this.navBarControl1);
			Size size;
			int hFooter = painter.CalcFooterHeight(gi, out size);
			int hClientTop = gi.Bounds.Top - vi.Client.Top;
			int hClientHeight = vi.Client.Height - hClientTop - gi.Bounds.Height - hFooter;
			e.Height = hClientHeight;
		}

		/// <summary>
		/// Updates the entry with the same StepID and ItemID, adding it if the loaded file lacks it
		/// (an item new in the tender file). Stamps currBidFileType so navigation can reopen the
		/// right PDF, and rewrites the whole list to XML on every call.
		/// </summary>
		private void RefreshBindNode(EvalItemBindPageVM model)
		{
			// With an empty tree nothing is stored or saved.
			if (this.activeTreeList.GetNodeList().Count == 0)
			{
				return;
			}
			EvalItemBindPages focusedPages = (EvalItemBindPages)this.activeTreeList.FocusedNode.GetValue("EvalItemPages");
			EvalItemBindPageVM updateModel = (from item in this.lstEvalItemBind
			where item.StepID == model.StepID && item.ItemID == model.ItemID
			select item).FirstOrDefault<EvalItemBindPageVM>();
			if (updateModel == null)
			{
				updateModel = model;
				this.lstEvalItemBind.Add(updateModel);
			}
			updateModel.OperType = model.OperType;
			updateModel.StepType = model.StepType;
			updateModel.BindFileName = this.currBidFileType;
			// ToList copies the list, so the stored entry does not share the caller's list object.
			updateModel.lstBindPages = model.lstBindPages.ToList<BindPagePointVM>();
			XMLHelp.SaveToXML(this.BindEvalItemXmlPath, this.lstEvalItemBind);
		}

		/// <summary>
		/// Replaces whatever is in plView with a new ActiveX viewer whose state comes from this
		/// control's resources. It subscribes NotifyChangePage so the combo follows page changes.
		/// The toolbar and default menu are switched off after EndInit.
		/// </summary>
		private void LoadHWPostil()
		{
			this.plView.Controls.Clear();
			this.axHWPostil1 = new AxHWPOSTILLib.AxHWPostil();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ucBindEvalMethod));
			this.axHWPostil1.BeginInit();
			this.axHWPostil1.Enabled = true;
			this.axHWPostil1.Size = this.plMain.Size;
			this.axHWPostil1.Name = "axHWPostil1";
			this.axHWPostil1.OcxState = (AxHost.State)resources.GetObject("axHWPostil1.OcxState");
			this.axHWPostil1.TabIndex = 4;
			this.axHWPostil1.Visible = true;
			this.axHWPostil1.Dock = DockStyle.Fill;
			this.axHWPostil1.NotifyChangePage -= new EventHandler(this.axHWPostil1_NotifyChangePage);
			this.axHWPostil1.NotifyChangePage += new EventHandler(this.axHWPostil1_NotifyChangePage);
			this.plView.Controls.Add(this.axHWPostil1);
			this.axHWPostil1.EndInit();
			this.axHWPostil1.ShowToolBar = 0;
			this.axHWPostil1.ShowDefMenu = 0;
		}

		/// <summary>
		/// Returns the first viewer among plView's direct children, or null when there is none.
		/// </summary>
		private AxHWPOSTILLib.AxHWPostil getHWPostilCtrl()
		{
			foreach (object control in this.plView.Controls)
			{
				if (control is AxHWPOSTILLib.AxHWPostil)
				{
					return (AxHWPOSTILLib.AxHWPostil)control;
				}
			}
			return null;
		}

		/// <summary>
		/// CurrPage is zero-based and the label is 1-based, so CurrPage 4 shows 页码 5.
		/// </summary>
		private void axHWPostil1_NotifyChangePage(object sender, EventArgs e)
		{
			AxHWPOSTILLib.AxHWPostil ctlPostil = sender as AxHWPOSTILLib.AxHWPostil;
			int currPage = ctlPostil.CurrPage;
			string newText = string.Format("页码 {0} ", (currPage + 1).ToString());
			this.cmbCurrPage.Text = newText;
		}

		/// <summary>
		/// The tooltip for a data cell shows its value, the column's visible index and the node ID.
		/// </summary>
		private void ToolTipController1_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
		{
			if (e.SelectedControl is DevExpress.XtraTreeList.TreeList)
			{
				TreeList tree = (TreeList)e.SelectedControl;
				TreeListHitInfo info = tree.CalcHitInfo(e.ControlMousePosition);
				if (info.HitInfoType == HitInfoType.Cell)
				{
					object cellInfo = new TreeListCellToolTipInfo(info.Node, info.Column, null);
					string text = string.Format("{0} (Colomn: {1}, Node ID: {2})", info.Node[info.Column], info.Column.VisibleIndex, info.Node.Id);
					e.Info = new ToolTipControlInfo(cellInfo, text);
				}
			}
		}

		/// <summary>
		/// CheckedChanged fires on both buttons, so only the newly checked one acts. The PDF is
		/// loaded before the step list is rebuilt, so the new rows take the new file's page count.
		/// </summary>
		private void rdTech_CheckedChanged(object sender, EventArgs e)
		{
			if (this.rdTech.Checked)
			{
				this.LoadBidFile("TechBid");
				this.GetEvalStepList();
			}
		}

		private void rdBus_CheckedChanged(object sender, EventArgs e)
		{
			if (this.rdBus.Checked)
			{
				this.LoadBidFile("BusBid");
				this.GetEvalStepList();
			}
		}

		private void ucBindEvalMethod_Load(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Moves one page back from the viewer's current zero-based page.
		/// </summary>
		private void btnPageUp_Click(object sender, EventArgs e)
		{
			AxHWPOSTILLib.AxHWPostil ctlPostil = this.getHWPostilCtrl();
			if (ctlPostil != null)
			{
				int currPage = ctlPostil.CurrPage;
				ctlPostil.GotoPosition(4, "", currPage - 1, 0, 0);
			}
		}

		/// <summary>
		/// Moves one page forward from the viewer's current zero-based page.
		/// </summary>
		public void btnPageDown_Click(object sender, EventArgs e)
		{
			AxHWPOSTILLib.AxHWPostil ctlPostil = this.getHWPostilCtrl();
			if (ctlPostil != null)
			{
				int currPage = ctlPostil.CurrPage;
				ctlPostil.GotoPosition(4, "", currPage + 1, 0, 0);
			}
		}

		/// <summary>
		/// pageIndex is zero-based.
		/// </summary>
		public void GotoPage(int pageIndex)
		{
			AxHWPOSTILLib.AxHWPostil ctlPostil = this.getHWPostilCtrl();
			if (ctlPostil != null)
			{
				ctlPostil.GotoPosition(4, "", pageIndex, 0, 0);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out the control. plMain fills it, and plTop holds the two stage radio buttons and
		/// the page panel, which is not anchored. plView fills the rest and hosts the viewer.
		/// rdTech corresponds to TechBid and rdBus to BusBid.
		/// </summary>
		private void InitializeComponent()
		{
			this.plTop = new Panel();
			this.plPdfPage = new Panel();
			this.cmbCurrPage = new ComboBoxEdit();
			this.btnPageDown = new Button();
			this.btnPageUp = new Button();
			this.rdBus = new RadioButton();
			this.rdTech = new RadioButton();
			this.plMain = new Panel();
			this.plView = new Panel();
			this.plTop.SuspendLayout();
			this.plPdfPage.SuspendLayout();
			this.cmbCurrPage.Properties.BeginInit();
			this.plMain.SuspendLayout();
			base.SuspendLayout();
			this.plTop.Controls.Add(this.plPdfPage);
			this.plTop.Controls.Add(this.rdBus);
			this.plTop.Controls.Add(this.rdTech);
			this.plTop.Dock = DockStyle.Top;
			this.plTop.Location = new System.Drawing.Point(0, 0);
			this.plTop.Name = "plTop";
			this.plTop.Size = new System.Drawing.Size(1024, 41);
			this.plTop.TabIndex = 1;
			this.plPdfPage.Anchor = AnchorStyles.None;
			this.plPdfPage.Controls.Add(this.cmbCurrPage);
			this.plPdfPage.Controls.Add(this.btnPageDown);
			this.plPdfPage.Controls.Add(this.btnPageUp);
			this.plPdfPage.Location = new System.Drawing.Point(385, 4);
			this.plPdfPage.Name = "plPdfPage";
			this.plPdfPage.Size = new System.Drawing.Size(277, 34);
			this.plPdfPage.TabIndex = 0;
			this.cmbCurrPage.Location = new System.Drawing.Point(88, 5);
			this.cmbCurrPage.MinimumSize = new System.Drawing.Size(100, 25);
			this.cmbCurrPage.Name = "cmbCurrPage";
			this.cmbCurrPage.Properties.Buttons.AddRange(new EditorButton[]
			{
				new EditorButton(ButtonPredefines.Combo)
			});
			this.cmbCurrPage.Size = new System.Drawing.Size(100, 25);
			this.cmbCurrPage.TabIndex = 0;
			this.btnPageDown.Image = BridaLin.BidMaker.UI.Properties.Resources.NextPage;
			this.btnPageDown.Location = new System.Drawing.Point(206, 6);
			this.btnPageDown.Name = "btnPageDown";
			this.btnPageDown.Size = new System.Drawing.Size(34, 23);
			this.btnPageDown.TabIndex = 2;
			this.btnPageDown.UseVisualStyleBackColor = true;
			this.btnPageDown.Click += new EventHandler(this.btnPageDown_Click);
			this.btnPageUp.Image = BridaLin.BidMaker.UI.Properties.Resources.PrePage;
			this.btnPageUp.Location = new System.Drawing.Point(36, 7);
			this.btnPageUp.Name = "btnPageUp";
			this.btnPageUp.Size = new System.Drawing.Size(34, 23);
			this.btnPageUp.TabIndex = 1;
			this.btnPageUp.UseVisualStyleBackColor = true;
			this.btnPageUp.Click += new EventHandler(this.btnPageUp_Click);
			this.rdBus.AutoSize = true;
			this.rdBus.Font = new System.Drawing.Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.rdBus.Location = new System.Drawing.Point(145, 11);
			this.rdBus.Name = "rdBus";
			this.rdBus.Size = new System.Drawing.Size(110, 21);
			this.rdBus.TabIndex = 0;
			this.rdBus.TabStop = true;
			this.rdBus.Text = "二阶段投标文件";
			this.rdBus.UseVisualStyleBackColor = true;
			this.rdTech.AutoSize = true;
			this.rdTech.Font = new System.Drawing.Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.rdTech.Location = new System.Drawing.Point(18, 11);
			this.rdTech.Name = "rdTech";
			this.rdTech.Size = new System.Drawing.Size(110, 21);
			this.rdTech.TabIndex = 0;
			this.rdTech.TabStop = true;
			this.rdTech.Text = "一阶段投标文件";
			this.rdTech.UseVisualStyleBackColor = true;
			this.plMain.Controls.Add(this.plView);
			this.plMain.Controls.Add(this.plTop);
			this.plMain.Dock = DockStyle.Fill;
			this.plMain.Location = new System.Drawing.Point(0, 0);
			this.plMain.Name = "plMain";
			this.plMain.Size = new System.Drawing.Size(1024, 464);
			this.plMain.TabIndex = 1;
			this.plView.AutoSize = true;
			this.plView.Dock = DockStyle.Fill;
			this.plView.Font = new System.Drawing.Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.plView.Location = new System.Drawing.Point(0, 41);
			this.plView.Name = "plView";
			this.plView.Size = new System.Drawing.Size(1024, 423);
			this.plView.TabIndex = 2;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.plMain);
			base.Name = "ucBindEvalMethod";
			base.Size = new System.Drawing.Size(1024, 464);
			base.Load += new EventHandler(this.ucBindEvalMethod_Load);
			this.plTop.ResumeLayout(false);
			this.plTop.PerformLayout();
			this.plPdfPage.ResumeLayout(false);
			this.cmbCurrPage.Properties.EndInit();
			this.plMain.ResumeLayout(false);
			this.plMain.PerformLayout();
			base.ResumeLayout(false);
		}
	}
}
