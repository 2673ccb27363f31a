/*
 * Handles the main window's ribbon and panel events. These cover mouse-wheel nudging of numeric
 * boxes, display toggles, field-of-view presets, switching between draw, walkthrough and
 * real-print modes, printer setup, boolean operations on the selected solids, and drag-reordering
 * of the layer list. Mode changes go from the draw-mode combo box into ApplyDrawingMode, which
 * edits a copy of the camera, reconfigures tabs and preset choices, renders, and only then writes
 * the copy back through its ref parameter. Boolean operations turn each eligible selected object
 * into a Net3dBool solid with ToSolidCopy and fold the solids with ComputeBooleanSolid; a
 * successful result becomes a new ModelSource that is then the only selection. The measure values
 * use 999999 as an "unset" marker, which OnMeasureCleared writes and OnMeasureSentinelCheck turns
 * back into zero.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing.Printing;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Markup;
using System.Windows.Media;
using OpenTK;
using Net3dBool;
using App.Strings;
using caDiy3D.Properties;

namespace caDiy3D
{
	/// <summary>
	/// Interaction logic for MainWindow.xaml
	/// </summary>
	public partial class MainWindow : Fluent.RibbonWindow, IComponentConnector, IStyleConnector
	{
		/// <summary>
		/// Each wheel notch moves the value by a fixed step in the wheel's direction, whatever the
		/// size of Delta. The parsed text is divided by 1000 first, so a step of 0.0005 is half of
		/// one unit of the text: "12" becomes 0.012 and then 0.0125 on an upward notch. With no
		/// selection, a zero Delta or unparsable text, the method returns without setting Handled,
		/// so the wheel event is left for other handlers.
		/// </summary>
		private void OnMmFineTextWheel(object sender, MouseWheelEventArgs e)
		{
			System.Windows.Controls.TextBox textBox = sender as System.Windows.Controls.TextBox;
			if (this.selectedObjects.Count == 0)
			{
				return;
			}
			if (e.Delta == 0)
			{
				return;
			}
			if (textBox != null)
			{
				float length = 0f;
				if (!UnitConverter.GetText2Float(textBox.Text, ref length))
				{
					return;
				}
				length = length / 1000f;
				if (0 < e.Delta)
				{
					length += 0.0005f;
				}
				else
				{
					length -= 0.0005f;
				}
				if (e.Delta != 0)
				{
					// The status line and the box show the same new value. The balloon is switched
					// to its empty type at full rate before the length is applied.
					this.operationInfo.Infomation = UnitConverter.f2mmStrFull(length);
					this.balloon.DrawType = BalloonType.typeEmpty;
					this.balloon.DrawRate = 100;
					textBox.Text = UnitConverter.f2mmStrFullmm(length);
					e.Handled = true;
					this.ApplyLengthInput(false, textBox);
				}
			}
		}

		/// <summary>
		/// Steps the box value by 0.5 in the text's own units, with no scaling. measureValue is
		/// increased by the whole new box value, not by the step: with measureValue 10 and a box
		/// showing 3, an upward notch shows 3.5 and leaves measureValue at 13.5.
		/// </summary>
		private void OnOffsetTextWheel(object sender, MouseWheelEventArgs e)
		{
			System.Windows.Controls.TextBox textBox = sender as System.Windows.Controls.TextBox;
			if (this.selectedObjects.Count == 0)
			{
				return;
			}
			if (e.Delta == 0)
			{
				return;
			}
			if (textBox != null)
			{
				float boxValue = 0f;
				if (!UnitConverter.GetText2Float(textBox.Text, ref boxValue))
				{
					return;
				}
				if (0 < e.Delta)
				{
					boxValue += 0.5f;
				}
				else
				{
					boxValue -= 0.5f;
				}
				if (e.Delta != 0)
				{
					this.measureValue += boxValue;
					this.operationInfo.Infomation = string.Format(StringTable.ValueFormat(), this.measureValue);
					this.balloon.DrawType = BalloonType.typeEmpty;
					this.balloon.DrawRate = 100;
					textBox.Text = string.Format(StringTable.ValueFormat(), boxValue);
					e.Handled = true;
					// The stepped box value is handed to ApplyRotationInput with false as its
					// first argument, the same argument the other wheel handlers pass to their
					// Apply methods.
					this.ApplyRotationInput(false, textBox);
				}
			}
		}

		/// <summary>
		/// Steps by 0.1 per notch and passes the value to ApplyCutAngleInput. There is no early
		/// return for a zero Delta: such an event steps the local value down, but the Delta check
		/// below stops it from being written, so the box stays unchanged. The status line and
		/// balloon are not touched.
		/// </summary>
		private void OnTenthTextWheel(object sender, MouseWheelEventArgs e)
		{
			System.Windows.Controls.TextBox textBox = sender as System.Windows.Controls.TextBox;
			if (this.selectedObjects.Count == 0)
			{
				return;
			}
			if (textBox != null)
			{
				float angle = 0f;
				if (!UnitConverter.GetText2Float(textBox.Text, ref angle))
				{
					return;
				}
				if (0 < e.Delta)
				{
					angle += 0.1f;
				}
				else
				{
					angle -= 0.1f;
				}
				if (e.Delta != 0)
				{
					textBox.Text = string.Format(StringTable.ValueFormat(), angle);
					e.Handled = true;
					this.ApplyCutAngleInput(false, textBox);
				}
			}
		}

		/// <summary>
		/// Same half-unit step as OnMmFineTextWheel, except that the result is clamped at zero
		/// before it is shown and applied. For example, 0.0003 stepped down gives -0.0002, which
		/// becomes 0.
		/// </summary>
		private void OnMmTextWheelClamped(object sender, MouseWheelEventArgs e)
		{
			System.Windows.Controls.TextBox textBox = sender as System.Windows.Controls.TextBox;
			if (this.selectedObjects.Count == 0)
			{
				return;
			}
			if (e.Delta == 0)
			{
				return;
			}
			if (textBox != null)
			{
				float length = 0f;
				if (!UnitConverter.GetText2Float(textBox.Text, ref length))
				{
					return;
				}
				length = length / 1000f;
				if (0 < e.Delta)
				{
					length += 0.0005f;
				}
				else
				{
					length -= 0.0005f;
				}
				if (e.Delta != 0)
				{
					// Clamping comes before formatting, so the box, the status line and
					// ApplyNonNegativeLengthInput all get the same non-negative value.
					if (length < 0f)
					{
						length = 0f;
					}
					this.operationInfo.Infomation = UnitConverter.f2mmStrFull(length);
					this.balloon.DrawType = BalloonType.typeEmpty;
					this.balloon.DrawRate = 100;
					textBox.Text = UnitConverter.f2mmStrFullmm(length);
					e.Handled = true;
					this.ApplyNonNegativeLengthInput(false, textBox);
				}
			}
		}

		/// <summary>
		/// The box holds an integer step, not a size. A notch only moves it while it stays within
		/// -10 to 100, so parsed values outside that range only move back toward it: 150 stays 150
		/// going up but becomes 149 going down.
		/// </summary>
		private void OnFontSizeWheel(object sender, MouseWheelEventArgs e)
		{
			System.Windows.Controls.TextBox textBox = sender as System.Windows.Controls.TextBox;
			if (this.selectedObjects.Count == 0)
			{
				return;
			}
			if (textBox != null)
			{
				int sizeStep;
				if (!int.TryParse(textBox.Text, out sizeStep))
				{
					return;
				}
				if (0 < e.Delta)
				{
					if (sizeStep < 100)
					{
						sizeStep++;
					}
				}
				else
				{
					if (sizeStep > -10)
					{
						sizeStep--;
					}
				}
				if (e.Delta != 0)
				{
					// The result is written to fontSizeTextBox, whichever text box raised the
					// event.
					this.fontSizeTextBox.Text = sizeStep.ToString(StringTable.IntegerFormat());
					e.Handled = true;
					foreach (SceneObject obj in this.selectedObjects)
					{
						if (obj.ModelType == ModelType.eModelTypePicture)
						{
							PictureModel picture = (PictureModel)obj;
							// Font size is 60 plus 5 per step: step 0 gives 60, -10 gives 10 and
							// 100 gives 560. Only picture models are changed, and ResetText is
							// called after each change.
							picture.FontSize = 60 + 5 * sizeStep;
							picture.ResetText();
						}
					}
					// The model state is committed before the scene is redrawn.
					this.CommitModelState(false);
					this.RenderScene(RenderMode.RENDER_SCREEN, this.sceneObjects, this.camera, false);
				}
			}
		}

		/// <summary>
		/// The checks run in order, so if more than one button reads as checked, the wide button
		/// wins over the middle one and the middle one wins over the narrow one.
		/// </summary>
		private void OnFovPresetChecked(object sender, RoutedEventArgs e)
		{
			int presetIndex = 0;
			if (this.fovNarrowButton.IsChecked == true)
			{
				presetIndex = 0;
			}
			if (this.fovMiddleButton.IsChecked == true)
			{
				presetIndex = 1;
			}
			if (this.fovWideButton.IsChecked == true)
			{
				presetIndex = 2;
			}
			// Items for presets that the current mode hides are collapsed, so a button for such a
			// preset cannot change the combo box selection.
			if (((ComboBoxItem)this.fovComboBox.Items[presetIndex]).Visibility == System.Windows.Visibility.Visible)
			{
				this.fovComboBox.SelectedIndex = presetIndex;
			}
		}

		private void OnNoOpEvent(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Turns the 999999 "unset" marker back into zero for both measure values and hides the
		/// balloon. Values that are already real numbers are kept.
		/// </summary>
		private void OnMeasureSentinelCheck(object sender, EventArgs e)
		{
			if (this.measureValue == 999999f)
			{
				this.measureValue = 0f;
			}
			if (this.measureSubValue == 999999f)
			{
				this.measureSubValue = 0f;
			}
			this.balloon.DrawType = BalloonType.typeNone;
			this.balloon.DrawRate = 0;
		}

		/// <summary>
		/// Puts both measure values back to the 999999 marker, empties the status line, hides the
		/// balloon and redraws.
		/// </summary>
		private void OnMeasureCleared(object sender, EventArgs e)
		{
			this.measureSubValue = 999999f;
			this.measureValue = 999999f;
			this.operationInfo.Infomation = "";
			this.balloon.DrawType = BalloonType.typeNone;
			this.balloon.DrawRate = 0;
			this.RenderScene(RenderMode.RENDER_SCREEN, this.sceneObjects, this.camera, false);
		}

		/// <summary>
		/// Does not load the file itself. When the dialog returns true with a non-empty path, it
		/// raises the open flags and puts the path into the remote control's message text. The
		/// merge flag is only ever set to true here, never cleared.
		/// </summary>
		private void OnOpenFileClick2(object sender, RoutedEventArgs e)
		{
			// The wait cursor only covers building the list window, not the time the dialog is
			// open.
			this.Cursor = System.Windows.Input.Cursors.Wait;
			this.openListWindow = new OpenListWindow();
			this.Cursor = null;
			this.openListWindow.Owner = this;
			bool? flag = this.openListWindow.ShowDialog();
			if (flag == true && this.openListWindow.OpenFilePath != "")
			{
				this.fileOpenRequested = true;
				this.remoteOpenRequested = true;
				this.remoteControl.RemoteMessage.Text = this.openListWindow.OpenFilePath;
				flag = this.mergeCheckBox.IsChecked;
				if (flag == true)
				{
					this.mergeOnOpen = true;
				}
			}
		}

		/// <summary>
		/// Index 0 sets the normal style and index 1 sets the edge style on the eight solid model
		/// types; any other index changes nothing. A commit happens only if at least one style
		/// actually changed, but the scene is redrawn every time, except when the selection list is
		/// null.
		/// </summary>
		private void OnDrawStyleChanged(object sender, SelectionChangedEventArgs e)
		{
			bool styleChanged = false;
			if (this.selectedObjects == null)
			{
				return;
			}
			foreach (SceneObject obj in this.selectedObjects)
			{
				if ((obj.ModelType == ModelType.eModelTypeLumber || obj.ModelType == ModelType.eModelTypePineBoard || obj.ModelType == ModelType.eModelTypePlyWood || obj.ModelType == ModelType.eModelTypeCylinder || obj.ModelType == ModelType.eModelTypeRoundBoard || obj.ModelType == ModelType.eModelTypeDiyMaterial || obj.ModelType == ModelType.eModelTypePolygon || obj.ModelType == ModelType.eModelTypeBoolean) && this.drawStyleComboBox.SelectedIndex == 0 && obj.Style != ModelDrawStyle.eStyleNormal)
				{
					obj.Style = ModelDrawStyle.eStyleNormal;
					styleChanged = true;
				}
				else if ((obj.ModelType == ModelType.eModelTypeLumber || obj.ModelType == ModelType.eModelTypePineBoard || obj.ModelType == ModelType.eModelTypePlyWood || obj.ModelType == ModelType.eModelTypeCylinder || obj.ModelType == ModelType.eModelTypeRoundBoard || obj.ModelType == ModelType.eModelTypeDiyMaterial || obj.ModelType == ModelType.eModelTypePolygon || obj.ModelType == ModelType.eModelTypeBoolean) && this.drawStyleComboBox.SelectedIndex == 1 && obj.Style != ModelDrawStyle.eStyleEdge)
				{
					obj.Style = ModelDrawStyle.eStyleEdge;
					styleChanged = true;
				}
			}
			if (styleChanged)
			{
				this.CommitModelState(false);
			}
			this.RenderScene(RenderMode.RENDER_SCREEN, this.sceneObjects, this.camera, false);
		}

		/// <summary>
		/// An indeterminate check box is forced to false first, so the loop below sees only checked
		/// or unchecked.
		/// </summary>
		private void OnGroupCriteriaToggled(object sender, RoutedEventArgs e)
		{
			bool criteriaChanged = false;
			if (this.groupCriteriaCheckBox.IsChecked == null)
			{
				this.groupCriteriaCheckBox.IsChecked = new bool?(false);
			}
			if (this.selectedObjects == null)
			{
				return;
			}
			foreach (SceneObject obj in this.selectedObjects)
			{
				// Dimensions, protractors, comments, screws and pictures never take part in group
				// criteria.
				if (obj.ModelType != ModelType.eModelTypeDimension && obj.ModelType != ModelType.eModelTypeProtractor && obj.ModelType != ModelType.eModelTypeComment && obj.ModelType != ModelType.eModelTypeScrew && obj.ModelType != ModelType.eModelTypePicture)
				{
					if (this.groupCriteriaCheckBox.IsChecked == true)
					{
						// When checking, only objects already marked Criteria are promoted. When
						// unchecking, every eligible object is cleared and counted as a change,
						// even if it was already false.
						if (obj.Criteria)
						{
							obj.GroupCriteria = true;
							criteriaChanged = true;
						}
					}
					else
					{
						obj.GroupCriteria = false;
						criteriaChanged = true;
					}
				}
			}
			if (criteriaChanged)
			{
				// Selection state is refreshed before the redraw, and the commit comes last.
				this.UpdateSelectionState(true);
				this.RenderScene(RenderMode.RENDER_SCREEN, this.sceneObjects, this.camera, false);
				this.CommitModelState(false);
			}
		}

		private void OnShadowToggled(object sender, RoutedEventArgs e)
		{
			// IsChecked.Value throws on an indeterminate state. The check box and its status bar
			// toggle are kept in step by hand.
			bool shadowOn = this.shadowCheckBox.IsChecked.Value;
			this.sceneSettings.SceneShadowEnabled = shadowOn;
			this.shadowToggle.IsChecked = new bool?(shadowOn);
			this.RenderScene(RenderMode.RENDER_SCREEN, this.sceneObjects, this.camera, false);
		}

		private void OnFloorToggled(object sender, RoutedEventArgs e)
		{
			bool floorOn = this.floorCheckBox.IsChecked.Value;
			this.sceneSettings.SceneFloorEnabled = floorOn;
			this.floorToggle.IsChecked = new bool?(floorOn);
			this.RenderScene(RenderMode.RENDER_SCREEN, this.sceneObjects, this.camera, false);
		}

		private void OnOutlineToggled(object sender, RoutedEventArgs e)
		{
			bool outlineOn = this.outlineCheckBox.IsChecked.Value;
			this.sceneSettings.SceneOutlineEnabled = outlineOn;
			this.outlineToggle.IsChecked = new bool?(outlineOn);
			this.RenderScene(RenderMode.RENDER_SCREEN, this.sceneObjects, this.camera, false);
		}

		private void OnRenderRequested(object sender, RoutedEventArgs e)
		{
			this.RenderScene(RenderMode.RENDER_SCREEN, this.sceneObjects, this.camera, false);
		}

		/// <summary>
		/// The balloon is hidden when the box is unchecked. No redraw follows.
		/// </summary>
		private void OnHideToggled(object sender, RoutedEventArgs e)
		{
			this.balloon.IsHide = !this.balloonCheckBox.IsChecked.Value;
		}

		private void OnEnabledToggled(object sender, RoutedEventArgs e)
		{
			this.snapGuide.IsEnabled = this.guideCheckBox.IsChecked.Value;
			this.RenderScene(RenderMode.RENDER_SCREEN, this.sceneObjects, this.camera, false);
		}

		/// <summary>
		/// Mute is the inverse of the check box, while the control icon receives the check box
		/// value directly.
		/// </summary>
		private void OnMuteToggled(object sender, RoutedEventArgs e)
		{
			this.soundPlayer.IsMute = !this.soundCheckBox.IsChecked.Value;
			this.axControlIcon.IsSoundEnable = this.soundCheckBox.IsChecked.Value;
		}

		/// <summary>
		/// Index 1 gives 40 degrees and index 2 gives 65. Every other index, including -1 when
		/// nothing is selected, falls back to 20 degrees and the narrow button.
		/// </summary>
		private void OnFovPresetChanged(object sender, SelectionChangedEventArgs e)
		{
			switch (this.fovComboBox.SelectedIndex)
			{
			case 1:
				this.camera.fov = 40.0;
				this.fovMiddleButton.IsChecked = new bool?(true);
				break;
			case 2:
				this.camera.fov = 65.0;
				this.fovWideButton.IsChecked = new bool?(true);
				break;
			default:
				this.camera.fov = 20.0;
				this.fovNarrowButton.IsChecked = new bool?(true);
				break;
			}
			this.RenderScene(RenderMode.RENDER_SCREEN, this.sceneObjects, this.camera, false);
		}

		/// <summary>
		/// Only indexes 0, 1 and 2 map to draw, walkthrough and real-print mode; any other index is
		/// ignored. m_Camera is passed by ref, so ApplyDrawingMode replaces it with the camera it
		/// builds.
		/// </summary>
		private void OnDrawModeSelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			int selectedIndex = this.drawModeComboBox.SelectedIndex;
			if (selectedIndex == 0)
			{
				this.ApplyDrawingMode(DrawingOperationMode.DrawMode, ref this.m_Camera);
				return;
			}
			if (selectedIndex == 1)
			{
				this.ApplyDrawingMode(DrawingOperationMode.WalkthroughMode, ref this.m_Camera);
				return;
			}
			if (selectedIndex != 2)
			{
				return;
			}
			this.ApplyDrawingMode(DrawingOperationMode.RealPrintMode, ref this.m_Camera);
		}

		/// <summary>
		/// In walkthrough mode, or when there is no layer list, all three buttons are disabled.
		/// Moving and ordering need at least two layers. Select needs a selected LayerListItem that
		/// CanSelectLayer accepts.
		/// </summary>
		private void UpdateLayerButtons(DrawingOperationMode mode)
		{
			bool canMoveLayers = false;
			bool canSelect = false;
			if (mode != DrawingOperationMode.WalkthroughMode)
			{
				if (this.layerListBox != null)
				{
					if (this.layerListBox.Items.Count >= 2)
					{
						canMoveLayers = true;
					}
					if (this.layerListBox.Items.Count > 0 && this.layerListBox.SelectedItem != null)
					{
						LayerListItem layerItem = this.layerListBox.SelectedItem as LayerListItem;
						canSelect = this.CanSelectLayer(layerItem);
					}
				}
			}
			this.layerMoveButton.IsEnabled = canMoveLayers;
			this.layerOrderButton.IsEnabled = canMoveLayers;
			this.layerSelectButton.IsEnabled = canSelect;
		}

		private void UpdateFigureModeVisibility()
		{
			// The panel is only shown or collapsed when the running assembly's product major
			// version is 2. For any other version its visibility is left as it is.
			FileVersionInfo versionInfo = FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);
			if (versionInfo.ProductMajorPart != 2)
			{
				return;
			}
			this.figureModePanel.Visibility = ((this.viewState.IsFigureMode != true) ? System.Windows.Visibility.Collapsed : System.Windows.Visibility.Visible);
		}

		/// <summary>
		/// Works on a copy of targetCamera and assigns the copy back only after rendering, so the
		/// caller's camera is replaced as a whole at the end.
		/// </summary>
		private void ApplyDrawingMode(DrawingOperationMode mode, ref ViewCamera targetCamera)
		{
			ViewCamera newCamera = new ViewCamera(targetCamera);
			if (mode == DrawingOperationMode.WalkthroughMode)
			{
				// The camera is repositioned only when it is not already in camera viewing, so
				// re-entering walkthrough keeps the current walking position.
				if (newCamera.ViewingMode != ViewingMode.eViewingCamera)
				{
					newCamera.RealPrintFrameMode = false;
					newCamera.viewMode = ViewMode.eViewPerspective;
					Vector3d vCenter = newCamera.vCenter;
					// The centre is dropped to height 0 and the elevation set to 8 before
					// Position(). The slider's eye height is applied after Position(), so it is
					// the last write to the Y coordinate. The slider value is divided by 100, so
					// 160 gives 1.6.
					vCenter.Y = 0.0;
					newCamera.vCenter = vCenter;
					newCamera.phai = 8.0;
					newCamera.Position();
					newCamera.ViewingMode = ViewingMode.eViewingCamera;
					newCamera.fov = 65.0;
					Vector3d vPosition = newCamera.vPosition;
					vPosition.Y = this.eyeHeightSlider.Value / 100.0;
					newCamera.vPosition = vPosition;
					this.ApplyCamera(newCamera);
				}
				this.drawToolsGroup.Visibility = System.Windows.Visibility.Hidden;
				this.editToolsGroup.Visibility = System.Windows.Visibility.Hidden;
				this.drawTab.IsEnabled = false;
				if (this.sidePanel.Visibility == System.Windows.Visibility.Visible)
				{
					this.sidePanel.Visibility = System.Windows.Visibility.Collapsed;
				}
				this.viewTab.IsSelected = true;
				this.printGroup.IsEnabled = false;
				this.fovComboBox.SelectedIndex = 2;
				this.mergeCheckBox.IsEnabled = false;
				this.viewState.IsFigureMode = false;
				// Walkthrough clears the selection and every object's hot flag, and resets the hot
				// index, before the selection controls are refreshed.
				foreach (SceneObject selected in this.selectedObjects)
				{
					selected.Selected = false;
				}
				this.selectedObjects.Clear();
				foreach (SceneObject current in this.sceneObjects)
				{
					current.Hot = false;
				}
				this.hotIndex = 0;
				this.hotObject = null;
				this.RefreshSelectionControls();
			}
			else
			{
				if (mode == DrawingOperationMode.RealPrintMode)
				{
					// Real-print mode resets the camera only when the print frame is off or the
					// camera comes from walkthrough. An eye camera that already has the frame
					// keeps its settings.
					if (!newCamera.RealPrintFrameMode || newCamera.ViewingMode == ViewingMode.eViewingCamera)
					{
						newCamera.fov = 20.0;
						newCamera.ViewingMode = ViewingMode.eViewingEye;
						newCamera.RealPrintFrameMode = true;
						this.ApplyCamera(newCamera);
						this.fovComboBox.SelectedIndex = 0;
					}
				}
				if (mode == DrawingOperationMode.DrawMode)
				{
					// Draw mode resets the camera only when the frame is on or the camera comes
					// from walkthrough, then turns the frame off and goes back to the narrow 20
					// degree preset.
					if (newCamera.RealPrintFrameMode || newCamera.ViewingMode == ViewingMode.eViewingCamera)
					{
						newCamera.fov = 20.0;
						newCamera.ViewingMode = ViewingMode.eViewingEye;
						newCamera.RealPrintFrameMode = false;
						this.ApplyCamera(newCamera);
						this.fovComboBox.SelectedIndex = 0;
					}
				}
				this.drawTab.IsEnabled = true;
				// The object list that walkthrough collapsed comes back.
				this.sidePanel.Visibility = System.Windows.Visibility.Visible;
				this.UpdateHistoryVisibility();
				this.drawTab.IsSelected = true;
				this.printGroup.IsEnabled = true;
				this.mergeCheckBox.IsEnabled = true;
				this.viewState.IsFigureMode = true;
			}
			// Runs after IsFigureMode has been set above, so the panel follows the new mode.
			this.UpdateFigureModeVisibility();
			this.UpdateLayerButtons(mode);
			// The combo box must hold at least three ComboBoxItem entries, in narrow, middle and
			// wide order, or these casts and indexes fail.
			ComboBoxItem narrowItem = (ComboBoxItem)this.fovComboBox.Items[0];
			ComboBoxItem middleItem = (ComboBoxItem)this.fovComboBox.Items[1];
			ComboBoxItem wideItem = (ComboBoxItem)this.fovComboBox.Items[2];
			// Each mode allows only some presets: walkthrough allows just wide, real print just
			// narrow, and draw mode all three. Both the combo items and the matching buttons
			// follow this.
			if (mode == DrawingOperationMode.WalkthroughMode)
			{
				narrowItem.Visibility = System.Windows.Visibility.Collapsed;
				middleItem.Visibility = System.Windows.Visibility.Collapsed;
				wideItem.Visibility = System.Windows.Visibility.Visible;
				this.fovNarrowButton.IsEnabled = false;
				this.fovMiddleButton.IsEnabled = false;
				this.fovWideButton.IsEnabled = true;
			}
			else
			{
				if (mode == DrawingOperationMode.RealPrintMode)
				{
					narrowItem.Visibility = System.Windows.Visibility.Visible;
					middleItem.Visibility = System.Windows.Visibility.Collapsed;
					wideItem.Visibility = System.Windows.Visibility.Collapsed;
					this.fovNarrowButton.IsEnabled = true;
					this.fovMiddleButton.IsEnabled = false;
					this.fovWideButton.IsEnabled = false;
				}
				else
				{
					narrowItem.Visibility = System.Windows.Visibility.Visible;
					middleItem.Visibility = System.Windows.Visibility.Visible;
					wideItem.Visibility = System.Windows.Visibility.Visible;
					this.fovNarrowButton.IsEnabled = true;
					this.fovMiddleButton.IsEnabled = true;
					this.fovWideButton.IsEnabled = true;
				}
			}
			this.RenderScene(RenderMode.RENDER_SCREEN, this.sceneObjects, this.camera, false);
			targetCamera = new ViewCamera(newCamera);
		}

		/// <summary>
		/// When drawModeLocked is set, resetOnly only resets the camera fields to draw-mode
		/// defaults without touching the UI. Otherwise the locked path applies draw mode in full.
		/// </summary>
		private void SyncDrawModeSelector(ref ViewCamera targetCamera, bool resetOnly)
		{
			if (this.drawModeLocked)
			{
				if (resetOnly)
				{
					targetCamera.fov = 20.0;
					targetCamera.RealPrintFrameMode = false;
					targetCamera.ViewingMode = ViewingMode.eViewingEye;
					return;
				}
				this.ApplyDrawingMode(DrawingOperationMode.DrawMode, ref targetCamera);
				return;
			}
			else
			{
				// When not locked, the combo box index is set from the camera: camera viewing
				// gives 1, a real-print frame gives 2, and anything else gives 0. With resetOnly
				// set, nothing happens on this path.
				if (!resetOnly)
				{
					if (targetCamera.ViewingMode == ViewingMode.eViewingCamera)
					{
						this.drawModeComboBox.SelectedIndex = 1;
						return;
					}
					if (targetCamera.RealPrintFrameMode)
					{
						this.drawModeComboBox.SelectedIndex = 2;
						return;
					}
					this.drawModeComboBox.SelectedIndex = 0;
				}
				return;
			}
		}

		private void OnShowWindowClick(object sender, RoutedEventArgs e)
		{
			this.subWindow.Owner = this;
			// A minimized sub-window is restored instead of shown again.
			if (this.subWindow.WindowState == System.Windows.WindowState.Minimized)
			{
				this.subWindow.WindowState = System.Windows.WindowState.Normal;
				return;
			}
			this.subWindow.Show();
		}

		public static System.Windows.Forms.DialogResult ShowPrinterProperties(IntPtr hwnd, PrintDocument pd)
		{
			return MainWindow.PrinterDialog.ShowProperties(hwnd, pd);
		}

		/// <summary>
		/// After the printer dialog returns OK, the printable area and the paper rectangle are read
		/// again, and orientation index 0 is chosen for landscape and 1 for portrait.
		/// </summary>
		private void OnPrinterSetupClick(object sender, RoutedEventArgs e)
		{
			WindowInteropHelper windowInteropHelper = new WindowInteropHelper(this);
			if (MainWindow.ShowPrinterProperties(windowInteropHelper.Handle, this.printDocument) == System.Windows.Forms.DialogResult.OK)
			{
				this.printableArea = this.printDocument.PrinterSettings.DefaultPageSettings.PrintableArea;
				this.paperBounds = new System.Drawing.Rectangle(0, 0, this.printDocument.PrinterSettings.DefaultPageSettings.PaperSize.Width, this.printDocument.PrinterSettings.DefaultPageSettings.PaperSize.Height);
				this.orientationComboBox.SelectedIndex = (this.printDocument.PrinterSettings.DefaultPageSettings.Landscape ? 0 : 1);
				// Only print entries whose camera is in real-print frame mode are resized to the
				// new area, orientation and scale. The selected page is then shown again.
				foreach (PrintListItem printListItem in this.printListBox.Items)
				{
					if (printListItem.Camera.RealPrintFrameMode)
					{
						printListItem.Camera.SetRealSize(this.printableArea, this.orientationComboBox.SelectedIndex, this.scaleComboBox.SelectedIndex);
					}
				}
				this.ShowPrintPage(this.printListBox.SelectedIndex);
			}
		}

		private void OnRefreshClick(object sender, RoutedEventArgs e)
		{
			this.ShowSaveAsDialog();
		}

		/// <summary>
		/// The eight radio buttons pair up with four text boxes. For the button at position i,
		/// Operation becomes operationIndexes[i] + 1 and the matching box gets focus. For example,
		/// opRadio5 is at position 4, which maps to 2, so Operation becomes 3 and opTextBox3 is
		/// focused.
		/// </summary>
		private void OnViewRadioMouseDown(object sender, MouseEventArgs e)
		{
			System.Windows.Controls.RadioButton radioButton = sender as System.Windows.Controls.RadioButton;
			if (radioButton != null)
			{
				System.Windows.Controls.RadioButton[] radioButtons = new System.Windows.Controls.RadioButton[]
				{
					this.opRadio1,
					this.opRadio2,
					this.opRadio3,
					this.opRadio4,
					this.opRadio5,
					this.opRadio6,
					this.opRadio7,
					this.opRadio8
				};
				System.Windows.Controls.TextBox[] textBoxes = new System.Windows.Controls.TextBox[]
				{
					this.opTextBox1,
					this.opTextBox2,
					this.opTextBox3,
					this.opTextBox4
				};
				int[] operationIndexes = new int[]
				{
					0,
					0,
					1,
					1,
					2,
					2,
					3,
					3
				};
				for (int i = 0; i < radioButtons.Count<System.Windows.Controls.RadioButton>(); i++)
				{
					if (radioButton == radioButtons[i])
					{
						this.operationInfo.Operation = operationIndexes[i] + 1;
						textBoxes[operationIndexes[i]].Focus();
						this.HighlightOperationButton();
						break;
					}
				}
			}
		}

		/// <summary>
		/// Needs at least two selected objects, and the button's Tag picks the operation. The
		/// window is disabled and a progress window is shown until the end. An exception in between
		/// would leave the window disabled.
		/// </summary>
		private void OnBooleanOperationClick(object sender, RoutedEventArgs e)
		{
			Fluent.Button button = (Fluent.Button)sender;
			if (this.selectedObjects == null || this.selectedObjects.Count<SceneObject>() < 2)
			{
				this.screenMessage = Properties.Resources.MainWindowscreenMsgProc2;
				this.RenderScene(RenderMode.RENDER_SCREEN, this.sceneObjects, this.camera, false);
				return;
			}
			ModelType modelType = ModelType.eModelTypeLumber;
			SceneObject baseObject = null;
			SceneObject otherObject = null;
			Solid solid = new Solid();
			string operationTag = button.Tag.ToString();
			string operationTitle = button.Header.ToString();
			bool criteriaIsBase = false;
			base.IsEnabled = false;
			ProgressWindow progressWindow = new ProgressWindow();
			progressWindow.Owner = this;
			progressWindow.Title = operationTitle;
			progressWindow.Show();
			// The first GroupCriteria object that converts to a solid becomes the base. Its model
			// type comes from OriginalModelType when it is a ModelSource. Without such an object,
			// the first convertible object in selection order becomes the base below.
			foreach (SceneObject current in this.selectedObjects)
			{
				if (current.GroupCriteria)
				{
					SceneObject criteriaCopy = this.ToSolidCopy(current);
					if (criteriaCopy != null)
					{
						baseObject = new SceneObject(criteriaCopy);
						solid = baseObject.ConvertCadiyToNet3dBoolSolid(null);
						criteriaIsBase = true;
						ModelSource booleanModel = current as ModelSource;
						if (booleanModel != null)
						{
							modelType = booleanModel.OriginalModelType;
							break;
						}
						modelType = current.ModelType;
						break;
					}
				}
			}
			// For union and difference, each later object is folded into the running solid from
			// left to right. With base A and operands B and C, difference gives (A − B) − C.
			if (operationTag != StringTable.IntersectionTag())
			{
				foreach (SceneObject part in this.selectedObjects)
				{
					// criteriaIsBase lets the loop skip the first GroupCriteria object it meets
					// once, since that object is already the base. Later GroupCriteria objects are
					// processed as operands.
					if (criteriaIsBase && part.GroupCriteria)
					{
						criteriaIsBase = false;
					}
					else
					{
						SceneObject copy = this.ToSolidCopy(part);
						if (copy != null)
						{
							if (baseObject == null)
							{
								baseObject = new SceneObject(copy);
								solid = baseObject.ConvertCadiyToNet3dBoolSolid(null);
								ModelSource booleanModel2 = part as ModelSource;
								if (booleanModel2 != null)
								{
									modelType = booleanModel2.OriginalModelType;
								}
								else
								{
									modelType = part.ModelType;
								}
							}
							else
							{
								otherObject = new SceneObject(copy);
								if (otherObject != null)
								{
									// Each operand is converted with the base object as its
									// reference argument, while the base itself was converted with
									// null.
									Solid rightSolid = otherObject.ConvertCadiyToNet3dBoolSolid(baseObject);
									solid = this.ComputeBooleanSolid(solid, rightSolid, operationTag);
									if (global.cancel)
									{
										break;
									}
								}
							}
						}
					}
				}
			}
			else
			{
				// Intersection is computed per operand against the base alone and the results are
				// unioned: A ∩ B combined with A ∩ C, not A ∩ B ∩ C.
				List<Solid> intersections = new List<Solid>();
				foreach (SceneObject part in this.selectedObjects)
				{
					if (criteriaIsBase && part.GroupCriteria)
					{
						criteriaIsBase = false;
					}
					else
					{
						SceneObject copy = this.ToSolidCopy(part);
						if (copy != null)
						{
							if (baseObject == null)
							{
								baseObject = new SceneObject(copy);
								solid = baseObject.ConvertCadiyToNet3dBoolSolid(null);
								ModelSource booleanModel3 = part as ModelSource;
								if (booleanModel3 != null)
								{
									modelType = booleanModel3.OriginalModelType;
								}
								else
								{
									modelType = part.ModelType;
								}
							}
							else
							{
								otherObject = new SceneObject(copy);
								if (otherObject != null)
								{
									Solid rightSolid = otherObject.ConvertCadiyToNet3dBoolSolid(baseObject);
									intersections.Add(this.ComputeBooleanSolid(solid, rightSolid, operationTag));
									if (global.cancel)
									{
										break;
									}
								}
							}
						}
					}
				}
				solid = null;
				// Intersections that came out empty are skipped. If every piece is empty, solid
				// stays null and the result is converted from an empty solid.
				foreach (Solid piece in intersections)
				{
					if (piece.getIndices().Count<int>() != 0 && piece.getVertices().Count<Point3d>() != 0)
					{
						if (solid == null)
						{
							solid = piece;
						}
						else
						{
							solid = this.ComputeBooleanSolid(solid, piece, StringTable.UnionTag());
							if (global.cancel)
							{
								break;
							}
						}
					}
				}
			}
			// otherObject stays null when fewer than two selected objects could be converted. That
			// case, like a cancel, clears the selection and shows the message instead of producing
			// a result.
			if (otherObject == null || global.cancel)
			{
				foreach (SceneObject obj in this.sceneObjects)
				{
					obj.Selected = false;
				}
				this.selectedObjects.Clear();
				this.UpdateSelectionState(true);
				this.screenMessage = Properties.Resources.MainWindowscreenMsgProc2;
			}
			else
			{
				// The result starts as a copy of the base object and then takes the computed mesh.
				// If the mesh has no faces, the user is warned and nothing is added.
				ModelSource result = new ModelSource(baseObject);
				result.ConvertNet3dBoolSolidToCadiy(solid ?? new Solid());
				if (result.MeshFaceInfo == null || result.MeshFaceInfo.Count<FaceInfo>() == 0)
				{
					foreach (SceneObject obj in this.sceneObjects)
					{
						obj.Selected = false;
					}
					this.selectedObjects.Clear();
					this.UpdateSelectionState(true);
					System.Windows.MessageBox.Show(Properties.Resources.MainWindowscreenMsgProc1, Properties.Resources.mainmsgTtlConf, MessageBoxButton.OK, MessageBoxImage.Exclamation);
				}
				else
				{
					// A successful result gets the recorded original type, group 0 and a fresh
					// sequence number. It is added, made the only selection and registered. The
					// aggregate list is refreshed and the move mode is selected before the commit.
					result.OriginalModelType = modelType;
					result.GroupID = 0;
					result.UniqueID = this.NextSequenceNumber();
					foreach (SceneObject obj in this.sceneObjects)
					{
						obj.Selected = false;
					}
					this.sceneObjects.Add(result);
					result.Selected = true;
					this.selectedObjects.Clear();
					this.selectedObjects.Add(result);
					this.UpdateSelectionState(true);
					this.RegisterModel(result);
					this.aggregateView.RefreshAggregateList(this.sceneObjects);
					this.operationInfo.Mode = ModelingMode.eModelingMove;
					this.moveModeButton.IsChecked = new bool?(true);
					this.CommitModelState(false);
				}
			}
			this.RenderScene(RenderMode.RENDER_SCREEN, this.sceneObjects, this.camera, false);
			progressWindow.Close();
			base.IsEnabled = true;
		}

		/// <summary>
		/// The modeller is built before the cancel check. A cancelled run, or a tag that matches
		/// none of the three operations, returns a new empty Solid.
		/// </summary>
		private Solid ComputeBooleanSolid(Solid left, Solid right, string operation)
		{
			BooleanModeller booleanModeller = new BooleanModeller(left, right);
			Solid solid = new Solid();
			if (global.cancel)
			{
				return solid;
			}
			if (operation == StringTable.UnionTag())
			{
				return booleanModeller.getUnion();
			}
			if (operation == StringTable.DifferenceTag())
			{
				return booleanModeller.getDifference();
			}
			if (operation == StringTable.IntersectionTag())
			{
				return booleanModeller.getIntersection();
			}
			return solid;
		}

		/// <summary>
		/// Returns null for every type other than the eight solid model types. Otherwise it returns
		/// a copy whose face data has been filled in for conversion.
		/// </summary>
		private SceneObject ToSolidCopy(SceneObject source)
		{
			if (source.ModelType != ModelType.eModelTypeLumber && source.ModelType != ModelType.eModelTypePineBoard && source.ModelType != ModelType.eModelTypePlyWood && source.ModelType != ModelType.eModelTypeCylinder && source.ModelType != ModelType.eModelTypeRoundBoard && source.ModelType != ModelType.eModelTypeDiyMaterial && source.ModelType != ModelType.eModelTypePolygon && source.ModelType != ModelType.eModelTypeBoolean)
			{
				return null;
			}
			SceneObject copy = new SceneObject(source);
			if (source.ModelType == ModelType.eModelTypeBoolean)
			{
				ModelSource booleanModel = source as ModelSource;
				List<Vector3> vertices = new List<Vector3>();
				// Vertices are copied into a new list before they are passed to
				// SetPolygonFaceInfo.
				foreach (Vector3 item in booleanModel.MeshVertex)
				{
					vertices.Add(item);
				}
				copy.SetPolygonFaceInfo(vertices, booleanModel.MeshFaceInfo);
			}
			else if (source.ModelType == ModelType.eModelTypeDiyMaterial)
			{
				// A DIY material that is not a _2xWireMesh is returned as the plain copy, without
				// face info being set here.
				_2xWireMesh wireMesh = source as _2xWireMesh;
				if (wireMesh != null)
				{
					List<Vector3> vertices = new List<Vector3>();
					foreach (Vector3 item in wireMesh.MeshVertex)
					{
						vertices.Add(item);
					}
					copy.SetPolygonFaceInfo(vertices, wireMesh.MeshFaceInfo);
				}
			}
			else if (source.ModelType == ModelType.eModelTypePolygon)
			{
				PolygonModel polygon = source as PolygonModel;
				// The polygon's library index is regenerated from its model name and stored on the
				// source object itself. A negative index means no model, so the method returns
				// null.
				polygon.ListPolygon = this.polygonLibrary.GenerateModel(polygon.ModelName);
				if (polygon.ListPolygon < 0)
				{
					return null;
				}
				MeshInfoItem meshItem = this.polygonLibrary.GetItem(polygon.ListPolygon);
				copy.SetPolygonFaceInfo(meshItem.MeshVertex, meshItem.MeshFaceInfo);
			}
			else
			{
				copy.SetOutlineFaceInfo();
			}
			return copy;
		}

		private void OnLayerItemMouseDown(object sender, MouseButtonEventArgs e)
		{
			// Remembers which item was pressed and where, relative to that item, so a move can
			// later tell a drag from a click.
			this.dragSourceItem = (sender as ListBoxItem);
			this.dragStartPoint = e.GetPosition(this.dragSourceItem);
		}

		private void OnLayerItemMouseUp(object sender, MouseButtonEventArgs e)
		{
			// If a drag took place, OnLayerItemMouseMove has already cleared dragSourceItem, so
			// only a plain click selects the item here.
			if (this.dragSourceItem != null)
			{
				this.dragSourceItem.IsSelected = true;
			}
			this.dragSourceItem = null;
		}

		private void OnLayerItemMouseMove(object sender, MouseEventArgs e)
		{
			System.Windows.Controls.ListBoxItem listBoxItem = sender as System.Windows.Controls.ListBoxItem;
			LayerListItem layerListItem = listBoxItem.Content as LayerListItem;
			// Items whose drag handle is hidden can never be dragged.
			if (layerListItem != null && layerListItem.DragHandle.Visibility == System.Windows.Visibility.Hidden)
			{
				return;
			}
			// The adorner check blocks a second drag from starting while one is running. The item
			// must be the one pressed, and it must have moved beyond the system's minimum drag
			// distance.
			if (e.LeftButton == MouseButtonState.Pressed && this.dragAdorner == null)
			{
				if (this.dragSourceItem == listBoxItem)
				{
					System.Windows.Point position = e.GetPosition(listBoxItem);
					if (System.Math.Abs(position.X - this.dragStartPoint.X) > SystemParameters.MinimumHorizontalDragDistance || System.Math.Abs(position.Y - this.dragStartPoint.Y) > SystemParameters.MinimumVerticalDragDistance)
					{
						this.layerListBox.AllowDrop = true;
						// The placeholder is a dashed grey rectangle half the item's height, used
						// as the drop marker.
						this.dropPlaceholder = new System.Windows.Shapes.Rectangle();
						this.dropPlaceholder.Height = listBoxItem.ActualHeight / 2.0;
						this.dropPlaceholder.Stretch = Stretch.Fill;
						this.dropPlaceholder.Fill = Brushes.LightGray;
						this.dropPlaceholder.Stroke = Brushes.Gray;
						this.dropPlaceholder.StrokeThickness = 1.0;
						this.dropPlaceholder.StrokeDashArray = new DoubleCollection
						{
							2.0
						};
						AdornerLayer adornerLayer = AdornerLayer.GetAdornerLayer(this.layerListBox);
						this.dragAdorner = new LayerDragAdorner(this.layerListBox, listBoxItem, 0.5, this.dragStartPoint);
						adornerLayer.Add(this.dragAdorner);
						// DoDragDrop blocks until the drop ends. The cleanup after it always
						// removes the placeholder and the adorner, and disables dropping again.
						DragDrop.DoDragDrop(listBoxItem, listBoxItem, System.Windows.DragDropEffects.Move);
						this.layerListBox.Items.Remove(this.dropPlaceholder);
						this.dropPlaceholder = null;
						adornerLayer.Remove(this.dragAdorner);
						this.dragAdorner = null;
						this.dragSourceItem = null;
						this.layerListBox.AllowDrop = false;
					}
				}
			}
		}
	}
}
