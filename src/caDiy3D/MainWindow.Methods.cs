/*
 * Handlers behind the standard-material panel and the part-placement commands of the main window.
 * ApplyMaterialSelection and AddNewStandardMaterial read the name, material number, colour and
 * image path from the panel. Both first call ValidateStandardName to settle the title and to learn
 * whether a same-named top-level tree entry is being overwritten, then add, edit or merge items in
 * the standard tree view and set msbSaveFlag. ValidateLumberSize and ValidateDiyMaterialInputs
 * parse panel text boxes into sizes and material values; on the first bad box they focus it and
 * show one warning. A double click on a tree item reaches OnAddObjectToggleClick, which uses
 * TabStandard.Header as shared mode state: AddStandardObjectToScene sets it to the add text and
 * places a copy of m_Material, while RefreshSelectedObjects sets it to the replace text and
 * rebuilds m_CopyList from the selection.
 */
#pragma warning disable 1591

namespace caDiy3D
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;

    using OpenTK;
    using OpenTK.Graphics;
    using Size = OpenTK.Vector3;

    public partial class MainWindow : Fluent.RibbonWindow
	{
		#region 標準妻板入力ツールバータグイベント

		/**
		* @fn        void ApplyMaterialSelection(object sender, RoutedEventArgs e)
		* @brief     ツールバー タグイベント
		* @param     object sender / RoutedEventArgs e
		* @return    none
		* @exception none
		*/
		private void ApplyMaterialSelection(object a, RoutedEventArgs b) {
			// Nothing is applied without a standard tree or a selected item in it.
			TreeView tv = BuildingStdTreeView();
			if (tv == null) return;

			// The tree is expected to hold StandardTreeViewItem objects directly; a selected item
			// of another type would make this cast throw.
			StandardTreeViewItem item = (StandardTreeViewItem)tv.SelectedItem;
			if (item == null) return;

			// SelectedIndex becomes TextureNo. AddStandardObjectToScene treats 0 as no texture and
			// otherwise looks up textureID[TextureNo - 1], so index 3 picks textureID[2]. The
			// index is -1 when the combo has no selection.
			int matNo = mtsCmbMatNumber.SelectedIndex;
			// The material colour is the one the panel shows (a selected kind's own colour until another is picked).
			SolidColorBrush clrBrush = new SolidColorBrush(m_StandardDiyMatColorGallary.SelectedColor);
			// Each byte channel is scaled to 0..1 for OpenTK and alpha is fixed at 1. For example,
			// R = 128 gives 128 / 255 ≈ 0.502.
			Color4 clr = new Color4((byte)clrBrush.Color.R / 255.0f, (byte)clrBrush.Color.G / 255.0f,(byte)clrBrush.Color.B / 255.0f, 1.0f);

			string strTitle = "";
			StandardTreeViewItem oldItem = null;
			// This may swap item for its parent material entry and set oldItem to a same-named
			// entry the user agreed to overwrite. A false result (empty name or a declined
			// overwrite) leaves the tree untouched.
			if (!ValidateStandardName(ref strTitle, ref oldItem, ref item)) return;

			// The image path is kept in the text box's Tag, not in its Text.
			string imgPath = mtsImgDrawPathTB.Tag.ToString();

			// A material entry is edited in place or merged into oldItem; a size entry is re-homed
			// under a new or an existing material entry.
			if (item.Type == StandardCategoryType.eTypeMaterial)
			{
				// Only an existing file is copied into the per-user standard texture folder. Any
				// other path is stored as it stands.
				if (File.Exists(imgPath))
				{ // 独自の材質テクスチャが指定されている場合
					string folder = "";
					// miType chooses the texture subfolder; any model type not listed leaves
					// folder empty, so the copy goes into the standard folder itself.
					switch (miType) {
						case ModelType.eModelTypeLumber :      folder = (string)Properties.Resources.mainFolderTexturesLumber;     break;
						case ModelType.eModelTypePineBoard :   folder = (string)Properties.Resources.mainFolderTexturesPineBoard;  break;
						case ModelType.eModelTypePlyWood :     folder = (string)Properties.Resources.mainFolderTexturesPlyWood;    break;
						case ModelType.eModelTypeCylinder :    folder = (string)Properties.Resources.mainFolderTexturesCylinder;   break;
						case ModelType.eModelTypeRoundBoard :  folder = (string)Properties.Resources.mainFolderTexturesRoundBoard; break;
					}

					// GetDirectoryName drops the last segment of the per-user application data
					// path, so the copies sit one level above it.
					string dir =	Path.GetDirectoryName(System.Windows.Forms.Application.UserAppDataPath) 
									+ Properties.Resources.MainCopyDivMark + Properties.Resources.mainStdPathInStd + folder;	

					// CreateDirectory also creates any missing parent folders.
					if (!Directory.Exists(dir)) {
						Directory.CreateDirectory(dir);
					}
					string baseName = Path.GetFileNameWithoutExtension(imgPath);
					string ext = Path.GetExtension(imgPath);
					string destPath = dir + Properties.Resources.mainStrMarkDirSep + Path.GetFileName(imgPath);
					// The duplicate mark is appended to the base name until a free name is found.
					// For example, wood.png taken gives wood plus one mark, then two marks, and so
					// on, so an existing copy is never overwritten.
					while (File.Exists(destPath)) {
						baseName += Properties.Resources.stdadd_customtexMarkDup;
						destPath = dir + Properties.Resources.mainStrMarkDirSep + baseName + ext;
					}

					File.Copy(imgPath, destPath, true);
					// From here on the item and its children store the copied file's path, not the
					// user's original.
					imgPath = destPath;
				}

				// 材質編集の場合への対応
				Dictionary<int, HistoryMatListItems> oldMaterialItems = new Dictionary<int, HistoryMatListItems>();
		 		Dictionary<int, HistoryMatListItems> newMaterialItems = new Dictionary<int, HistoryMatListItems>();

				//	更新対象のオブジェクトがテクスチャを張っていれば
				//									それを再割り当てできるようにテクスチャを覚え直す
				oldMaterialItems = GetMaterialHistoryItemList(item);

				// No overwrite: the panel values go straight onto the selected material and onto
				// every size under it.
				if (null == oldItem) {
					item.Title = strTitle;
					item.Property.TextureNo = matNo;
					item.Property.Diffuse = clr;
					item.Property.ImagePath = imgPath;

					item.SetTreeViewMaterialIcon();

					//--- 履歴オブジェクトのマテリアル変更
					foreach (StandardTreeViewItem child in item.Items) {
						// Children take the material title as their Text, so each size shows the
						// name of its material.
						child.Property.Text = strTitle;
						child.Property.TextureNo = matNo;
						child.Property.Diffuse = clr;
						child.Property.ImagePath = imgPath;
					}

					//	コピー用材質リストの更新
					//		視認用リストを更新することで、コピー用材質リストにも反映する
					if (oldMaterialItems.Count > 0) {
						newMaterialItems = GetMaterialHistoryItemList(item, oldMaterialItems);
					}

				} else {

					//------ child item
					 int count = 0;
					// Merge: each size under the selected item is cloned under oldItem. Each clone
					// takes oldItem's text, texture, specific gravity, colour and image, so the
					// panel's colour and image are not applied in this path.
					foreach (StandardTreeViewItem mat in item.Items) {
						StandardTreeViewItem material = new StandardTreeViewItem(mat);
						
						material.Property.Text					= oldItem.Property.Text;
						material.Property.TextureNo				= oldItem.Property.TextureNo;		
 						material.Property.SpecificGravity 		= oldItem.Property.SpecificGravity;
						material.Property.Diffuse				= oldItem.Property.Diffuse;
						material.Property.ImagePath				= oldItem.Property.ImagePath;

						// The clone gets the double-click handler so it can place parts like the
						// other size items.
						material.MouseDoubleClick += new MouseButtonEventHandler(OnAddObjectToggleClick);
						oldItem.Items.Add(material);

						//--- 履歴オブジェクトの更新
						if (oldMaterialItems.ContainsKey(count)) {
							HistoryMatListItems oldMatItems = oldMaterialItems[count];
							newMaterialItems.Add(count, new HistoryMatListItem_STD(material.Property,oldMatItems.IsPinned));
						}

						++count;
					}
					// The selected material leaves the tree only after all its sizes have been
					// cloned under oldItem.
					tv.Items.Remove(item);

					//--- 追加した材質をツリーへ反映
					oldItem.IsSelected = true;
					oldItem.BringIntoView();
				}
							
				//--- 履歴オブジェクトのマテリアル変更
				if (oldMaterialItems.Count > 0) {
					UpdateMatHistoryItemList(oldMaterialItems, newMaterialItems);
				}
				
			}
			else
			{
				//--- サイズの追加
				if (null == oldItem ) {
					StandardTreeViewItem ctItem;
					StandardTreeViewItem mtItem;

				  	// Both new items wrap separate copies of the selected size's property, each
				  	// with the panel's title, texture, colour and image.
				  	ctItem = new StandardTreeViewItem(
												new _2xStandard(item.Property) { 
															Text = strTitle, TextureNo = matNo, Diffuse = clr, ImagePath = imgPath },
															StandardCategoryType.eTypeSize );
					ctItem.MouseDoubleClick += new MouseButtonEventHandler(OnAddObjectToggleClick);

					mtItem = new StandardTreeViewItem(	
												new _2xStandard(item.Property) { 
															Text = strTitle, TextureNo = matNo, Diffuse = clr, ImagePath = imgPath },
															StandardCategoryType.eTypeMaterial );

					// The material is expanded before its child is selected so that BringIntoView
					// can reach the new size.
					mtItem.IsExpanded = true;
					tv.Items.Add(mtItem);
					mtItem.Items.Add(ctItem);

					//--- サイズをツリーへ反映
					ctItem.IsSelected = true;
					ctItem.BringIntoView();

				} else { //--- 材質の変更
					//--- 指定されたマテリアルをクローンしてツリーへ反映
					StandardTreeViewItem New_item = new StandardTreeViewItem(item);
					New_item.Property.Text 				= oldItem.Property.Text;
					New_item.Property.TextureNo 		= oldItem.Property.TextureNo;
 					New_item.Property.SpecificGravity	= oldItem.Property.SpecificGravity;
					New_item.Property.Diffuse			= oldItem.Property.Diffuse;
					New_item.Property.ImagePath			= oldItem.Property.ImagePath;
 	 					
					New_item.MouseDoubleClick += new MouseButtonEventHandler(OnAddObjectToggleClick);
					oldItem.Items.Add(New_item);

					New_item.IsSelected = true;
					New_item.BringIntoView();
				}
				//--- TreeView から移行元の項目を削除するための検索を実行する
				bool blnIsSearch = false;
				foreach (StandardTreeViewItem ctItem_new in tv.Items) {
					foreach (var mtitem_new in ctItem_new.Items) {
						if ((StandardTreeViewItem)mtitem_new == item) {
							ctItem_new.Items.Remove(item);
							blnIsSearch = true;
							break;
						}
					}
					if (blnIsSearch) { break; }
				}
			}

			// This is set after every path that changes the tree.
			msbSaveFlag=true;

		}

		/**
		* @fn        void AddNewStandardMaterial(object sender, RoutedEventArgs e)
		* @brief     ボタン タグイベント
		* @param     object sender / RoutedEventArgs e
		* @return    none
		* @exception none
		*/
		private void AddNewStandardMaterial(object a, RoutedEventArgs b)
		{
			// The same guards as ApplyMaterialSelection: without a tree or a selection nothing is
			// added.
			TreeView tv = BuildingStdTreeView();
			if (tv == null) return;

			StandardTreeViewItem item = (StandardTreeViewItem)tv.SelectedItem;
			if (item == null) return;

			int matNo = mtsCmbMatNumber.SelectedIndex;

			string strTitle = "";
			StandardTreeViewItem oldItem = null;
			// A false result means an empty name or a declined overwrite, and nothing is added.
			if (!ValidateStandardName(ref strTitle, ref oldItem, ref item)) return;
			
			// Adding never overwrites. If the name equals the selected item's text, or matches an
			// entry the user agreed to overwrite, GetNewStandardName supplies another name for the
			// new entry.
			if (item.Property.Text == strTitle || oldItem != null) {
				//--- 同じ名称で登録されているので連番を付加して登録する
				strTitle = GetNewStandardName(tv, strTitle);
			}

			// StandardType is _tmpModelType's numeric value cast across, so the two enums must
			// keep matching values.
			_2xStandard std = new _2xStandard() { Type = _tmpModelType, StandardType = (StandardType)_tmpModelType, Text = strTitle, TextureNo = matNo, ImagePath = mtsImgDrawPathTB.Tag.ToString() };
			// The material colour is the one the panel shows (a selected kind's own colour until another is picked).
			SolidColorBrush clrBrush = new SolidColorBrush(m_StandardDiyMatColorGallary.SelectedColor);
			// The same 0..1 scaling as in ApplyMaterialSelection. The channels are already bytes,
			// so no cast is needed, for example 255 gives 1.0.
			std.Diffuse = new Color4(clrBrush.Color.R / 255.0f, clrBrush.Color.G / 255.0f, clrBrush.Color.B / 255.0f, 1.0f);

			// The new entry is a top-level material with no sizes yet.
			StandardTreeViewItem std_new = new StandardTreeViewItem(std, StandardCategoryType.eTypeMaterial);
			tv.Items.Add(std_new);

			//--- ツリーへ反映
			std_new.IsSelected = true;
			std_new.BringIntoView();

			msbSaveFlag=true;

		}

		/**
		* @fn        bool ValidateStandardName(ref string strTitle, ref StandardTreeViewItem oldItem, ref StandardTreeViewItem item)
		* @brief     規格の名称チェック
		* @param     ref string strTitle / ref StandardTreeViewItem oldItem / ref StandardTreeViewItem item
		* @return    bool true/false
		* @exception none
		*/
		bool ValidateStandardName(ref string strTitle, ref StandardTreeViewItem oldItem, ref StandardTreeViewItem item)
		{
			// Trimming makes a name of only spaces count as empty.
			string curText = mtsTxtName.Text.Trim();
			if (curText == "") {
				MessageBox.Show(
					string.Format(Properties.Resources.MainWindowStandardmsgEmptyInput, mtsLblRegistName.Content.ToString()),
					Properties.Resources.mainmsgTtlConf, MessageBoxButton.OK, MessageBoxImage.Warning);
				mtsTxtName.Focus();
				return false;
			}

			// oldItem is cleared first so a value passed in by the caller never survives as a
			// false overwrite target.
			oldItem = null;
			TreeView tv = BuildingStdTreeView();

			// Only top-level entries are compared, skipping the selected item itself. The loop
			// does not stop at a match, so the last confirmed same-named entry ends up as oldItem.
			foreach (StandardTreeViewItem std in tv.Items) {
				if (std.Property.Text == curText && std != item) {

					bool blnItemIsMat = false;
					// A size whose parent material already has the typed name is not a clash. item
					// becomes that parent and no question is asked. For example, a size under
					// "2x4" saved with the name "2x4" continues as an edit of the "2x4" material.
					if (item.Type == StandardCategoryType.eTypeSize)
					{
						// 完全 2x4の場合は同名の250材に登録しようとしているので、材質へ登録する動作をすすめる
						foreach (StandardTreeViewItem mat in std.Items) {
							if (mat == item) {
								item = std;
								blnItemIsMat = true;
								break;
							}
						}
					}


					// Any other same-named entry needs a Yes to be overwritten. Any other answer
					// returns false and leaves strTitle unchanged.
					if (!blnItemIsMat) {
						//--- 同じ名称で登録されているので、上書きするか確認する
						if (MessageBox.Show(
								string.Format(Properties.Resources.MainWindowStandardmsgRegistered, curText),
								Properties.Resources.mainmsgTtlConf, MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes) {
							return false;
						}
						oldItem = std;
					}
				}
			}

			// The caller receives the trimmed name.
			strTitle = curText;

			return true;
		}

		/**
		* @fn        bool ValidateLumberSize(ref Size size, ref float offset, ref float bevel, bool str)
		* @brief     規格のinput値チェック
		* @param     ref Size size / ref float offset / ref float bevel / bool str
		* @return    bool true/false
		* @exception none
		*/
		bool ValidateLumberSize(ref Size size, ref float offset, ref float bevel, bool str)
		{
			float W = 0.0f;
			float H = 0.0f;
			float L = 0.0f;
			float o = 0.0f;
			bool retVal = true;

			string errMsg = "";

			TextBox err_focus = null;

			// Checks run in a fixed order and only the first failure is recorded: txtWidth into H,
			// then txtOver into W if its grid is shown, then length, offset and bevel. Offset and
			// bevel may be zero; the others must be positive.
			if (!float.TryParse(txtWidth.Text, out H) || H <= 0) {
				errMsg = string.Format(Properties.Resources.MainWindowStandardmsgIncorectInt, mtsLblStdH.Content.ToString());
				err_focus = txtWidth;
				retVal = false;

			} else if (gridSize0_3.Visibility == Visibility.Visible && (!float.TryParse(txtOver.Text, out W) || W <= 0)) {
				errMsg = string.Format(Properties.Resources.MainWindowStandardmsgIncorectInt, mtsnputT1ObjectStd.Content.ToString());
				err_focus = txtOver;
				retVal = false;

			} else {
				if (!float.TryParse(txtBasis.Text, out L) || L <= 0) {
					errMsg = string.Format(Properties.Resources.MainWindowStandardmsgIncorectInt, mtsInpT1MasuStd.Content.ToString());
					err_focus = txtBasis;
					retVal = false;

				} else if (!float.TryParse(txtOffset.Text, out o) || o < 0) {
					errMsg = string.Format(Properties.Resources.MainWindowStandardmsgIncorectInt2, mtsInpT1MarginStd.Content.ToString());
					err_focus = txtOffset;
					retVal = false;

				} else if (!float.TryParse(txtBevel.Text, out bevel) || bevel < 0) {
					errMsg = string.Format(Properties.Resources.MainWindowStandardmsgIncorectInt2, mtsInpT1ChamferStd.Content.ToString());
					err_focus = txtBevel;
					retVal = false;
				}
			}

			// With the second dimension hidden the section is square. For example, H = 38 gives W
			// = 38.
			if (gridSize0_3.Visibility != Visibility.Visible) {
				W = H;
			}

			// Millimetres become metres and are written even when validation failed. For example,
			// W 89, H 38, L 1820 gives (0.089, 0.038, 1.82). offset is passed on unscaled.
			size = new Size(W / 1000.0f, H / 1000.0f, L / 1000.0f);
			offset = o;

			if (!retVal) {
				// With str false the method fails silently, with no focus change and no message.
				if (str) {
					err_focus.Focus();
					err_focus.SelectionStart = 0;
					err_focus.SelectionLength = err_focus.Text.Length;
					MessageBox.Show( errMsg, Properties.Resources.mainmsgTtlConf, MessageBoxButton.OK, MessageBoxImage.Warning);
				}
				return false;
			}

			return true;
		}

		/**
		* @fn        bool ValidateDiyMaterialInputs(
								ref float _w, ref float _h, ref float _d, ref float _ma, ref float _mi, ref float _pi, ref float _ha, ref DiyMaterialInfo dmInfo)
		* @brief     DIY材料の input値チェック
		* @param     ref float _w / ref float _h / ref float _d / ref float _ma / ref float _mi / ref float _pi / ref float _ha / ref DiyMaterialInfo dmInfo
		* @return    bool true/false
		* @exception none
		*/
		bool ValidateDiyMaterialInputs(ref float _w, ref float _h, ref float _d, ref float _ma, ref float _mi, ref float _pi, ref float _ha, ref DiyMaterialInfo dmInfo)
		{
			// 入力チェック
			string	_errMsg		= "";
			// This text is the OK/Cancel warning shown when a thickness is more than a third of a
			// side.
			string	_lengthMsg	= Properties.Resources.mainStdEditCheckLargerThickness;
			TextBox	_errFocus	= null;

			// Thickness must be positive and radius not negative. The type-specific checks run
			// only when both pass.
			if(!float.TryParse(mtsInpT3TextBoxThickness.Text, out _ma) || _ma <= 0) {
				_errMsg   = string.Format(Properties.Resources.MainWindowStandardmsgIncorectInt, mtsInpT3BlockThickness.Content.ToString());
				_errFocus = mtsInpT3TextBoxThickness;
			}
			else if(!float.TryParse(mtsInpT3TextBoxRadius.Text, out _mi) || _mi < 0) {
				_errMsg   = string.Format(Properties.Resources.MainWindowStandardmsgIncorectInt2, mtsInpT3BlockRadius.Content.ToString());
				_errFocus = mtsInpT3TextBoxRadius;
			}
			else {
				// Each case keeps the first failing field in _errMsg and _errFocus. One message is
				// shown at the end, except for the thickness warning, which can return false at
				// once.
				switch(dmInfo.Type) {
					case DiyMaterialType.diyMatTypeWaveBoard1:
					case DiyMaterialType.diyMatTypeWaveBoard2:
					{
						// The pitch box is only checked for being non-empty; its text is never
						// parsed here.
						if(mtsInpT3TextBoxPitch.Text.Trim() == "") {
							_errMsg   = string.Format(Properties.Resources.MainWindowStandardmsgEmptyInput, mtsnputT2Pitch.Content.ToString());
							_errFocus = mtsInpT3TextBoxPitch;
						}
						else if(!float.TryParse(mtsInpT3TextBoxHeight.Text, out _w) || _w <= 0) {
							_errMsg   = string.Format(Properties.Resources.MainWindowStandardmsgIncorectInt, mtsInpT3WaveHeight.Content.ToString());
							_errFocus = mtsInpT3TextBoxHeight;
						}
						else if(!float.TryParse(mtsInpT3TextBoxDipth.Text, out _pi) || _pi < 0) {
							_errMsg   = string.Format(Properties.Resources.MainWindowStandardmsgIncorectInt2, mtsInpT3WaveDepth.Content.ToString());
							_errFocus = mtsInpT3TextBoxDipth;
						}

						// The transparency slider is turned into alpha. For example, a value of 30
						// gives 1 - 0.30 = 0.7. Colour and specular are written even when a field
						// above failed.
						float           alpha     = (float)(1.0 - mtsInpT3SliderTransparency.Value * 0.01);
						SolidColorBrush waveBrush = (SolidColorBrush)mtsMatColorProLoam.Fill;
						dmInfo.Color    = new Color4(waveBrush.Color.R / 255.0f, waveBrush.Color.G / 255.0f, waveBrush.Color.B / 255.0f, alpha);
						dmInfo.Speculer = (float)(mtsInpT3SliderSpecular.Value * 0.01);

						if(dmInfo.Type == DiyMaterialType.diyMatTypeWaveBoard1) {
							dmInfo.ImageName = (string)Properties.Resources.nameProLoam;
						} else {
							dmInfo.ImageName = (string)Properties.Resources.nameProLoam2;
						}

						break;
					}
					case DiyMaterialType.diyMatTypeWireMesh1:
					case DiyMaterialType.diyMatTypeWireMesh2:
					case DiyMaterialType.diyMatTypeWireMesh3:
					{
						// Limits per type: Mesh1 needs gauge ≥ 1 and gauge/grid > 2, Mesh2 needs
						// gauge ≥ 0.1 and ratio > 1, Mesh3 needs gauge ≥ 0.1 and ratio > 2. Mesh3
						// also names a different label in the message.
						float	spaceMin = 2.0f;
						float	gaugeMin = 0.1f;
						string	gaugeMinStr;

						if(dmInfo.Type == DiyMaterialType.diyMatTypeWireMesh1) {
							gaugeMin = 1;
						}

						if(dmInfo.Type == DiyMaterialType.diyMatTypeWireMesh2) {
							spaceMin = 1;
						}

						gaugeMinStr = mtsInpT3Gauge2.Content.ToString();

						if(dmInfo.Type == DiyMaterialType.diyMatTypeWireMesh3) {
							gaugeMinStr = mtsInpT3Gauge3.Content.ToString();
						}

						if(mtsInpT3TextBoxMeshHeight.Text.Trim() == "") {
							_errMsg   = string.Format(Properties.Resources.MainWindowStandardmsgEmptyInput, mtsInpT3MeshHeight.Content.ToString());
							_errFocus = mtsInpT3TextBoxMeshHeight;
						}
						else if(!float.TryParse(mtsInpT3TextBoxRodThickness.Text, out _w) || _w <= 0) {
							_errMsg   = string.Format(Properties.Resources.MainWindowStandardmsgIncorectInt, mtsInpT3RodThickness.Content.ToString());
							_errFocus = mtsInpT3TextBoxRodThickness;
						}
						else if(!float.TryParse(mtsInpT3TextBoxRodRadius.Text, out _pi) || _pi < 0) {
							_errMsg   = string.Format(Properties.Resources.MainWindowStandardmsgIncorectInt2, mtsInpT3RodRadius.Content.ToString());
							_errFocus = mtsInpT3TextBoxRodRadius;
						}
						else if(!float.TryParse(mtsInpT3TextBoxGrid.Text, out _d) || _d < 0.1f) {
							_errMsg   = string.Format(Properties.Resources.MainWindowStandardmsgIncorectWireInt2, mtsInpT3Grid.Content.ToString());
							_errFocus = mtsInpT3TextBoxGrid;
						}
						else if(!float.TryParse(mtsInpT3TextBoxGauge.Text, out _ha) || _ha < gaugeMin) {
							_errMsg   = string.Format(Properties.Resources.MainWindowStandardmsgIncorectWireInt3, gaugeMinStr, gaugeMin);
							_errFocus = mtsInpT3TextBoxGauge;
						}
						else if((_ha / _d) <= spaceMin) {
							_errMsg   = string.Format(Properties.Resources.MainWindowStandardmsgIncorectWireInt4, gaugeMinStr, mtsInpT3Grid.Content.ToString());
							_errFocus = mtsInpT3TextBoxGauge;
						}

						SolidColorBrush meshBrush = (SolidColorBrush)mtsMatColorMesh.Fill;
						dmInfo.Color = new Color4(meshBrush.Color.R / 255.0f, meshBrush.Color.G / 255.0f, meshBrush.Color.B / 255.0f, 1.0f);
						// The second size is always twice the grid value, for example grid 3 gives
						// 6, even when a check above failed.
						_h    = _d * 2;

						switch(dmInfo.Type) {
							case DiyMaterialType.diyMatTypeWireMesh1: dmInfo.ImageName = (string)Properties.Resources.nameMesh_1; break;
							case DiyMaterialType.diyMatTypeWireMesh2: dmInfo.ImageName = (string)Properties.Resources.nameMesh_2; break;
							case DiyMaterialType.diyMatTypeWireMesh3: dmInfo.ImageName = (string)Properties.Resources.nameMesh_3; break;
							default:                                                                                               break;
						}

						break;
					}
					case DiyMaterialType.diyMatTypeSteelMaterial1:
					case DiyMaterialType.diyMatTypeAlumiMaterial1:
					{// チャンネル鋼材/溝形アルミ形材

						// After three positive values, a thickness above a third of either side
						// asks OK/Cancel. For example, 30 × 30 with thickness 12 gives 10 < 12.
						// Cancel rejects the input, while OK accepts it as valid.
						if(!float.TryParse(mtsInpT3TextBoxOver.Text, out _h) || _h <= 0) {
							_errMsg   = string.Format(Properties.Resources.MainWindowStandardmsgIncorectInt, mtsInpT3ChannelSteelA.Content.ToString());
							_errFocus = mtsInpT3TextBoxOver;
						}
						else if(!float.TryParse(mtsInpT3TextBoxBasis.Text, out _w) || _w <= 0) {
							_errMsg   = string.Format(Properties.Resources.MainWindowStandardmsgIncorectInt, mtsInpT3ChannelSteelB.Content.ToString());
							_errFocus = mtsInpT3TextBoxBasis;
						}
						else if(!float.TryParse(mtsInpT3TextBoxChannelT.Text, out _d) || _d <= 0) {
							_errMsg   = string.Format(Properties.Resources.MainWindowStandardmsgIncorectInt, mtsInpT3ChannelSteelT.Content.ToString());
							_errFocus = mtsInpT3TextBoxChannelT;
						}
						else if((_h / 3 < _d) || (_w / 3 < _d)) {
							if(MessageBox.Show(_lengthMsg, Properties.Resources.mainmsgTtlConf, MessageBoxButton.OKCancel, MessageBoxImage.Warning) == MessageBoxResult.Cancel) {
								return false;
							}
						}

						dmInfo.ImageName = (string)Properties.Resources.nameIBeam1;
						break;
					}
					case DiyMaterialType.diyMatTypeSteelMaterial2:
					case DiyMaterialType.diyMatTypeAlumiMaterial2:
					//----------------------------------------- アングル鋼材/L形アルミ形材
					{
						// These two checks are separate ifs. When both fail, the thickness message
						// replaces the side message and the thickness box gets focus.
						if(!float.TryParse(mtsInpT3TextBoxAngleA.Text, out _w) || _w <= 0) {
							_errMsg   = string.Format(Properties.Resources.MainWindowStandardmsgIncorectInt, mtsInpT3AngleSteelA.Content.ToString());
							_errFocus = mtsInpT3TextBoxAngleA;
						}

						if(!float.TryParse(mtsInpT3TextBoxAngleT.Text, out _d) || _d <= 0) {
							_errMsg   = string.Format(Properties.Resources.MainWindowStandardmsgIncorectInt, mtsInpT3AngleSteelT.Content.ToString());
							_errFocus = mtsInpT3TextBoxAngleT;
						}

						// This section has no separate second side, so _h takes the thickness. No
						// thickness-to-side warning applies here.
						_h = _d;

						dmInfo.ImageName = (string)Properties.Resources.nameAngle1;
						break;
					}
					case DiyMaterialType.diyMatTypeSteelMaterial3:	// 等辺山形鋼
					case DiyMaterialType.diyMatTypeAlumiMaterial3:	// 等辺山形鋼アルミ
					{
						float.TryParse(mtsInpT3TextBoxAAngleB.Text, out _h);
						float.TryParse(mtsInpT3TextBoxAAngleA.Text, out _w);
						float.TryParse(mtsInpT3TextBoxAAngleT.Text, out _d);

						// Same pattern as the channel section: two sides then thickness, each
						// positive, then the third-of-a-side warning.
						if(!float.TryParse(mtsInpT3TextBoxAAngleB.Text, out _h) || _h <= 0) {
							_errMsg   = string.Format(Properties.Resources.MainWindowStandardmsgIncorectInt, mtsInpT3EqualSteelB.Content.ToString());
							_errFocus = mtsInpT3TextBoxAAngleB;
						}
						else if(!float.TryParse(mtsInpT3TextBoxAAngleA.Text, out _w) || _w <= 0) {
							_errMsg   = string.Format(Properties.Resources.MainWindowStandardmsgIncorectInt, mtsInpT3EqualSteelA.Content.ToString());
							_errFocus = mtsInpT3TextBoxAAngleA;
						}
						else if(!float.TryParse(mtsInpT3TextBoxAAngleT.Text, out _d) || _d <= 0) {
							_errMsg   = string.Format(Properties.Resources.MainWindowStandardmsgIncorectInt, mtsInpT3EqualSteelT.Content.ToString());
							_errFocus = mtsInpT3TextBoxAAngleT;
						}
						else if((_h / 3 < _d) || (_w / 3 < _d)) {
							if(MessageBox.Show(_lengthMsg, Properties.Resources.mainmsgTtlConf, MessageBoxButton.OKCancel, MessageBoxImage.Warning) == MessageBoxResult.Cancel) {
								return false;
							}
						}

						dmInfo.ImageName = (string)Properties.Resources.nameAngle2;
						break;
					}
					case DiyMaterialType.diyMatTypeAlumiMaterial4:
					//----------------------------------------- 異型形鋼
					{
						// Same three checks and warning as the sections above, using the mould
						// boxes.
						if(!float.TryParse(mtsInpT3TextBoxMouldsA.Text, out _h) || _h <= 0) {
							_errMsg   = string.Format(Properties.Resources.MainWindowStandardmsgIncorectInt, mtsInpT3MouldsSteelB.Content.ToString());
							_errFocus = mtsInpT3TextBoxMouldsA;
						}
						else if(!float.TryParse(mtsInpT3TextBoxMouldsB.Text, out _w) || _w <= 0) {
							_errMsg   = string.Format(Properties.Resources.MainWindowStandardmsgIncorectInt, mtsInpT3MouldsSteelA.Content.ToString());
							_errFocus = mtsInpT3TextBoxMouldsB;
						}
						else if(!float.TryParse(mtsInpT3TextBoxMouldsT.Text, out _d) || _d <= 0) {
							_errMsg   = string.Format(Properties.Resources.MainWindowStandardmsgIncorectInt, mtsInpT3MouldsSteelT.Content.ToString());
							_errFocus = mtsInpT3TextBoxMouldsT;
						}
						else if((_h / 3 < _d) || (_w / 3 < _d)) {
							if(MessageBox.Show(_lengthMsg, Properties.Resources.mainmsgTtlConf, MessageBoxButton.OKCancel, MessageBoxImage.Warning) == MessageBoxResult.Cancel) {
								return false;
							}
						}

						dmInfo.ImageName = (string)Properties.Resources.nameModels1;
						break;
					}
					case DiyMaterialType.diyMatTypeSteelMaterial5:
					//----------------------------------------- 不等辺山形鋼
					{
						// Unequal sides are checked in the same way; each must be at least three
						// times the thickness to avoid the warning.
						if(!float.TryParse(mtsInpT3TextBoxUnequalAngleB.Text, out _h) || _h <= 0) {
							_errMsg   = string.Format(Properties.Resources.MainWindowStandardmsgIncorectInt, mtsInpT3UnequalSteelB.Content.ToString());
							_errFocus = mtsInpT3TextBoxUnequalAngleB;
						}
						else if(!float.TryParse(mtsInpT3TextBoxUnequalAngleA.Text, out _w) || _w <= 0) {
							_errMsg   = string.Format(Properties.Resources.MainWindowStandardmsgIncorectInt, mtsInpT3UnequalSteelA.Content.ToString());
							_errFocus = mtsInpT3TextBoxUnequalAngleA;
						}
						else if(!float.TryParse(mtsInpT3TextBoxUnequalT.Text, out _d) || _d <= 0) {
							_errMsg   = string.Format(Properties.Resources.MainWindowStandardmsgIncorectInt, mtsInpT3UnequalSteelT.Content.ToString());
							_errFocus = mtsInpT3TextBoxUnequalT;
						}
						else if((_h / 3 < _d) || (_w / 3 < _d)) {
							if(MessageBox.Show(_lengthMsg, Properties.Resources.mainmsgTtlConf, MessageBoxButton.OKCancel, MessageBoxImage.Warning) == MessageBoxResult.Cancel) {
								return false;
							}
						}

						dmInfo.ImageName = (string)Properties.Resources.nameAngle3;
						break;
					}
					case DiyMaterialType.diyMatTypeSteelMaterial6:
					//----------------------------------------- T形鋼材
					{
						// The T section's width, height and thickness follow the same rules.
						if(!float.TryParse(mtsInpT3TextBoxTBarB.Text, out _h) || _h <= 0) {
							_errMsg   = string.Format(Properties.Resources.MainWindowStandardmsgIncorectInt, mtsInpT3TSteelB.Content.ToString());
							_errFocus = mtsInpT3TextBoxTBarB;
						}
						else if(!float.TryParse(mtsInpT3TextBoxTBarH.Text, out _w) || _w <= 0) {
							_errMsg   = string.Format(Properties.Resources.MainWindowStandardmsgIncorectInt, mtsInpT3TSteelH.Content.ToString());
							_errFocus = mtsInpT3TextBoxTBarH;
						}
						else if(!float.TryParse(mtsInpT3TextBoxTBarT.Text, out _d) || _d <= 0) {
							_errMsg   = string.Format(Properties.Resources.MainWindowStandardmsgIncorectInt, mtsInpT3TSteelT.Content.ToString());
							_errFocus = mtsInpT3TextBoxTBarT;
						}
						else if((_h / 3 < _d) || (_w / 3 < _d)) {
							if(MessageBox.Show(_lengthMsg, Properties.Resources.mainmsgTtlConf, MessageBoxButton.OKCancel, MessageBoxImage.Warning) == MessageBoxResult.Cancel) {
								return false;
							}
						}

						dmInfo.ImageName = (string)Properties.Resources.nameBadge1;
						break;
					}
					case DiyMaterialType.diyMatTypeSteelMaterial7:
					//----------------------------------------- I形鋼材
					{
						if(!float.TryParse(mtsInpT3TextBoxIBeamB.Text, out _h) || _h <= 0) {
							_errMsg   = string.Format(Properties.Resources.MainWindowStandardmsgIncorectInt, mtsInpT3ISteelB.Content.ToString());
							_errFocus = mtsInpT3TextBoxIBeamB;
						}
						else if(!float.TryParse(mtsInpT3TextBoxIBeamH.Text, out _w) || _w <= 0) {
							_errMsg   = string.Format(Properties.Resources.MainWindowStandardmsgIncorectInt, mtsInpT3ISteelH.Content.ToString());
							_errFocus = mtsInpT3TextBoxIBeamH;
						}
						else if(!float.TryParse(mtsInpT3TextBoxIBeamT.Text, out _d) || _d <= 0) {
							_errMsg   = string.Format(Properties.Resources.MainWindowStandardmsgIncorectInt, mtsInpT3ISteelT.Content.ToString());
							_errFocus = mtsInpT3TextBoxIBeamT;
						}
						else if((_h / 3 < _d) || (_w / 3 < _d)) {
							if(MessageBox.Show(_lengthMsg, Properties.Resources.mainmsgTtlConf, MessageBoxButton.OKCancel, MessageBoxImage.Warning) == MessageBoxResult.Cancel) {
								return false;
							}
						}

						dmInfo.ImageName = (string)Properties.Resources.nameIBeam2;
						break;
					}
					// Other material types need only the thickness and radius checks that already
					// passed.
					default:
						break;
				}
			}

			// The single failure exit: it selects the whole text of the first bad box so it can be
			// retyped, then shows the message.
			if(_errMsg != "") {
				_errFocus.Focus();
				_errFocus.SelectionStart  = 0;
				_errFocus.SelectionLength = _errFocus.Text.Length;
				MessageBox.Show(_errMsg, Properties.Resources.mainmsgTtlConf, MessageBoxButton.OK, MessageBoxImage.Warning);
				return false;
			}

			return true;
		}


		/**
		* @fn        void OnAddObjectToggleClick(object sender, MouseButtonEventArgs e)
		* @brief     マウス クリックイベント
		* @param     object sender / MouseButtonEventArgs e
		* @return    none
		* @exception none
		*/
		private void OnAddObjectToggleClick(object sender, MouseButtonEventArgs e)
		{
			// A size's kind sees the same double click: only the item double-clicked (the selected
			// one) adds, and the part added is made from it.
			TreeViewItem treeItem = sender as TreeViewItem;
			if(treeItem != null) {
				if(!treeItem.IsSelected) return;
				// The walk climbs item containers until the owner is no longer a TreeViewItem,
				// which is the TreeView itself. That tree is what UpdatePropertyPanel refreshes
				// from.
				ItemsControl owner = treeItem;
				while(owner is TreeViewItem) owner = ItemsControl.ItemsControlFromItemContainer(owner);
				UpdatePropertyPanel(owner as TreeView);
			}
			// A double click acts only while the add toggle is off; the add-object tab's header
			// decides whether to place the part or refresh the copy list.
			if(tbToggleAddObj.IsChecked == false) {
				if(TabStandard.Header == Properties.Resources.mainmenuTISetAddObj) {
					// A fresh object is passed as sender, so it is not a Button, and the add path
					// goes on to collapse the add menu and select the position tab.
					AddStandardObjectToScene(new object(), new RoutedEventArgs());
					return;
				}
				// A DIY material, polygon or import double-clicked replaces the selection here; a tree's
				// size has already replaced it when it was selected.
				if(treeItem == null && m_Material != null) RefreshSelectedObjects();
				// The copy list is rebuilt from the current selection, and the header switches to
				// replace mode.
				RefreshSelectedObjects(new object(), new RoutedEventArgs());
			}
		}

		/**
		* @fn        void AddStandardObjectToScene(object sender, RoutedEventArgs e)
		* @brief     直接配置 メニュータグ
		* @param     object sender / RoutedEventArgs e
		* @return    none
		* @exception none
		*/
		private void AddStandardObjectToScene(object sender, RoutedEventArgs e)
		{
			// Adding ends a replacement: the next part chosen is added again.
			TabStandard.Header = Properties.Resources.mainmenuTISetAddObj;
			// Nothing is placed without a source part, or when CheckBeforeEditObject refuses.
			if (m_Material == null) return;
			if (!CheckBeforeEditObject()) return;

			// Any part other than a round board is reset to the identity rotation (0,0,0,1) and
			// redrawn before the drop.
			if (m_Material.ModelType != ModelType.eModelTypeRoundBoard) {
				m_Material.Quaternion = new Quaternion(0, 0, 0, 1);
				SetViewCameraUp(30);
				ReloadProject(RenderMode.RENDER_SCREEN, _modelLst, glControlPanel, false);
			}

			// For a polygon the step is one fifth of its lowest world Y, taken once before moving.
			// For example, a lowest vertex at 0.3 gives 0.06 per step, and after five steps that
			// vertex is at 0.
			float _VS = 0.02f;   // 変位量の設定***単位はm注意***
			Vector3 _position = m_Material.Location;
			if (m_Material.ModelType == ModelType.eModelTypePolygon) //ポリゴンなら
				_VS = (m_Material as PolygonModel).GetWorldVertexMin(AxisType.eAxisY).Y / 5;

			Vector3 orgLocation = m_Material.Location;
			SceneObject tmpMaterial;

			// Five moves and redraws lower the source part by 5 × _VS in total, which is 0.1 m
			// with the default step.
			for (int i = 0; i < 5; i++)     // ループ
			{
				_position.Y = _position.Y - _VS;
				m_Material.Location = _position;
				SetViewCameraUp(30);
				ReloadProject(RenderMode.RENDER_SCREEN, _modelLst, glControlPanel, true);
			}

			// The balloon appears at the last position reached by the drop.
			NoticeBalloonTip(BalloonType.typeBump, _position, "");

			//--------- 標準材はサイズを標準材の規格のサイズに戻す
			if (m_Material.ModelType <= ModelType.eModelTypeRoundBoard)
			{
				switch (standardInfo.StandardType)
				{
					case StandardType.eStandardTypeLumber:      tmpMaterial = new LumberModel(m_Material); break;
					case StandardType.eStandardTypePineBoard:   tmpMaterial = new BoardModel(m_Material); break;
					case StandardType.eStandardTypePlywood:     tmpMaterial = new BoardModel(m_Material); tmpMaterial.ModelType = ModelType.eModelTypePlyWood; break;
					case StandardType.eStandardTypeCylinder:    tmpMaterial = new _2xCylinder(m_Material); break;
					case StandardType.eStandardTypeRoundBoard:  tmpMaterial = new _2xRoundBoard(m_Material); break;
					default: tmpMaterial = new LumberModel(m_Material); break;
				}

				// The copy takes the tree entry's size, gravity, price and text instead of the
				// source part's.
				Size size = standardInfo.Size;
				tmpMaterial.Size = size;
				tmpMaterial.StandardSize = standardInfo.Size; // 規格材と誤認されないようにクリックしたツリービュー項目のサイズを記録しておく
				tmpMaterial.SpecificGravity = standardInfo.SpecificGravity; // 規格材と誤認されないようにクリックしたツリービュー項目の比重を記録しておく
				tmpMaterial.UnitPrice = standardInfo.UnitPrice;	// 規格材と誤認されないようにクリックしたツリービュー項目の単価を記録しておく
				tmpMaterial.CommentText = standardInfo.Text;
				// A round board is turned 90° about X, so its Z size stands vertical and Y = Z / 2
				// rests it on the floor. Other kinds use Y / 2, for example 0.038 gives a centre
				// at 0.019.
				if (standardInfo.StandardType == StandardType.eStandardTypeRoundBoard) //30mm丸材の場合
				{
					tmpMaterial.Location = new Vector3((float)glControlPanel.vCenter.X, (float)size.Z / 2.0f, (float)glControlPanel.vCenter.Z);
					Vector3 plusz = new Vector3(1, 0, 0);
					tmpMaterial.Quaternion = Quaternion.FromAxisAngle(plusz, (float)Math.PI / 2);
				}
				else
				{
					tmpMaterial.Location = new Vector3((float)glControlPanel.vCenter.X, (float)size.Y / 2.0f, (float)glControlPanel.vCenter.Z);
				}

				// TextureNo 0 means no texture; n selects textureID[n - 1].
				if (standardInfo.TextureNo != 0) {
					tmpMaterial.TextureID = textureID[standardInfo.TextureNo - 1];
				}
				tmpMaterial.Layer = GetActiveLayerNumber();
			}
			else if (m_Material.ModelType == ModelType.eModelTypeDiyMaterial)
			{
				// A wire mesh is copied as a wire mesh; any other DIY material becomes a generic
				// DIY copy.
				if(!(m_Material is _2xWireMesh)) {
					tmpMaterial = new _2xDiyMaterial(m_Material);
				} else {
					tmpMaterial = new _2xWireMesh(m_Material);
				}

				tmpMaterial.Layer			= GetActiveLayerNumber();
				// DIY parts are placed at the view centre on the floor, half their Y size up.
				tmpMaterial.Location		= new Vector3((float)glControlPanel.vCenter.X, (float)tmpMaterial.Size.Y / 2.0f, (float)glControlPanel.vCenter.Z);
			}
			else if (m_Material.ModelType == ModelType.eModelTypePolygon)
			{
				// A polygon keeps the source part's location and drops its texture.
				tmpMaterial = new PolygonModel(m_Material);
				tmpMaterial.TextureID = 0;
				tmpMaterial.Layer = GetActiveLayerNumber();
			}
			else if (m_Material.ModelType == ModelType.eModelTypeBoolean)
			{
				// A boolean model is copied the same way, keeping the location and clearing the
				// texture.
				tmpMaterial = new ModelSource(m_Material);
				tmpMaterial.TextureID = 0;
				tmpMaterial.Layer = GetActiveLayerNumber();
			}
			else
				return;

			tmpMaterial.Style = ModelDrawStyle.eStyleNormal;	// 通常表示へ強制的にいれる
			// The copy receives a fresh unique ID before it joins the model list.
			tmpMaterial.UniqueID = GetUniqueID();
			_modelLst.Add(tmpMaterial);
			tmpMaterial.Selected = true;

			// The new part joins both the scene list and the copy list and is selected. It is then
			// recorded in the material history before the move mode is set and the state is
			// committed for undo.
			m_CopyList.Add(tmpMaterial);
			SetChangedJointFlag(true);
			AddHistoryItemForSelection();	// 使った材料を材料の履歴へ

			_obj3DModel.Mode = ModelingMode.eModelingMove; //モードを「ヒトデ」に

			tbToggleMove.IsChecked = true; // ツールバーの「移動」ボタンをON
			ChangedSelObjProperty(tmpMaterial);
			SetControlEnabled(false);
			ReloadProject();
			CommitModelState(false);	// 元に戻せるように記録する

			// The source part is put back where it started, so the next Add drops from the same
			// height. When called from the direct-call button the placement menu and tab are left
			// as they are.
			Button tmpbtn = sender as Button;
			// The source part goes back to its starting point on every path that gets here, so the
			// next add drops from the same height.
			m_Material.Location = orgLocation;
			if (tmpbtn != null && tmpbtn.Name == Properties.Resources.mainbtnDirectCall) {
				return;
			}

			// When not called from the direct-call button, the add menu is hidden and the position
			// tab is selected.
			menuItem_AddObj.Visibility = Visibility.Collapsed;
			tab_pos.IsSelected = true;

			ReloadProject(RenderMode.RENDER_SCREEN, _modelLst, glControlPanel, false);
		}

		/**
		* @fn        void RefreshSelectedObjects(object sender, RoutedEventArgs e)
		* @brief     選択オブジェクトのコピー対象を更新する
		* @param     object sender / RoutedEventArgs e
		* @return    none
		* @exception none
		*/
		private void RefreshSelectedObjects(object sender, RoutedEventArgs e)
		{
			// From here a part chosen in the standard trees replaces the selected objects.
			TabStandard.Header = Properties.Resources.mainTabObjectHeaderObjRep;
			// The loop runs backwards so RemoveAt does not skip entries. Only model kinds up to
			// boolean are passed to m_ObjectManager.Delete and removed; other kinds stay in the
			// list.
			for (int i = m_CopyList.Count - 1; i >= 0; i--) {
				if (m_CopyList[i].ModelType <= ModelType.eModelTypeBoolean) {
					m_ObjectManager.Delete(m_CopyList[i]);
					m_CopyList.RemoveAt(i);
				}
			}

			// Every selected scene object of those kinds joins the copy list, and the property
			// panel is updated for it.
			foreach (SceneObject obj in _modelLst) {
				if (obj.Selected && obj.ModelType <= ModelType.eModelTypeBoolean) {
					m_CopyList.Add(obj);
					ChangedSelObjProperty(obj);
				}
			}

			SetChangedJointFlag(true);
			ReloadProject(RenderMode.RENDER_SCREEN, _modelLst, glControlPanel, false);
			// As on the add path, the add menu is hidden and the position tab is selected.
			menuItem_AddObj.Visibility = Visibility.Collapsed;
			tab_pos.IsSelected = true;
			SetControlEnabled(false);
		}

		/**
		* @fn        void ResetModelingState(object sender, RoutedEventArgs e)
		* @brief     モデリング状態を初期化する
		* @param     object sender / RoutedEventArgs e
		* @return    none
		* @exception none
		*/
		private void ResetModelingState(object sender, RoutedEventArgs e)
		{
			// The whole reset is done by ClearModelingState; sender and arguments are not used.
			ClearModelingState();
		}
	}
	#endregion
}
