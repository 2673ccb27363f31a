/*
 * Handles the main window's non-drawing work. It opens or merges files handed over by a remote
 * receiver that a timer polls, and keeps the window title, undo history and periodic backup in
 * step with edits. It also manages the layer list and the cameras stored on layers, fills the info
 * and printer panels, and on close saves settings and frees GL resources. Edit paths end in
 * CommitModelState or MarkFileModified, which refresh the title and layer colours and share one
 * backup counter. The remote timer does nothing until InitializeRendering has set isGlInitialized.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls.Primitives;
using c = System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Media3D;
using System.ComponentModel;
using System.Windows.Interop;
using System.Windows.Forms.Integration;
using System.Windows.Media;
using Shape = System.Windows.Shapes.Shape;
using WinForms = System.Windows.Forms;
using ScrollBar = System.Windows.Controls.Primitives.ScrollBar;
using App.Strings;

namespace caDiy3D
{
	public partial class MainWindow : Fluent.RibbonWindow
	{
		/// <summary>
		/// Returns the tools to plain selection after a load: selection mode is checked, the work
		/// plane and edit-shape toggles are cleared, and the panel is chosen by viewing mode. A
		/// full open passes true to also disable both shape menus; a merge passes false and leaves
		/// them as they are.
		/// </summary>
		private void ResetViewControls(bool disableShapeMenus)
		{
			if (disableShapeMenus is true)
			{
				shdShapeSelectionMenu.IsEnabled = false;
				shdShapeMenu.IsEnabled = false;
			}
			// The top, bottom and reverse view commands are usable only while the camera looks
			// from top or bottom.
			bool isTopOrBottomView = viewCamera.viewMode == ViewMode.eViewTop || viewCamera.viewMode == ViewMode.eViewBottom;
			viewMenuViewTop.IsEnabled = isTopOrBottomView;
			viewMenuViewBottom.IsEnabled = isTopOrBottomView;
			viewMenuViewReverse.IsEnabled = isTopOrBottomView;
			viewMenuViewingReverse.IsEnabled = isTopOrBottomView;
			UpdateSelectionState(true);
			btnSelectMode.IsChecked = true;
			// For any other viewing mode, neither panel is selected here.
			if (viewCamera.ViewingMode == ViewingMode.eViewingEye)
			{
				objPnlShape.IsSelected = true;
			}
			else if (viewCamera.ViewingMode == ViewingMode.eViewingCamera)
			{
				objPnlCamera.IsSelected = true;
			}
			btnWorkPlane.IsChecked = false;
			btnEditShape.IsChecked = false;
			commandText = "";
		}
		/// <summary>
		/// Polls the receiver's text for a file path, where an empty string means nothing is
		/// pending. The timer is stopped while a message is handled, so a later tick cannot start a
		/// second load, and it is restarted at the end. A path equal to the open file is ignored
		/// unless the request is a merge.
		/// </summary>
		private void OnRemoteMessageTimer(object sender, EventArgs e)
		{
			if (isGlInitialized is false)
			{
				return;
			}
			string message = remoteReceiver.RemoteMessage.Text;
			if (message != "")
			{
				remoteMessageTimer.Enabled = false;
				if (WindowState == WindowState.Minimized)
				{
					WindowState = WindowState.Normal;
				}
				Activate();
				if (message != currentFilePath || mergeOnOpen is true)
				{
					// A backup of the current model is written before anything is replaced.
					SaveBackup(backupFilePath);
					bool canOpen = true;
					// A merge keeps the current model, so only a full open asks whether unsaved
					// changes may be discarded.
					if (!mergeOnOpen)
					{
						canOpen = ConfirmDiscardChanges();
					}
					if (canOpen is true)
					{
						popType.IsOpen = false;
						objPnlShape.IsSelected = true;
						foreach (SceneObject obj in selectedObjects)
						{
							obj.Selected = false;
						}
						selectedObjects.Clear();
						if (mergeOnOpen)
						{
							// Snapshot of the objects before loading. The two loops below select
							// every object and then deselect these, so only the newly merged
							// objects stay selected.
							List<SceneObject> olddatas = new List<SceneObject>(objects);
							if (LoadFile(message, ref m_Objects, ref m_Camera, true, false, false))
							{
								foreach (SceneObject obj in objects)
								{
									// select all merged objects
									obj.Selected = true;
									selectedObjects.Add(obj);
								}
								// deselect the objects that existed before the merge
								foreach (SceneObject obj in olddatas)
								{
									obj.Selected = false;
									selectedObjects.Remove(obj);
								}
								ApplyLoadedObjects(message, selectedObjects);
								ResetViewControls(false);
								// move mode
								modeler.Mode = ModelingMode.eModelingMove;
								// Passing false leaves the Edited flag as it is, so the merge
								// counts as a change to the file.
								CommitModelState(isEdited: false);
							}
						}
						else
						{
							layerColorIndex = -1;
							// The old backup is dropped because the model it covers is being
							// replaced. A failed load leaves currentFilePath empty.
							System.IO.File.Delete(backupFilePath);
							if (LoadFile(message, ref m_Objects, ref m_Camera, false, false, false))
							{
								ApplyLoadedObjects(message, objects);
								currentFilePath = message;
							}
							else
							{
								currentFilePath = "";
							}
							// Figure mode is on exactly when the camera uses eye viewing.
							if (viewCamera.ViewingMode == ViewingMode.eViewingEye)
							{
								sceneRenderer.IsFigureMode = true;
							}
							else
							{
								sceneRenderer.IsFigureMode = false;
							}
							UpdateWindowTitle(currentFilePath);
							// A full open starts a fresh history whose first entry is the loaded
							// model, and true marks that entry as unedited.
							undoHistory.Clear();
							CommitModelState(isEdited: true);
							ResetViewControls(true);
						}
						RenderScene(RenderMode.RENDER_SCREEN, objects, viewCamera, false);
						// After a command-line open that is not a merge, only the file name is
						// kept in currentFilePath. Clearing the flag sends later opens through the
						// history branch.
						if (openedFromCommandLine is true)
						{
							// for the case of load from commandline
							if (!mergeOnOpen)
							{
								currentFilePath = System.IO.Path.GetFileName(currentFilePath);
							}
							// prevent not to add history
							openedFromCommandLine = false;
						}
						else
						{
							// add file-open-history
							settings.AddHistory(message);
						}
						// close widget
						if (toolWindow1 != null && toolWindow1.IsVisible)
						{
							toolWindow1.Close();
						}
						if (toolWindow2 != null && toolWindow2.IsVisible)
						{
							toolWindow2.Close();
						}
						if (toolWindow3 != null && toolWindow3.IsVisible)
						{
							toolWindow3.Close();
						}
						if (toolWindow4 != null && toolWindow4.IsVisible)
						{
							toolWindow4.Close();
						}
						if (toolWindow5 != null && toolWindow5.IsVisible)
						{
							toolWindow5.Close();
						}
						// mergeOnOpen applies to one message only; a merge always reaches this
						// line, so the next message is a normal open.
						mergeOnOpen = false;
					}
				}
				// Cleared for every message handled, including a skipped reopen or a declined
				// prompt, so the same path is not picked up again on the next tick.
				remoteReceiver.RemoteMessage.Text = "";
				remoteMessageTimer.Enabled = true;
			}
		}
		/// <summary>
		/// Builds the title from the executable's name and a suffix that depends on process
		/// bitness. When a path is given, the file name without extension is added, with a modified
		/// marker if the undo history is edited or isModified is set. An empty path gives only the
		/// executable part. The title is assigned only when it differs.
		/// </summary>
		private void UpdateWindowTitle(string mtitle)
		{
			string title = "";
			string dataName = System.IO.Path.GetFileNameWithoutExtension(WinForms.Application.ExecutablePath);
			if (Environment.Is64BitProcess)
			{
				title = dataName + StringTable.dgu();
			}
			else
			{
				title = dataName + StringTable.dgv();
			}
			if (mtitle != "")
			{
				title += StringTable.dgw();
				title += System.IO.Path.GetFileNameWithoutExtension(mtitle);
				if (undoHistory.Edited || isModified)
				{
					title += StringTable.cwb();
				}
				title += StringTable.dgx();
			}
			if (Title != title)
			{
				Title = title;
			}
		}
		/// <summary>
		/// Shows a text file that sits next to the executable in txtMessage, with wrapping on. If
		/// the file is absent, the box keeps whatever it held.
		/// </summary>
		private void LoadReadmeText()
		{
			string message = System.IO.Path.GetDirectoryName(WinForms.Application.ExecutablePath) + StringTable.dgt();
			if (System.IO.File.Exists(message))
			{
				System.IO.FileStream fs = new System.IO.FileStream(message, System.IO.FileMode.Open, System.IO.FileAccess.Read);
				System.IO.StreamReader sr = new System.IO.StreamReader(fs);
				string text = sr.ReadToEnd();
				txtMessage.Text = text;
				txtMessage.TextWrapping = TextWrapping.Wrap;
			}
		}
		/// <summary>
		/// Writes three lines: user name, mail address and license state. Unless the app runs in
		/// one of the two registered modes, all three show the not-registered text. When
		/// registered, the key line shows a registered message rather than a key value.
		/// </summary>
		private void ShowUserInfo()
		{
			LicenseStore lens = LicenseStore.Instance;
			string userName = caDiy3D.Properties.Resources.lcnmianNotRegist;
			string mailAddress = caDiy3D.Properties.Resources.lcnmianNotRegist;
			string licenseKey = caDiy3D.Properties.Resources.lcnmianNotRegist;
			App app = (Application.Current as App);
			if (app.ExeMode == App.ExecuteMode.eModeRegisted || app.ExeMode == App.ExecuteMode.eMode_CP_Registed)
			{
				userName = lens.UserName;
				mailAddress = lens.MailAddress;
				licenseKey = caDiy3D.Properties.Resources.mainSetUserInfoMsgRegistered;
			}
			txtUserInfo.Text = caDiy3D.Properties.Resources.mainSetUserInfoUsrName + userName + StringTable.crh();
			txtUserInfo.Text += caDiy3D.Properties.Resources.mainSetUserInfomailAdd + mailAddress + StringTable.crh();
			txtUserInfo.Text += caDiy3D.Properties.Resources.mainSetUserInfolicenseKey + licenseKey + StringTable.crh();
		}
		/// <summary>
		/// Shows the product version as major, minor and build parts, then OS data from WMI and
		/// four OpenGL strings. The GL calls need a current context, which is why
		/// InitializeRendering runs this after GL setup.
		/// </summary>
		private void ShowSystemInfo()
		{
			System.Diagnostics.FileVersionInfo version = System.Diagnostics.FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);
			txtVersion.Content = StringTable.ctn() + version.ProductMajorPart.ToString() + StringTable.cto() + version.ProductMinorPart.ToString() + StringTable.cto() + version.ProductBuildPart.ToString();
			// System Info
			System.Management.ManagementClass managementClass = new System.Management.ManagementClass(StringTable.dgr());
			System.Management.ManagementObjectCollection managementObjects = managementClass.GetInstances();
			List<string> Info = new List<string>();
			// Each WMI instance adds two entries. With one instance, entries 0 and 1 are its
			// properties and entries 2 to 5 are the GL vendor, version, renderer and shading
			// language strings read by index below.
			foreach (System.Management.ManagementObject managementObject in managementObjects)
			{
				Info.Add(managementObject[StringTable.dgs()].ToString());
				Info.Add(managementObject[StringTable.crn()].ToString());
			}
			managementObjects.Dispose();
			managementClass.Dispose();
			Info.Add(OpenTK.Graphics.OpenGL.GL.GetString(OpenTK.Graphics.OpenGL.StringName.Vendor));
			Info.Add(OpenTK.Graphics.OpenGL.GL.GetString(OpenTK.Graphics.OpenGL.StringName.Version));
			Info.Add(OpenTK.Graphics.OpenGL.GL.GetString(OpenTK.Graphics.OpenGL.StringName.Renderer));
			Info.Add(OpenTK.Graphics.OpenGL.GL.GetString(OpenTK.Graphics.OpenGL.StringName.ShadingLanguageVersion));
			string sTemp = "";
			sTemp = Info[0] + StringTable.crh();
			sTemp = sTemp + caDiy3D.Properties.Resources.mainSetSysInfoVersion + Info[1] + StringTable.crh();
			txtOSVersion.Text = sTemp;
			sTemp = caDiy3D.Properties.Resources.mainSetSysInfoVendor + Info[2] + StringTable.crh();
			sTemp = sTemp + caDiy3D.Properties.Resources.mainSetSysInfoVersion + Info[3] + StringTable.crh();
			sTemp = sTemp + caDiy3D.Properties.Resources.mainSetSysInfoRenderer + Info[4] + StringTable.crh();
			sTemp = sTemp + caDiy3D.Properties.Resources.mainSetSysInfoShdLngVer + Info[5];
			txtVersionOpenGL.Text = sTemp;
		}
		/// <summary>
		/// Pushes the current objects and selection onto the undo history and enables the undo and
		/// redo buttons as it allows. Passing true resets Edited, which marks the state as matching
		/// the file.
		/// </summary>
		private void CommitModelState(bool isEdited)
		{
			undoHistory.Push(objects, selectedObjects);
			if (isEdited)
			{
				undoHistory.Edited = false;
			}
			btgButtonUndo.IsEnabled = undoHistory.IsUndoPossible();
			btgButtonRedo.IsEnabled = undoHistory.IsRedoPossible();
			UpdateWindowTitle(currentFilePath);
			UpdateLayerTextColors();
			shdShapeMenu.IsEnabled = true;
			shdShapeSelectionMenu.IsEnabled = false;
			// Once backupCounter reaches 10, the backup is written and the counter reset. Starting
			// from 0, the eleventh call after a reset saves.
			if (backupCounter >= 10)
			{
				SaveBackup(backupFilePath);
				backupCounter = 0;
				return;
			}
			backupCounter++;
		}
		/// <summary>
		/// Records changes that do not go through the undo history, such as layer visibility, lock,
		/// name and camera edits. isModified feeds the title marker, and these calls count toward
		/// the same backup cycle as CommitModelState.
		/// </summary>
		private void MarkFileModified()
		{
			isModified = true;
			UpdateWindowTitle(currentFilePath);
			UpdateLayerTextColors();
			if (backupCounter >= 10)
			{
				SaveBackup(backupFilePath);
				backupCounter = 0;
				return;
			}
			backupCounter++;
		}
		/// <summary>
		/// Rebuilds the layer list as a single bold default layer with the first palette colour,
		/// and makes it the only cmbLayer entry. The selection handler is detached during the
		/// rebuild and reattached after index 0 is selected, so RefreshLayerSelection does not run
		/// on a half-built list. With one layer, move and delete are off, the camera button offers
		/// add, and the lights stay off because no layer holds a camera.
		/// </summary>
		private void InitializeLayerList()
		{
			lstFolder.SelectionChanged -= new c.SelectionChangedEventHandler(OnLayerSelectionChanged);
			lstFolder.Items.Clear();
			LayerListItem aaaitem = new LayerListItem();
			aaaitem.LayerText = string.Format(caDiy3D.Properties.Resources.mainbtnAddFldrFldrName, StringTable.cqm());
			layerColorIndex = 0;
			aaaitem.LayerColor = layerColors[layerColorIndex];
			lstFolder.Items.Clear();
			lstFolder.Items.Add(aaaitem);
			// event add
			aaaitem.CheckedChanged += new EventHandler<EventArgs>(OnLayerCheckedChanged);
			aaaitem.LockedChanged += new EventHandler<EventArgs>(OnLayerLockedChanged);
			aaaitem.ViewClick += new EventHandler<EventArgs>(OnLayerViewClick);
			aaaitem.NameChanging += new EventHandler<EventLayerTextArgs>(ValidateLayerName);
			aaaitem.NameChanged += new EventHandler<EventArgs>(OnLayerNameChanged);
			aaaitem.LayerClick += new EventHandler<MouseButtonEventArgs>(OnLayerClick);
			aaaitem.FontWeight = FontWeights.Bold;
			aaaitem.ColorSelectionChanged += new EventHandler<c.SelectionChangedEventArgs>(OnLineColorGallerySelectionChanged);
			aaaitem.ColorGallaryClick += new EventHandler<RoutedEventArgs>(OnLayerFolderColorClick);
			aaaitem.DropDownOpened += new EventHandler<EventArgs>(OnLayerItemChanged);

			lstFolder.SelectedIndex = 0;
			lstFolder.ScrollIntoView(lstFolder.SelectedItem);
			lstFolder.SelectionChanged += new c.SelectionChangedEventHandler(OnLayerSelectionChanged);
			btnFolderUp.IsEnabled = false;
			btnFolderDwn.IsEnabled = false;
			btnFolderDelete.IsEnabled = false;
			SetCameraButtonState(true);
			c.ComboBoxItem cmbitem = new c.ComboBoxItem();
			cmbitem.Content = aaaitem.LayerText;
			// The combo entry carries the layer's ID in Tag, so it can be matched to the list item
			// later.
			cmbitem.Tag = aaaitem.LayerID;
			cmbLayer.Items.Clear();
			cmbLayer.Items.Add(cmbitem);
			cmbLayer.SelectedIndex = 0;

			btnLight00.IsEnabled = false;
			btnLight01.IsEnabled = false;
			btnLight02.IsEnabled = false;
			btnLight03.IsEnabled = false;
		}
		public void InitializeObjectGallary(_2xStandardManager standardManager)
		{
			ObjectGalleryBuilder.Build(this, standardManager);
		}
		/// <summary>
		/// Lists installed printers, each as a text block in a 40-unit-high grid, and selects the
		/// one matching printDocument's current printer, or the first. With no printers it returns
		/// and leaves the list untouched. Any exception falls through to a disabled print UI
		/// showing a single not-installed entry.
		/// </summary>
		private void LoadPrinterList()
		{
			int index = 0;
			int selectIndex = 0;
			try
			{
				if (System.Drawing.Printing.PrinterSettings.InstalledPrinters.Count <= 0)
				{
					return;
				}
				cmbPrinter.Items.Clear();
				string printerName = printDocument.PrinterSettings.PrinterName;
				foreach (string printer in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
				{
					var Grid = new c.Grid();
					Grid.Height = 40;
					var tb = new c.TextBlock();
					tb.Text = printer;
					tb.Margin = new Thickness(5);
					tb.VerticalAlignment = VerticalAlignment.Center;
					Grid.Children.Add(tb);
					this.cmbPrinter.Items.Add(Grid);
					if (printer == printerName)
					{
						selectIndex = index;
					}
					index++;
				}
				cmbPrinter.SelectedIndex = selectIndex;
				// Orientation index 0 means landscape.
				printDocument.DefaultPageSettings.Landscape = (cmbPageOrientation.SelectedIndex == 0);
				return;
			}
			catch
			{
			}
			cmbPrinter.Items.Clear();
			cmbPrinter.Items.Add(caDiy3D.Properties.Resources.mainBksPrinteItemNotInstall);
			cmbPrinterArea.IsEnabled = false;
			btnPrinterSetting.IsEnabled = false;
			btnFitPrintArea.IsEnabled = false;
			dgPrintCenterLine.Visibility = Visibility.Collapsed;
			dgPrintCenterMark.Visibility = Visibility.Collapsed;
			cmbPrinter.SelectedIndex = 0;
		}
		private void OnLayerSelectionChanged(object sender, c.SelectionChangedEventArgs e)
		{
			RefreshLayerSelection();
		}
		/// <summary>
		/// Aligns the tools with the selected layer. Only that layer is bold; up is off at the top
		/// and down is off at the bottom. Delete needs more than one layer and an unlocked
		/// selection, and the camera button offers add or delete depending on whether the layer
		/// holds a camera. Example: with three layers and index 2 selected, up is on and down is
		/// off.
		/// </summary>
		private void RefreshLayerSelection()
		{
			LayerListItem nowitem = (LayerListItem)lstFolder.SelectedItem;
			if (nowitem == null)
			{
				return;
			}
			foreach (object item in lstFolder.Items)
			{
				LayerListItem item2 = item as LayerListItem;
				if (item2 == null)
				{
					continue;
				}
				if (item2.Equals(nowitem) is false)
				{
					item2.FontWeight = FontWeights.Normal;
				}
				else
				{
					item2.FontWeight = FontWeights.Bold;
				}
			}
			if (lstFolder.SelectedIndex == 0)
			{
				btnFolderUp.IsEnabled = false;
			}
			else
			{
				btnFolderUp.IsEnabled = true;
			}
			if (lstFolder.SelectedIndex == lstFolder.Items.Count - 1)
			{
				btnFolderDwn.IsEnabled = false;
			}
			else
			{
				btnFolderDwn.IsEnabled = true;
			}
			btnFolderDelete.IsEnabled = lstFolder.Items.Count > 1 && nowitem.IsLocked is false;
			if (nowitem.Camera == null)
			{
				SetCameraButtonState(true);
			}
			else
			{
				SetCameraButtonState(false);
			}
			// A locked or hidden layer cannot be edited, so shape tools are disabled, the
			// selection is cleared everywhere and the scene is redrawn.
			if (nowitem.IsLocked is true || nowitem.IsLayerVisible is false)
			{
				shdShapeOperationMenu.IsEnabled = false;
				btnShapeRotation.IsEnabled = false;
				btnUnion.IsEnabled = false;
				SetHistoryItemsEnabled(false);
				btnWorkPlane.IsEnabled = false;
				btnEditShape.IsEnabled = false;
				btnPrintArea.IsEnabled = false;
				btnShowLight.IsEnabled = false;
				btnLightEnable.IsEnabled = false;
				if (panelFolder.Visibility == Visibility.Visible)
				{
					objPnlShape.IsSelected = true;
				}
				btnWorkPlane.IsChecked = false;
				btnEditShape.IsChecked = false;
				foreach (SceneObject obj in objects)
				{
					obj.Selected = false;
				}
				selectedObjects.Clear();
				UpdateSelectionState(true);
				RenderScene(RenderMode.RENDER_SCREEN, objects, viewCamera, false);
			}
			else
			{
				shdShapeOperationMenu.IsEnabled = true;
				btnShapeRotation.IsEnabled = true;
				btnUnion.IsEnabled = true;
				SetHistoryItemsEnabled(true);
				btnWorkPlane.IsEnabled = true;
				btnEditShape.IsEnabled = true;
				btnPrintArea.IsEnabled = true;
				btnShowLight.IsEnabled = true;
				btnLightEnable.IsEnabled = true;
			}
		}
		/// <summary>
		/// Runs when a layer's visibility check changes. The selection is cleared across all layers
		/// and the GL control repainted. Tool states change only when the toggled layer is the
		/// selected one, and the file is marked modified in every case.
		/// </summary>
		private void OnLayerCheckedChanged(object sender, EventArgs e)
		{
			foreach (SceneObject obj in objects)
			{
				obj.Selected = false;
			}
			selectedObjects.Clear();
			UpdateSelectionState(true);
			// The paint handler is called directly, with null paint arguments.
			OnGlControlPaint(sender, (WinForms.PaintEventArgs)null);
			LayerListItem sNow = sender as LayerListItem;
			LayerListItem sNow2 = lstFolder.SelectedItem as LayerListItem;
			if (sNow == sNow2)
			{
				if (sNow.IsLocked is true || sNow.IsLayerVisible is false)
				{
					shdShapeOperationMenu.IsEnabled = false;
					btnShapeRotation.IsEnabled = false;
					btnUnion.IsEnabled = false;
					SetHistoryItemsEnabled(false);
					btnWorkPlane.IsEnabled = false;
					btnEditShape.IsEnabled = false;
					btnPrintArea.IsEnabled = false;
					btnShowLight.IsEnabled = false;
					btnLightEnable.IsEnabled = false;
					if (panelFolder.Visibility == Visibility.Visible)
					{
						objPnlShape.IsSelected = true;
					}
					btnWorkPlane.IsChecked = false;
					btnEditShape.IsChecked = false;
					RenderScene(RenderMode.RENDER_SCREEN, objects, viewCamera, false);
				}
				else
				{
					shdShapeOperationMenu.IsEnabled = true;
					btnShapeRotation.IsEnabled = true;
					btnUnion.IsEnabled = true;
					SetHistoryItemsEnabled(true);
					btnWorkPlane.IsEnabled = true;
					btnEditShape.IsEnabled = true;
					btnPrintArea.IsEnabled = true;
					btnShowLight.IsEnabled = true;
					btnLightEnable.IsEnabled = true;
				}
			}
			MarkFileModified();
		}
		/// <summary>
		/// Runs when a layer's lock changes. SelectLayerListItemFor receives the sender before the
		/// comparison below. Delete availability and tool states then follow the new lock, but only
		/// for the selected layer.
		/// </summary>
		private void OnLayerLockedChanged(object sender, EventArgs e)
		{
			SelectLayerListItemFor(sender);
			foreach (SceneObject obj in objects)
			{
				obj.Selected = false;
			}
			selectedObjects.Clear();
			UpdateSelectionState(true);
			LayerListItem sNow = sender as LayerListItem;
			LayerListItem sNow2 = lstFolder.SelectedItem as LayerListItem;
			if (sNow == sNow2)
			{
				btnFolderDelete.IsEnabled = lstFolder.Items.Count > 1 && sNow.IsLocked is false;
				if (sNow.IsLocked is true || sNow.IsLayerVisible is false)
				{
					shdShapeOperationMenu.IsEnabled = false;
					btnShapeRotation.IsEnabled = false;
					btnUnion.IsEnabled = false;
					SetHistoryItemsEnabled(false);
					btnWorkPlane.IsEnabled = false;
					btnEditShape.IsEnabled = false;
					btnPrintArea.IsEnabled = false;
					btnShowLight.IsEnabled = false;
					btnLightEnable.IsEnabled = false;
					if (panelFolder.Visibility == Visibility.Visible)
					{
						objPnlShape.IsSelected = true;
					}
					btnWorkPlane.IsChecked = false;
					btnEditShape.IsChecked = false;
				}
				else
				{
					shdShapeOperationMenu.IsEnabled = true;
					btnShapeRotation.IsEnabled = true;
					btnUnion.IsEnabled = true;
					SetHistoryItemsEnabled(true);
					btnWorkPlane.IsEnabled = true;
					btnEditShape.IsEnabled = true;
					btnPrintArea.IsEnabled = true;
					btnShowLight.IsEnabled = true;
					btnLightEnable.IsEnabled = true;
				}
			}
			RefreshLayerCombo();
			// After the combo is rebuilt, no entry is left selected.
			cmbLayer.SelectedIndex = -1;
			RenderScene(RenderMode.RENDER_SCREEN, objects, viewCamera, false);
			MarkFileModified();
		}
		/// <summary>
		/// Vetoes a rename by setting e.Enabled to false when the trimmed name is empty or equals
		/// another layer's name, compared case-sensitively. A valid name that differs from the
		/// current one marks the file modified. Example: " A " is refused when another layer is
		/// named "A", because the text is trimmed first.
		/// </summary>
		private void ValidateLayerName(object sender, EventLayerTextArgs e)
		{
			LayerListItem item = sender as LayerListItem;
			string target = e.Text.Trim();
			if (target == "")
			{
				MessageBox.Show(caDiy3D.Properties.Resources.mainmsgFldrNameEmpty, caDiy3D.Properties.Resources.mainmsgTtlFldrCheck, MessageBoxButton.OK, MessageBoxImage.Hand);
				e.Enabled = false;
				return;
			}
			foreach (object obj in lstFolder.Items)
			{
				LayerListItem item2 = obj as LayerListItem;
				if (item2 != null && item2 != item && item2.LayerText == target)
				{
					MessageBox.Show(caDiy3D.Properties.Resources.mainmsgFldrNameDuplicate, caDiy3D.Properties.Resources.mainmsgTtlFldrCheck, MessageBoxButton.OK, MessageBoxImage.Hand);
					e.Enabled = false;
					return;
				}
			}
			if (target != item.LayerText)
			{
				MarkFileModified();
			}
		}
		/// <summary>
		/// The renamed layer becomes the selection and is scrolled into view; the combo is rebuilt
		/// to show the new name.
		/// </summary>
		private void OnLayerNameChanged(object sender, EventArgs e)
		{
			lstFolder.SelectedItem = sender;
			lstFolder.ScrollIntoView(lstFolder.SelectedItem);
			RefreshLayerCombo();
		}
		/// <summary>
		/// One button both adds and deletes a camera, and the screen tip title written by
		/// SetCameraButtonState decides which. Adding stores a new ViewCamera built from the
		/// current view on the selected layer and enables the lights. Deleting clears the layer's
		/// camera and keeps the lights enabled only if another layer still has one.
		/// </summary>
		private void OnCameraButtonClick(object sender, RoutedEventArgs e)
		{
			LayerListItem nowitem = lstFolder.SelectedItem as LayerListItem;
			if (nowitem == null)
			{
				return;
			}
			if (((Fluent.ScreenTip)btnFolderCameraAdd.ToolTip).Title == caDiy3D.Properties.Resources.mainsPnlFldrTtipTtlCameraAdd)
			{
				// add camera
				ViewCamera camera = new ViewCamera(viewCamera);
				// In print-frame mode, the stored camera is sized to the current paper,
				// orientation and ratio.
				if (camera.RealPrintFrameMode)
				{
					// in printing frame mode, set width & height & x ratio & y ratio
					camera.SetRealSize(printSettings, cmbPageOrientation.SelectedIndex, DrawPaperRatio.SelectedIndex);
				}
				soundPlayer.Play(SoundType.SoundTypeCamera);
				// save camera-data
				nowitem.Camera = camera;
				nowitem.SetVisibleLayer(lstFolder);
				SetCameraButtonState(false);
				btnLight00.IsEnabled = true;
				btnLight01.IsEnabled = true;
				btnLight02.IsEnabled = true;
				btnLight03.IsEnabled = true;
			}
			else
			{
				// del camera
				soundPlayer.Play(SoundType.SoundTypeDelete);
				nowitem.Camera = null;
				SetCameraButtonState(true);
				bool enable = false;
				foreach (object obj in this.lstFolder.Items)
				{
					LayerListItem item = obj as LayerListItem;
					if (item != null && item.Camera != null)
					{
						enable = true;
						break;
					}
				}
				btnLight00.IsEnabled = enable;
				btnLight01.IsEnabled = enable;
				btnLight02.IsEnabled = enable;
				btnLight03.IsEnabled = enable;
			}
			MarkFileModified();
		}
		/// <summary>
		/// Switches the shared camera button between add and delete by icon and screen tip.
		/// OnCameraButtonClick reads the tip title to pick the action, so the title must change
		/// together with the icon.
		/// </summary>
		private void SetCameraButtonState(bool canAdd)
		{
			string addIcon = StringTable.dgp();
			string deleteIcon = StringTable.dgq();
			Fluent.ScreenTip screenTip = (Fluent.ScreenTip)btnFolderCameraAdd.ToolTip;
			if (canAdd)
			{
				btnFolderCameraAdd.Icon = addIcon;
				screenTip.Title = caDiy3D.Properties.Resources.mainsPnlFldrTtipTtlCameraAdd;
				screenTip.Text = caDiy3D.Properties.Resources.mainsPnlFldrTtipTxtCameraAdd;
			}
			else
			{
				btnFolderCameraAdd.Icon = deleteIcon;
				screenTip.Title = caDiy3D.Properties.Resources.mainsPnlFldrTtipTtlCameraDel;
				screenTip.Text = caDiy3D.Properties.Resources.mainsPnlFldrTtipTxtCameraDel;
			}
		}
		/// <summary>
		/// Selects the clicked layer. If it holds a camera, a new ViewCamera built from the stored
		/// one is applied rather than the stored instance, along with its layer colour mode and
		/// draw mode. The top and bottom view commands are enabled as in ResetViewControls. The
		/// scene is then redrawn and the tools refreshed for the new selection.
		/// </summary>
		private void OnLayerViewClick(object sender, EventArgs e) {
			lstFolder.SelectedItem = sender;
			lstFolder.ScrollIntoView(lstFolder.SelectedItem);

			LayerListItem nowitem = sender as LayerListItem;
			if (nowitem != null && nowitem.Camera != null)
			{
				// camera move
				nowitem.ResetVisibleLayer(lstFolder);
				soundPlayer.Play(SoundType.SoundTypeJump);
				ViewCamera camera = new ViewCamera(nowitem.Camera);
				SetLayerColorMode(camera.LayerColorMode);
				bool cameraViewMode = camera.viewMode == ViewMode.eViewTop || camera.viewMode == ViewMode.eViewBottom;
				viewMenuViewTop.IsEnabled = cameraViewMode;
				viewMenuViewBottom.IsEnabled = cameraViewMode;
				viewMenuViewReverse.IsEnabled = cameraViewMode;
				viewMenuViewingReverse.IsEnabled = cameraViewMode;
				SyncDrawModeSelector(ref camera, false);
				ApplyCamera(camera);
			}
			// draw
			RenderScene(RenderMode.RENDER_SCREEN, objects, viewCamera, false);
			RefreshLayerSelection();
		}
		/// <summary>
		/// The DPI factor is read once the window has loaded and passed to each overlay renderer
		/// before the layout is scaled. isWindowLoaded records that this has happened.
		/// </summary>
		private void OnWindowLoaded(object sender, RoutedEventArgs e)
		{
			dpiScale = ModelUtility.GetDpiScaleFactor(this);
			labelRenderer.SetDpiScale(dpiScale);
			dimensionRenderer.SetDpiScale(dpiScale);
			balloon.SetDpiScale(dpiScale);
			guideRenderer.SetDpiScale(dpiScale);
			backgroundRenderer.SetDpiScale(dpiScale);
			ApplyDpiLayout();
			App app = (Application.Current as App);
			if (app != null)
			{
				app.Splash.Owner = this;
			}
			isWindowLoaded = true;
			// 長さの入力の単位を設定から
			SetUnit(m_Settings.Unit);
		}
		/// <summary>
		/// Closing is cancelled if the user declines either prompt; the discard-changes check runs
		/// first.
		/// </summary>
		private void OnWindowClosing(object sender, CancelEventArgs e)
		{
			if (ConfirmDiscardChanges() is false)
			{
				e.Cancel = true;
				return;
			}
			if (ConfirmClose() is false)
			{
				e.Cancel = true;
				return;
			}
		}
		/// <summary>
		/// Saves panel sizes, expander states, scene toggles, perspective, window geometry and
		/// culture to the settings XML. It then releases the device context, textures, hot keys and
		/// the backup file.
		/// </summary>
		private void SaveSettingsOnClose(object sender, EventArgs e)
		{
			// splitter
			// While the side panel is folded (cth), the width its fold kept stays.
			if (sidePanel.IsExpanded && cth.IsExpanded == false && objPnlLayout.IsSelected is false && objPnlFldr.IsSelected is false)
			{
				settings.SidePanelWidth = grdMAIN.ColumnDefinitions[6].Width.Value;
			}
			// Left panel widths are read from grid columns 0 and 2 only while their panel is open;
			// otherwise the last remembered width is saved.
			if (objPnlLayout.IsSelected)
			{
				layoutPanelWidth = grdMAIN.ColumnDefinitions[0].Width.Value;
			}
			if (objPnlFldr.IsSelected)
			{
				standardPanelWidth = grdMAIN.ColumnDefinitions[2].Width.Value;
			}
			settings.LayoutPanelWidth = layoutPanelWidth;
			settings.StandardPanelWidth = standardPanelWidth;
			settings.ExpanderNumExpanded = expNumber.IsExpanded;
			settings.ExpanderDimExpanded = expDim.IsExpanded;
			settings.ExpanderScrewExpanded = expScrew.IsExpanded;
			settings.ExpanderPictureExpanded = expTexture.IsExpanded;
			settings.ExpanderFolderExpanded = expFolder.IsExpanded;
			// While the properties row is folded (cyr), the height its fold kept stays.
			if (expFolder.IsExpanded && cyr.IsExpanded == false)
			{
				settings.ExpanderFolderHeight = grdFolder.RowDefinitions[4].Height.Value;
			}
			settings.SceneShadowEnabled = (bool)chkShadow.IsChecked;
			settings.SceneFloorEnabled = (bool)chkFloor.IsChecked;
			settings.SceneOutlineEnabled = (bool)chkOutline.IsChecked;
			settings.EffectSound = (bool)chkSoundOn.IsChecked;
			settings.AutoSnap = (bool)chkSnap.IsChecked;
			settings.LightFollow = (bool)chkLightEyes.IsChecked;
			settings.Balloon = (bool)chkBaloon.IsChecked;
			settings.StumpMenu = (bool)chkSoundDlg.IsChecked;
			settings.ObjectTextBillboard = (bool)toggleTextBillBoard.IsChecked;
			// Any other index, including -1, leaves the stored perspective unchanged.
			int index = cmbPerspective.SelectedIndex;
			switch (index)
			{
				case 0:
					settings.Perspective = PersMode.e_PersWeak;
					break;
				case 1:
					settings.Perspective = PersMode.e_PersMedium;
					break;
				case 2:
					settings.Perspective = PersMode.e_PersStrong;
					break;
			}
			// form size
			if (WindowState != WindowState.Maximized && WindowState != WindowState.Minimized)
			{
				settings.FormHeight = (int)Height;
				settings.FormWidth = (int)Width;
				settings.FormLeft = (int)Left;
				settings.FormTop = (int)Top;
			}
			settings.WindowState = (int)WindowState;
			// A minimised state is saved as normal, so the next start does not open minimised.
			if (settings.WindowState == (int)WindowState.Minimized)
			{
				settings.WindowState = (int)WindowState.Normal;
			}
			App app = Application.Current as App;
			settings.Culture = app.curCulture.Name;
			// save xml
			settings.SaveToXmlFile();
			// GL resources are freed only after the settings file has been written.
			ReleaseDC(glControl.Handle, deviceContext);
			for (int i = 0; i < 4; i++)
			{
				OpenTK.Graphics.OpenGL.GL.DeleteTexture(textures[i]);
			}
			OpenTK.Graphics.OpenGL.GL.DeleteTexture(pictureTexture);
			graphicsResources.Dispose();
			if (hotKeysRegistered)
			{
				foreach (HotKeyMonitoring item in hotKeyMonitoring)
				{
					item.Dispose();
				}
			}
			if (System.IO.File.Exists(backupFilePath))
			{
				System.IO.File.Delete(backupFilePath);
			}
			if (remoteReceiver != null)
			{
				remoteReceiver = null;
			}
		}
		/// <summary>
		/// Sets up GL. It takes the control's device context, builds the font, enables stenciling,
		/// uploads the textures, and hands the context to each renderer. It then fills the info
		/// panels and starts the startup timer unless in debug mode. isGlInitialized is set first,
		/// which lets OnRemoteMessageTimer begin processing. Any exception is logged and rethrown.
		/// </summary>
		private void InitializeRendering(object sender, EventArgs e)
		{
			try
			{
				isGlInitialized = true;
				deviceContext = GetDC(glControl.Handle);
				fontRenderer.hDC = deviceContext;
				// font generate
				fontRenderer.GenarateFontAlphabet(StringTable.dgo(), 20, 500);

				OpenTK.Graphics.OpenGL.GL.Enable(OpenTK.Graphics.OpenGL.EnableCap.StencilTest);
				OpenTK.Graphics.OpenGL.GL.ClearStencil(0);
				// -1 sets every bit of the stencil write mask.
				OpenTK.Graphics.OpenGL.GL.StencilMask(-1);

				// for shape-texture
				glControl.MakeCurrent();
				OpenTK.Graphics.OpenGL.GL.ClearColor(glControl.BackColor);
				for (int i = 0; i < 5; i++)
				{
					// for screw texture
					textures[i] = OpenTK.Graphics.OpenGL.GL.GenTexture();
					OpenTK.Graphics.OpenGL.GL.BindTexture(OpenTK.Graphics.OpenGL.TextureTarget.Texture2D, textures[i]);
					// instance of bitmap file
					System.Drawing.Bitmap textureBitmap = new System.Drawing.Bitmap(System.IO.Path.GetDirectoryName(WinForms.Application.ExecutablePath) + StringTable.ctg() + TextureCatalog.texFiles[i]);
					// Rotating 180 degrees and flipping on X flips the image vertically, matching
					// GL's bottom-up row order.
					textureBitmap.RotateFlip(System.Drawing.RotateFlipType.Rotate180FlipX);
					// texture information generate
					System.Drawing.Imaging.BitmapData data = textureBitmap.LockBits(new System.Drawing.Rectangle(0, 0, textureBitmap.Width, textureBitmap.Height), System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format32bppArgb);

					// The locked pixels are 32bpp ARGB, which sits in memory as BGRA bytes; that
					// is why Bgra is the source format.
					OpenTK.Graphics.OpenGL.GL.TexImage2D(OpenTK.Graphics.OpenGL.TextureTarget.Texture2D, 0, OpenTK.Graphics.OpenGL.PixelInternalFormat.Rgba, data.Width, data.Height, 0, OpenTK.Graphics.OpenGL.PixelFormat.Bgra, OpenTK.Graphics.OpenGL.PixelType.UnsignedByte, data.Scan0);
					textureBitmap.Dispose();
				}
				modeler.LoadTexture();
				sceneRenderer.SetHDC(deviceContext);
				labelRenderer.SetHDC(deviceContext);
				backgroundRenderer.SetTexture(deviceContext, settings.SceneBackgroundMode);

				balloon.LoadTexture();
				balloon.DrawType = BalloonType.typeNone;
				balloon.InputWindowSetting(this, glControl);
				dimensionRenderer.SetHDC(deviceContext);
				dimensionRenderer.LoadTexture();
				iconRenderer.LoadTexture();
				m_PrintPreview.LoadTexture();
				ApplySceneSettings();
				ShowSystemInfo();
				ShowUserInfo();
				if ((Application.Current as App).DebugMode is false)
				{
					startupTimer.Enabled = true;
				}
				// The saved window state is applied only after GL setup has finished.
				WindowState = (WindowState)settings.WindowState;
			}
			catch (Exception ex)
			{
				Logger.GetInstance().WriteException(new Exception(ex.ToString()));
				throw;
			}
		}
	}
}
