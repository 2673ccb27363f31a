/*
 * These are the main window's event handlers for the floor grid settings, for picture objects that
 * show an image or rendered text, for hiding and showing objects, for setting object lengths, for
 * the numeric value boxes and for a beam deflection calculator. Most handlers work on
 * m_PictureObjs, which holds the current selection, and can act on any scene object in it, not
 * just pictures. They follow one pattern: change the model, call CommitModelState only when
 * something actually changed, then redraw the scene with Render. The value-box handlers share
 * keyValue and addLength with each other, using 999999f as a reset marker that a later focus,
 * wheel or button event replaces with 0. They also share the per-box operation codes kept in
 * parallel arrays.
 */
using App.Strings;
using caDiy3D.Properties;
using OpenTK;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using FontStyle = System.Drawing.FontStyle;
using Path = System.IO.Path;

namespace caDiy3D
{
	public partial class MainWindow
	{
		/// <summary>
		/// Applies a preset floor grid pitch. Only indices below 5 are presets; index 5 is the
		/// entry that OnFloorGridPitchTextChanged selects for a typed value, so choosing it here
		/// changes nothing.
		/// </summary>
		private void OnFloorGridPitchChanged(object sender, SelectionChangedEventArgs e)
		{
			// SelectedItem can be null while the selection is being cleared, so the null check
			// below guards the cast result.
			ComboBoxItem comboBoxItem = (ComboBoxItem)this.floorPitch.SelectedItem;
			if (comboBoxItem != null && this.floorPitch.SelectedIndex < 5)
			{
				// Each Tag holds the pitch parsed with the invariant culture, so a decimal point
				// is read the same in every locale. For example, a Tag of "0.5" gives 0.5.
				this.m_sSetting.FloorGridPitch = float.Parse(comboBoxItem.Tag.ToString(), CultureInfo.InvariantCulture);
				// Shows the pitch scaled by 1000 and truncated to an int, so 0.5 is shown as 500.
				this.floorPitchUserValue.Text = string.Format(StringTable.csu(), (int)(this.m_sSetting.FloorGridPitch * 1000f));
				this.Render(MainWindow.RenderMode.RENDER_SCREEN, this.objects, this.m_Camera, false);
			}
		}

		/// <summary>
		/// Reads a pitch typed into the text box, in units 1000 times the stored pitch. Values
		/// below 250 are ignored.
		/// </summary>
		private void OnFloorGridPitchTextChanged(object sender, TextChangedEventArgs e)
		{
			float newValue;
			// The TryParse result isn't checked; text that fails to parse leaves 0, which the 250
			// limit below then rejects.
			float.TryParse(this.floorPitchUserValue.Text, out newValue);
			if (newValue < 250f)
			{
				return;
			}
			// Typing 300 stores 0.3.
			this.m_sSetting.FloorGridPitch = newValue / 1000f;
			// Selects index 5 first, then moves the selection to a preset whose Tag equals the new
			// pitch exactly. A typed value with no matching preset stays on index 5.
			this.floorPitch.SelectedIndex = 5;
			foreach (object obj in this.floorPitch.Items)
			{
				ComboBoxItem comboBoxItem = (ComboBoxItem)obj;
				if (float.Parse(comboBoxItem.Tag.ToString(), CultureInfo.InvariantCulture) == this.m_sSetting.FloorGridPitch)
				{
					this.floorPitch.SelectedItem = comboBoxItem;
					break;
				}
			}
			// Rewrites the box with the stored value in the same truncated-int form used for
			// presets.
			this.floorPitchUserValue.Text = string.Format(StringTable.csu(), (int)(this.m_sSetting.FloorGridPitch * 1000f));
			this.Render(MainWindow.RenderMode.RENDER_SCREEN, this.objects, this.m_Camera, false);
		}

		/// <summary>
		/// Stores the selected grid division count taken from the item's Tag and redraws.
		/// </summary>
		private void OnFloorGridDivChanged(object sender, SelectionChangedEventArgs e)
		{
			ComboBoxItem comboBoxItem = (ComboBoxItem)this.floorDiv.SelectedItem;
			this.m_sSetting.FloorGridDiv = int.Parse(comboBoxItem.Tag.ToString());
			this.Render(MainWindow.RenderMode.RENDER_SCREEN, this.objects, this.m_Camera, false);
		}

		/// <summary>
		/// Restores the default floor grid settings, then moves the sliders and both combo boxes to
		/// match them.
		/// </summary>
		private void OnResetFloorGridClick(object sender, RoutedEventArgs e)
		{
			this.m_sSetting.ResetFloorGrid();
			this.floorBright.Value = (double)this.m_sSetting.FloorMainGridBrightness;
			// The floorTreshold slider shows FloorSubGridBrightness.
			this.floorTreshold.Value = (double)this.m_sSetting.FloorSubGridBrightness;
			foreach (object obj in this.floorPitch.Items)
			{
				ComboBoxItem comboBoxItem = (ComboBoxItem)obj;
				// Finds the pitch preset whose invariant-culture Tag equals the reset pitch; if
				// none matches, the previous selection stays.
				if (float.Parse(comboBoxItem.Tag.ToString(), CultureInfo.InvariantCulture) == this.m_sSetting.FloorGridPitch)
				{
					this.floorPitch.SelectedItem = comboBoxItem;
					break;
				}
			}
			foreach (object divEntry in this.floorDiv.Items)
			{
				ComboBoxItem divItem = (ComboBoxItem)divEntry;
				// Division Tags are parsed as floats with the current culture and compared to the
				// integer FloorGridDiv.
				if (float.Parse(divItem.Tag.ToString()) == this.m_sSetting.FloorGridDiv)
				{
					this.floorDiv.SelectedItem = divItem;
					break;
				}
			}
			// Selecting combo items above can also fire their SelectionChanged handlers; this
			// final Render draws the fully reset state either way.
			this.Render(MainWindow.RenderMode.RENDER_SCREEN, this.objects, this.m_Camera, false);
		}

		/// <summary>
		/// Creates a new picture on the floor below the camera's center, configures it from the
		/// picture panel's controls, makes it the only selection and switches to move mode.
		/// </summary>
		private void OnAddPictureClick(object sender, RoutedEventArgs e)
		{
			this.cog2d.IsChecked = new bool?(false);
			this.cog3d.IsChecked = new bool?(false);
			// Stops here without creating anything when CanPnlPictureChanged returns false. Both
			// toggles above are unchecked either way.
			if (!this.CanPnlPictureChanged())
			{
				return;
			}
			Vector3 floorPoint = default(Vector3);
			// Y is set to 0 so the picture starts on the floor plane, under the camera's X and Z.
			floorPoint = new Vector3((float)this.m_Camera.vCenter.X, 0f, (float)this.m_Camera.vCenter.Z);
			PictureModel picture = new PictureModel();
			picture.SetHDC(this.m_hDC);
			picture.ResetText();
			picture.Location = floorPoint;
			// Places the picture on the top layer returned by GetMaxLayer and gives it the next
			// sequence number as its unique ID.
			picture.Layer = this.GetMaxLayer();
			picture.UniqueID = this.NextSequenceNumber();
			Vector3 axis = new Vector3(0f, -1f, 0f);
			// Rotates a quarter turn (π/2 radians) about the negative Y axis.
			picture.Quaternion = Quaternion.FromAxisAngle(axis, 1.5707964f);
			bool? isChecked = this.pnlPicture_cb_Frame.IsChecked;
			// A three-state checkbox can be null; it is forced to false first so that reading
			// .Value below can't throw.
			if (isChecked == null)
			{
				this.pnlPicture_cb_Frame.IsChecked = new bool?(false);
			}
			PictureModel frameVisibled = picture;
			isChecked = this.pnlPicture_cb_Frame.IsChecked;
			frameVisibled.FrameVisibled = isChecked.Value;
			bool? aspectRatioChecked = this.pnlPicture_cb_AspectRatioFixed.IsChecked;
			if (aspectRatioChecked == null)
			{
				this.pnlPicture_cb_AspectRatioFixed.IsChecked = new bool?(false);
			}
			PictureModel aspectRatioPicture = picture;
			aspectRatioChecked = this.pnlPicture_cb_AspectRatioFixed.IsChecked;
			aspectRatioPicture.AspectRatioFixed = aspectRatioChecked.Value;
			// Combo index 0 (or no selection) makes an image picture. Any other index makes a text
			// picture, which also takes its colour, style, background mode and font from the
			// panel.
			if (this.pnlPicture_cmbType.SelectedIndex <= 0)
			{
				picture.ImageMode = true;
			}
			else
			{
				picture.ImageMode = false;
				SolidColorBrush solidColorBrush = this.pnlPicture_rectColor.Fill as SolidColorBrush;
				if (solidColorBrush != null)
				{
					// Converts the WPF brush colour into a System.Drawing colour, channel by
					// channel, for the picture model.
					picture.ForeColor = System.Drawing.Color.FromArgb((int)solidColorBrush.Color.A, (int)solidColorBrush.Color.R, (int)solidColorBrush.Color.G, (int)solidColorBrush.Color.B);
				}
				FontStyle fontStyle = System.Drawing.FontStyle.Regular;
				isChecked = this.pnlPicture_cb_Bold.IsChecked;
				bool value = true;
				// A null (indeterminate) checkbox counts as unchecked here, so only an explicit
				// true adds the style bit.
				if (isChecked.GetValueOrDefault() == value && isChecked != null)
				{
					fontStyle |= System.Drawing.FontStyle.Bold;
				}
				isChecked = this.pnlPicture_cb_Italic.IsChecked;
				value = true;
				if (isChecked.GetValueOrDefault() == value && isChecked != null)
				{
					fontStyle |= System.Drawing.FontStyle.Italic;
				}
				picture.FontStyle = fontStyle;
				PictureModel backColorPicture = picture;
				isChecked = this.pnlPicture_cb_BackColorMode.IsChecked;
				value = true;
				backColorPicture.BackColorMode = (isChecked.GetValueOrDefault() == value && isChecked != null);
				if (this.pnlPicture_graphFont.SelectedIndex >= 0)
				{
					ComboBoxItem comboBoxItem = this.pnlPicture_graphFont.SelectedItem as ComboBoxItem;
					if (comboBoxItem != null)
					{
						// ResetText is called again after the font family changes so that the text
						// is rebuilt with the new font.
						picture.FontFamily = comboBoxItem.Content.ToString();
						picture.ResetText();
					}
				}
			}
			// Clears every existing selection so that only the new picture ends up selected.
			foreach (SceneObject sceneObject in this.objects)
			{
				sceneObject.Selected = false;
			}
			this.objects.Add(picture);
			picture.Selected = true;
			// The new picture becomes the whole current selection that the other panel handlers
			// act on.
			this.m_PictureObjs.Clear();
			this.m_PictureObjs.Add(picture);
			this.SetSelectedObjectUniqIDsWPFControl(true);
			this.m_3DCommon.Mode = ModelingMode.eModelingMove;
			this.cog3dMov.IsChecked = new bool?(true);
			this.m_Sound.Play(SoundType.SoundTypeDim);
			// Updates the font size display, then records an undo state for the added picture
			// before the redraw.
			this.SetPnlPictureFontSizeView(false);
			this.CommitModelState(false);
			this.Render(MainWindow.RenderMode.RENDER_SCREEN, this.objects, this.m_Camera, false);
		}

		/// <summary>
		/// Applies the chosen font family to each selected picture whose family differs, and
		/// rebuilds its text.
		/// </summary>
		private void OnPictureFontFamilyChanged(object sender, SelectionChangedEventArgs e)
		{
			bool changed = false;
			// m_PictureObjs is checked for null here, while several other handlers below only
			// check its Count.
			if (this.m_PictureObjs == null)
			{
				return;
			}
			if (this.pnlPicture_graphFont.SelectedIndex < 0)
			{
				return;
			}
			ComboBoxItem comboBoxItem = (ComboBoxItem)this.pnlPicture_graphFont.SelectedItem;
			foreach (SceneObject sceneObject in this.m_PictureObjs)
			{
				if (sceneObject.ModelType == ModelType.eModelTypePicture)
				{
					PictureModel picture = (PictureModel)sceneObject;
					// Comparing first avoids rebuilding text and committing a model state when the
					// family is already the same.
					if (picture.FontFamily != comboBoxItem.Content.ToString())
					{
						picture.FontFamily = comboBoxItem.Content.ToString();
						picture.ResetText();
						changed = true;
					}
				}
			}
			if (changed)
			{
				this.CommitModelState(false);
			}
			this.Render(MainWindow.RenderMode.RENDER_SCREEN, this.objects, this.m_Camera, false);
		}

		/// <summary>
		/// Lets the user pick an image file, then assigns it to every selected picture and rebuilds
		/// each one's texture.
		/// </summary>
		private void OnOpenImageClick(object sender, RoutedEventArgs e)
		{
			if (this.m_PictureObjs == null)
			{
				return;
			}
			System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog();
			openFileDialog.Filter = Properties.Resources.maindlgFilterOpenImage;
			openFileDialog.ShowDialog();
			// An empty FileName means the dialog was cancelled or closed without a choice.
			if (openFileDialog.FileName == "")
			{
				return;
			}
			this.btnPnlPicture_ChangeImage.Text = Path.GetFileName(openFileDialog.FileName);
			foreach (SceneObject sceneObject in this.m_PictureObjs)
			{
				if (sceneObject.ModelType == ModelType.eModelTypePicture)
				{
					PictureModel picture = (PictureModel)sceneObject;
					picture.ImagePath = openFileDialog.FileName;
					picture.CreateTextTexture();
					if (picture.ImageMode)
					{
						// For image pictures, SetLength is called with the aspect lock forced on,
						// keeping the current X size. The user's own lock setting is then
						// restored, and the resulting X and Z sizes are shown in the panel boxes.
						bool aspectRatioFixed = picture.AspectRatioFixed;
						picture.AspectRatioFixed = true;
						picture.SetLength(picture.Size.X, 0);
						picture.AspectRatioFixed = aspectRatioFixed;
						this.pnlPicture_xSize.Text = UnitConverter.f2mmStrFullmm(picture.Size.X);
						this.pnlPicture_zSize.Text = UnitConverter.f2mmStrFullmm(picture.Size.Z);
					}
				}
			}
			this.Render(MainWindow.RenderMode.RENDER_SCREEN, this.objects, this.m_Camera, false);
			// Unlike most handlers here, this one renders before it commits.
			this.CommitModelState(false);
		}

		/// <summary>
		/// Switches each selected picture between image mode (combo index 0) and text mode (index
		/// 1), marking its texture for rebuilding.
		/// </summary>
		private void OnImageModeChanged(object sender, RoutedEventArgs e)
		{
			bool changed = false;
			if (this.m_PictureObjs == null)
			{
				return;
			}
			foreach (SceneObject sceneObject in this.m_PictureObjs)
			{
				if (sceneObject.ModelType == ModelType.eModelTypePicture)
				{
					PictureModel picture = (PictureModel)sceneObject;
					if (this.pnlPicture_cmbType.SelectedIndex == 0 && !picture.ImageMode)
					{
						picture.ImageMode = true;
						picture.TextureChange = true;
						// When the aspect ratio is locked, switching to image mode records the
						// current Z/X ratio. For example, X 0.2 and Z 0.1 give 0.5.
						if (picture.AspectRatioFixed)
						{
							picture.AspectRatio = picture.Size.Z / picture.Size.X;
						}
						changed = true;
					}
					else if (this.pnlPicture_cmbType.SelectedIndex == 1 && picture.ImageMode)
					{
						picture.ImageMode = false;
						picture.TextureChange = true;
						changed = true;
					}
				}
			}
			// RefreshSelectionControls runs even when nothing changed, so the panel matches the
			// current selection.
			this.RefreshSelectionControls();
			if (changed)
			{
				this.CommitModelState(false);
			}
			this.Render(MainWindow.RenderMode.RENDER_SCREEN, this.objects, this.m_Camera, false);
		}

		/// <summary>
		/// While reDrawRestriction is set, a Fluent Button or ToggleButton raising this
		/// property-change event is immediately disabled again, keeping it locked.
		/// </summary>
		private void OnLockedButtonsStateChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			if (this.reDrawRestriction)
			{
				Type type = sender.GetType();
				// The match is on the exact runtime type, so a subclass of either button type
				// isn't affected.
				if (type == typeof(Fluent.Button))
				{
					((Fluent.Button)sender).IsEnabled = false;
					return;
				}
				if (type == typeof(Fluent.ToggleButton))
				{
					((Fluent.ToggleButton)sender).IsEnabled = false;
				}
			}
		}

		/// <summary>
		/// While isSelectedBalloonsSetRestriction is set, forces a Fluent Button of that exact type
		/// back to disabled whenever this event fires.
		/// </summary>
		private void OnButtonEnabledStateChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			if (this.isSelectedBalloonsSetRestriction && sender.GetType() == typeof(Fluent.Button))
			{
				((Fluent.Button)sender).IsEnabled = false;
			}
		}

		/// <summary>
		/// Sets or clears the bold bit on each selected picture from the bold checkbox, keeping
		/// each picture's own italic bit.
		/// </summary>
		private void OnBoldCheckBoxClick(object sender, RoutedEventArgs e)
		{
			bool changed = false;
			CheckBox checkBox = (CheckBox)sender;
			bool? isChecked = checkBox.IsChecked;
			if (isChecked == null)
			{
				checkBox.IsChecked = new bool?(false);
			}
			// Unlike the null checks used elsewhere, this assumes m_PictureObjs is never null.
			if (this.m_PictureObjs.Count == 0)
			{
				return;
			}
			foreach (SceneObject sceneObject in this.m_PictureObjs)
			{
				if (sceneObject.ModelType == ModelType.eModelTypePicture)
				{
					PictureModel picture = (PictureModel)sceneObject;
					// The style is rebuilt from Regular, so any FontStyle bits other than italic
					// and bold are dropped.
					FontStyle fontStyle = System.Drawing.FontStyle.Regular;
					if ((picture.FontStyle & System.Drawing.FontStyle.Italic) != System.Drawing.FontStyle.Regular)
					{
						fontStyle |= System.Drawing.FontStyle.Italic;
					}
					isChecked = this.pnlPicture_cb_Bold.IsChecked;
					bool value = true;
					if (isChecked.GetValueOrDefault() == value && isChecked != null)
					{
						fontStyle |= System.Drawing.FontStyle.Bold;
					}
					// Text is rebuilt and a model state committed only for pictures whose style
					// actually changes.
					if (picture.FontStyle != fontStyle)
					{
						picture.FontStyle = fontStyle;
						picture.ResetText();
						changed = true;
					}
				}
			}
			if (changed)
			{
				this.CommitModelState(false);
			}
			this.Render(MainWindow.RenderMode.RENDER_SCREEN, this.objects, this.m_Camera, false);
		}

		/// <summary>
		/// Mirrors OnBoldCheckBoxClick: keeps each picture's bold bit and sets or clears italic
		/// from the italic checkbox.
		/// </summary>
		private void OnItalicCheckBoxClick(object sender, RoutedEventArgs e)
		{
			bool changed = false;
			CheckBox checkBox = (CheckBox)sender;
			bool? isChecked = checkBox.IsChecked;
			if (isChecked == null)
			{
				checkBox.IsChecked = new bool?(false);
			}
			if (this.m_PictureObjs.Count == 0)
			{
				return;
			}
			foreach (SceneObject sceneObject in this.m_PictureObjs)
			{
				if (sceneObject.ModelType == ModelType.eModelTypePicture)
				{
					PictureModel picture = (PictureModel)sceneObject;
					FontStyle fontStyle = System.Drawing.FontStyle.Regular;
					if ((picture.FontStyle & System.Drawing.FontStyle.Bold) != System.Drawing.FontStyle.Regular)
					{
						fontStyle |= System.Drawing.FontStyle.Bold;
					}
					isChecked = this.pnlPicture_cb_Italic.IsChecked;
					bool value = true;
					if (isChecked.GetValueOrDefault() == value && isChecked != null)
					{
						fontStyle |= System.Drawing.FontStyle.Italic;
					}
					if (picture.FontStyle != fontStyle)
					{
						picture.FontStyle = fontStyle;
						picture.ResetText();
						changed = true;
					}
				}
			}
			if (changed)
			{
				this.CommitModelState(false);
			}
			this.Render(MainWindow.RenderMode.RENDER_SCREEN, this.objects, this.m_Camera, false);
		}

		/// <summary>
		/// On Enter, clamps the typed font size step to the range -10 to 100 and applies it to
		/// every selected picture.
		/// </summary>
		private void OnFontSizeEnterKeyDown(object sender, KeyEventArgs e)
		{
			if (e.Key != Key.Return)
			{
				return;
			}
			if (this.m_PictureObjs.Count == 0)
			{
				return;
			}
			TextBox textBox = sender as TextBox;
			if (textBox == null)
			{
				return;
			}
			int sizeEntry = 0;
			// Text that isn't an integer is ignored, and the box is left as typed.
			if (!int.TryParse(textBox.Text, out sizeEntry))
			{
				return;
			}
			if (sizeEntry < -10)
			{
				sizeEntry = -10;
			}
			if (sizeEntry > 100)
			{
				sizeEntry = 100;
			}
			foreach (SceneObject sceneObject in this.m_PictureObjs)
			{
				if (sceneObject.ModelType == ModelType.eModelTypePicture)
				{
					PictureModel picture = (PictureModel)sceneObject;
					// Each step is 5 points around 60, so the range -10..100 gives 10..560. For
					// example, an entry of 4 gives 80.
					picture.FontSize = 60 + 5 * sizeEntry;
					picture.ResetText();
				}
			}
			// Writes the clamped value back, so typing 150 shows 100.
			textBox.Text = sizeEntry.ToString(StringTable.cyp());
			this.CommitModelState(false);
			this.Render(MainWindow.RenderMode.RENDER_SCREEN, this.objects, this.m_Camera, false);
		}

		/// <summary>
		/// Up and Down arrows change the font size step by one within -10..100 and apply it right
		/// away.
		/// </summary>
		private void OnFontSizeArrowKeyDown(object sender, KeyEventArgs e)
		{
			if (e.Key != Key.Up && e.Key != Key.Down)
			{
				return;
			}
			if (this.m_PictureObjs.Count == 0)
			{
				return;
			}
			TextBox textBox = sender as TextBox;
			if (textBox == null)
			{
				return;
			}
			int sizeEntry = 0;
			if (!int.TryParse(textBox.Text, out sizeEntry))
			{
				return;
			}
			if (e.Key == Key.Up)
			{
				// At the limits the value stays unchanged, but it is still reapplied, committed
				// and rendered.
				if (sizeEntry < 100)
				{
					sizeEntry++;
				}
			}
			else if (e.Key == Key.Down && sizeEntry > -10)
			{
				sizeEntry--;
			}
			foreach (SceneObject sceneObject in this.m_PictureObjs)
			{
				if (sceneObject.ModelType == ModelType.eModelTypePicture)
				{
					PictureModel picture = (PictureModel)sceneObject;
					picture.FontSize = 60 + 5 * sizeEntry;
					picture.ResetText();
				}
			}
			textBox.Text = sizeEntry.ToString(StringTable.cyp());
			this.CommitModelState(false);
			this.Render(MainWindow.RenderMode.RENDER_SCREEN, this.objects, this.m_Camera, false);
		}

		/// <summary>
		/// Sets the frame visibility of each selected picture from the frame checkbox, committing
		/// only if one changed.
		/// </summary>
		private void OnFrameVisibleClick(object sender, RoutedEventArgs e)
		{
			bool changed = false;
			if (!this.pnlPicture_cb_Frame.IsChecked.HasValue)
			{
				this.pnlPicture_cb_Frame.IsChecked = new bool?(false);
			}
			foreach (SceneObject sceneObject in this.m_PictureObjs)
			{
				if (sceneObject.ModelType == ModelType.eModelTypePicture)
				{
					PictureModel picture = (PictureModel)sceneObject;
					if (picture.FrameVisibled != this.pnlPicture_cb_Frame.IsChecked.Value)
					{
						picture.FrameVisibled = this.pnlPicture_cb_Frame.IsChecked.Value;
						changed = true;
					}
				}
			}
			if (changed)
			{
				this.CommitModelState(false);
			}
			this.Render(MainWindow.RenderMode.RENDER_SCREEN, this.objects, this.m_Camera, false);
		}

		/// <summary>
		/// Sets the aspect lock of each selected picture from the checkbox. Turning the lock on
		/// records the current Z/X ratio.
		/// </summary>
		private void OnAspectRatioFixedClick(object sender, RoutedEventArgs e)
		{
			bool changed = false;
			if (!this.pnlPicture_cb_AspectRatioFixed.IsChecked.HasValue)
			{
				this.pnlPicture_cb_AspectRatioFixed.IsChecked = new bool?(false);
			}
			foreach (SceneObject sceneObject in this.m_PictureObjs)
			{
				if (sceneObject.ModelType == ModelType.eModelTypePicture)
				{
					PictureModel picture = (PictureModel)sceneObject;
					if (picture.AspectRatioFixed != this.pnlPicture_cb_AspectRatioFixed.IsChecked.Value)
					{
						picture.AspectRatioFixed = this.pnlPicture_cb_AspectRatioFixed.IsChecked.Value;
						if (picture.AspectRatioFixed)
						{
							picture.AspectRatio = picture.Size.Z / picture.Size.X;
						}
						changed = true;
					}
				}
			}
			// No Render call follows, because changing the lock doesn't alter what is drawn.
			if (changed)
			{
				this.CommitModelState(false);
			}
		}

		/// <summary>
		/// Sets each selected picture's background colour mode from the checkbox, committing only
		/// when a value changed.
		/// </summary>
		private void OnBackColorModeClick(object sender, RoutedEventArgs e)
		{
			bool changed = false;
			if (!this.pnlPicture_cb_BackColorMode.IsChecked.HasValue)
			{
				this.pnlPicture_cb_BackColorMode.IsChecked = new bool?(false);
			}
			foreach (SceneObject sceneObject in this.m_PictureObjs)
			{
				if (sceneObject.ModelType == ModelType.eModelTypePicture)
				{
					PictureModel picture = (PictureModel)sceneObject;
					if (picture.BackColorMode != this.pnlPicture_cb_BackColorMode.IsChecked.Value)
					{
						picture.BackColorMode = this.pnlPicture_cb_BackColorMode.IsChecked.Value;
						changed = true;
					}
				}
			}
			if (changed)
			{
				this.CommitModelState(false);
			}
			this.Render(MainWindow.RenderMode.RENDER_SCREEN, this.objects, this.m_Camera, false);
		}

		/// <summary>
		/// Hides every selected object of any type, clears the selection and plays the hide balloon
		/// at the selection's center.
		/// </summary>
		private void OnHideSelectedClick(object sender, RoutedEventArgs e)
		{
			Vector3 p = default(Vector3);
			foreach (SceneObject sceneObject in this.m_PictureObjs)
			{
				sceneObject.Hide = true;
				p += sceneObject.Location;
			}
			// The center comes from GetSelectionCenter, called after the objects are hidden but
			// before their Selected flags are cleared. The sum built in the loop above isn't used.
			p = this.GetSelectionCenter(false);
			foreach (SceneObject sceneObject in this.objects)
			{
				sceneObject.Selected = false;
			}
			// Enables the show-all tool, since at least one object may now be hidden, and disables
			// the tools that need a selection.
			this.toolHiItemAll.IsEnabled = true;
			this.m_PictureObjs.Clear();
			this.toolHiddenItem.IsEnabled = false;
			this.toolCutOut.IsEnabled = false;
			this.CommitModelState(false);
			this.SetSelectedObjectUniqIDsWPFControl(true);
			this.PlayBalloonAnimation(BalloonType.typeHide, p, "");
			this.Render(MainWindow.RenderMode.RENDER_SCREEN, this.objects, this.m_Camera, false);
		}

		/// <summary>
		/// Unhides every object in the scene and disables the show-all tool until something is
		/// hidden again.
		/// </summary>
		private void OnShowAllClick(object sender, RoutedEventArgs e)
		{
			foreach (SceneObject sceneObject in this.objects)
			{
				sceneObject.Hide = false;
			}
			this.toolHiItemAll.IsEnabled = false;
			this.CommitModelState(false);
			this.PlayBalloonAnimation(BalloonType.typeHi, default(Vector3), "");
			this.Render(MainWindow.RenderMode.RENDER_SCREEN, this.objects, this.m_Camera, false);
		}

		/// <summary>
		/// Opens a dialog to set the Z size of the eligible selected objects to a common length,
		/// then animates them toward it.
		/// </summary>
		private void OnSetLengthClick(object sender, RoutedEventArgs e)
		{
			LengthWindow lengthWindow = new LengthWindow();
			lengthWindow.Owner = this;
			float maxLength = 0f;
			float minLength = 999999f;
			// Only ungrouped objects outside the listed special types count. If none qualify, the
			// dialog shows 0 as the maximum and the 999999f starting value as the minimum.
			foreach (SceneObject sceneObject in this.m_PictureObjs)
			{
				if (sceneObject.GroupID <= 0 && sceneObject.ModelType != ModelType.eModelTypeComment && sceneObject.ModelType != ModelType.eModelTypeDimension && sceneObject.ModelType != ModelType.eModelTypeProtractor && sceneObject.ModelType != ModelType.eModelTypeScrew && sceneObject.ModelType != ModelType.eModelTypePicture && sceneObject.ModelType != ModelType.eModelTypePolygon && sceneObject.ModelType != ModelType.eModelTypeBoolean && sceneObject.GroupID <= 0)
				{
					if (maxLength < sceneObject.Size.Z)
					{
						maxLength = sceneObject.Size.Z;
					}
					if (minLength > sceneObject.Size.Z)
					{
						minLength = sceneObject.Size.Z;
					}
				}
			}
			lengthWindow.maxZ.Content = UnitConverter.f2mmStrFullmm(maxLength);
			lengthWindow.minZ.Content = UnitConverter.f2mmStrFullmm(minLength);
			// The proposed length is the midpoint. For example, Z sizes of 0.2 and 0.4 give 0.3.
			lengthWindow.zLength.Text = UnitConverter.f2mmStrFullmm((maxLength + minLength) / 2f);
			if (lengthWindow.ShowDialog() == true)
			{
				float newLength = 0f;
				if (UnitConverter.GetText2Float(lengthWindow.zLength.Text, ref newLength))
				{
					// The dialog text is divided by 1000 to match the model's size values.
					newLength /= 1000f;
					List<float> list = new List<float>();
					float lengthDiff = 0f;
					this.m_Sound.Play(SoundType.SoundTypeWind);
					// Builds one difference per selected object, in the same order as
					// m_PictureObjs, so that list[j] in the loop below belongs to object j.
					// Ineligible objects get 0.
					foreach (SceneObject sceneObject in this.m_PictureObjs)
					{
						if (sceneObject.GroupID > 0 || sceneObject.ModelType == ModelType.eModelTypeComment || sceneObject.ModelType == ModelType.eModelTypeDimension || sceneObject.ModelType == ModelType.eModelTypeProtractor || sceneObject.ModelType == ModelType.eModelTypeScrew || sceneObject.ModelType == ModelType.eModelTypePicture || sceneObject.ModelType == ModelType.eModelTypePolygon || sceneObject.ModelType == ModelType.eModelTypeBoolean)
						{
							lengthDiff = 0f;
						}
						else
						{
							lengthDiff = sceneObject.Size.Z - newLength;
						}
						list.Add(lengthDiff);
					}
					// Each of the three steps shrinks Z by a quarter of the original difference,
					// with a 30 ms wait and a redraw, giving a short animation. For example, Z 0.4
					// toward 0.2 goes 0.35, 0.30, 0.25.
					for (int i = 0; i < 3; i++)
					{
						for (int j = 0; j < this.m_PictureObjs.Count; j++)
						{
							SceneObject sceneObject = this.m_PictureObjs[j];
							lengthDiff = list[j];
							// Objects with a difference of 0 are still passed to SetLength with
							// their current size.
							sceneObject.SetLength(sceneObject.Size.Z - lengthDiff * 0.25f, 2);
						}
						this.Wait(30);
						this.Render(MainWindow.RenderMode.RENDER_SCREEN, this.objects, this.m_Camera, false);
					}
					foreach (SceneObject sceneObject in this.m_PictureObjs)
					{
						if (sceneObject.GroupID <= 0 && sceneObject.ModelType != ModelType.eModelTypeComment && sceneObject.ModelType != ModelType.eModelTypeDimension && sceneObject.ModelType != ModelType.eModelTypeProtractor && sceneObject.ModelType != ModelType.eModelTypeScrew && sceneObject.ModelType != ModelType.eModelTypePicture && sceneObject.ModelType != ModelType.eModelTypePolygon && sceneObject.ModelType != ModelType.eModelTypeBoolean)
						{
							// Sets the final exact length, since the three animation steps cover
							// only three quarters of the difference, then turns automatic
							// calculation back on and recomputes the surface area and bounds.
							sceneObject.SetLength(newLength, 2);
							sceneObject.AutoCalculation = true;
							sceneObject.SetSurfaceArea_AABB(false, true);
						}
					}
				}
				// A model state is committed and the scene redrawn after OK even when the text
				// fails to parse.
				this.CommitModelState(false);
				this.Render(MainWindow.RenderMode.RENDER_SCREEN, this.objects, this.m_Camera, false);
			}
		}

		/// <summary>
		/// Up and Down arrows in a length box add or subtract 0.01 in model units, which is 10 in
		/// the box's units, and reformat the text.
		/// </summary>
		private void OnLengthTextKeyDown(object sender, KeyEventArgs e)
		{
			TextBox textBox = sender as TextBox;
			if (textBox != null)
			{
				float length = 0f;
				if (!UnitConverter.GetText2Float(textBox.Text, ref length))
				{
					return;
				}
				length /= 1000f;
				if (e.Key == Key.Up)
				{
					length += 0.01f;
				}
				// Down is applied only while the parsed value is above zero.
				if (e.Key == Key.Down && length > 0f)
				{
					length -= 0.01f;
				}
				if (e.Key == Key.Up || e.Key == Key.Down)
				{
					textBox.Text = UnitConverter.f2mmStrFullmm(length);
				}
			}
		}

		/// <summary>
		/// Focuses and selects the box under the wheel and sets the common operation code linked to
		/// that box.
		/// </summary>
		private void OnMouseWheelAdjust(object sender, MouseEventArgs e)
		{
			TextBox textBox = sender as TextBox;
			if (textBox != null)
			{
				// Replaces the 999999f reset marker with 0 so that later additions start from
				// zero.
				if (this.keyValue == 999999f)
				{
					this.keyValue = 0f;
				}
				if (this.addLength == 999999f)
				{
					this.addLength = 0f;
				}
				textBox.SelectAll();
				textBox.Focus();
				// valueBoxes and operationCodes are parallel arrays: entry i of one goes with
				// entry i of the other, so both must keep the same order and length.
				TextBox[] valueBoxes = new TextBox[]
				{
					this.set_x1,
					this.set_y1,
					this.set_z1,
					this.set_x2,
					this.set_y2,
					this.set_z2,
					this.set_x1_ex,
					this.set_y1_ex,
					this.pnlPicture_xSize,
					this.pnlPicture_zSize,
					this.set_y2_ex,
					this.set_z2_ex,
					this.set_x1_Operation,
					this.set_y1_Operation,
					this.set_z1_Operation,
					this.set_x2_Operation,
					this.set_y2_Operation,
					this.set_z2_Operation
				};
				int[] operationCodes = new int[]
				{
					3,
					2,
					1,
					3,
					2,
					1,
					1,
					2,
					3,
					4,
					1,
					2,
					3,
					4,
					1,
					2,
					3,
					4
				};
				// A box not in the list leaves Operation unchanged.
				for (int i = 0; i < valueBoxes.Count<TextBox>(); i++)
				{
					if (textBox == valueBoxes[i])
					{
						this.m_3DCommon.Operation = operationCodes[i];
						this.HighlightOperationButton();
						return;
					}
				}
			}
		}

		/// <summary>
		/// Resets the value-box state when the pointer leaves: both accumulators return to the
		/// 999999f marker, and the info text and balloon are cleared.
		/// </summary>
		private void OnValueBoxMouseLeave(object sender, MouseEventArgs e)
		{
			this.addLength = 999999f;
			this.keyValue = 999999f;
			this.m_3DCommon.Infomation = "";
			this.m_Balloon.DrawType = BalloonType.typeNone;
			this.m_Balloon.DrawRate = 0;
			this.Render(MainWindow.RenderMode.RENDER_SCREEN, this.objects, this.m_Camera, false);
		}

		/// <summary>
		/// Maps a pressed up, extended-down or down button to its operation code, then moves focus
		/// to the value box at the same index.
		/// </summary>
		private void OnOperationButtonMouseDown(object sender, MouseEventArgs e)
		{
			Button button = sender as Button;
			if (button != null)
			{
				if (this.keyValue == 999999f)
				{
					this.keyValue = 0f;
				}
				if (this.addLength == 999999f)
				{
					this.addLength = 0f;
				}
				// The three arrays are parallel. For example, set_y1_DnEx at index 7 selects code
				// 2 and focuses pnlPicture_xSize, the eighth box.
				Button[] operationButtons = new Button[]
				{
					this.set_x1_Up,
					this.set_y1_Up,
					this.set_z1_Up,
					this.set_x2_Up,
					this.set_y2_Up,
					this.set_z2_Up,
					this.set_x1_DnEx,
					this.set_y1_DnEx,
					this.set_z1_DnEx,
					this.set_x2_DnEx,
					this.set_y2_DnEx,
					this.set_z2_DnEx,
					this.set_x1_Dn,
					this.set_y1_Dn,
					this.set_z1_Dn,
					this.set_x2_Dn,
					this.set_y2_Dn,
					this.set_z2_Dn
				};
				TextBox[] valueBoxes = new TextBox[]
				{
					this.set_x1,
					this.set_y1,
					this.set_z1,
					this.set_x2,
					this.set_y2,
					this.set_z2,
					this.set_x1_ex,
					this.set_y1_ex,
					this.pnlPicture_xSize,
					this.pnlPicture_zSize,
					this.set_y2_ex,
					this.set_z2_ex,
					this.set_x1_Operation,
					this.set_y1_Operation,
					this.set_z1_Operation,
					this.set_x2_Operation,
					this.set_y2_Operation,
					this.set_z2_Operation
				};
				int[] operationCodes = new int[]
				{
					3,
					2,
					1,
					3,
					2,
					1,
					1,
					2,
					3,
					4,
					1,
					2,
					3,
					4,
					1,
					2,
					3,
					4
				};
				for (int i = 0; i < operationButtons.Count<Button>(); i++)
				{
					if (button == operationButtons[i])
					{
						this.m_3DCommon.Operation = operationCodes[i];
						// Moving focus can also raise OnValueBoxGotFocus for that box.
						valueBoxes[i].Focus();
						this.HighlightOperationButton();
						return;
					}
				}
			}
		}

		/// <summary>
		/// Performs the same reset as OnValueBoxMouseLeave for a different mouse event.
		/// </summary>
		private void OnBalloonReset(object sender, MouseEventArgs e)
		{
			this.addLength = 999999f;
			this.keyValue = 999999f;
			this.m_3DCommon.Infomation = "";
			this.m_Balloon.DrawType = BalloonType.typeNone;
			this.m_Balloon.DrawRate = 0;
			this.Render(MainWindow.RenderMode.RENDER_SCREEN, this.objects, this.m_Camera, false);
		}

		/// <summary>
		/// Sets the operation code when a value box gets keyboard focus, and selects its text so
		/// typing replaces it.
		/// </summary>
		private void OnValueBoxGotFocus(object sender, RoutedEventArgs e)
		{
			TextBox textBox = sender as TextBox;
			if (textBox != null)
			{
				if (this.keyValue == 999999f)
				{
					this.keyValue = 0f;
				}
				if (this.addLength == 999999f)
				{
					this.addLength = 0f;
				}
				textBox.SelectAll();
				// This list holds only the first fourteen boxes of the arrays used above; focusing
				// any box past set_y1_Operation leaves Operation unchanged.
				TextBox[] valueBoxes = new TextBox[]
				{
					this.set_x1,
					this.set_y1,
					this.set_z1,
					this.set_x2,
					this.set_y2,
					this.set_z2,
					this.set_x1_ex,
					this.set_y1_ex,
					this.pnlPicture_xSize,
					this.pnlPicture_zSize,
					this.set_y2_ex,
					this.set_z2_ex,
					this.set_x1_Operation,
					this.set_y1_Operation
				};
				int[] operationCodes = new int[]
				{
					3,
					2,
					1,
					3,
					2,
					1,
					1,
					2,
					3,
					4,
					1,
					2,
					3,
					4
				};
				for (int i = 0; i < valueBoxes.Count<TextBox>(); i++)
				{
					if (textBox == valueBoxes[i])
					{
						this.m_3DCommon.Operation = operationCodes[i];
						return;
					}
				}
			}
		}

		/// <summary>
		/// Fills the elastic modulus box with a preset value for the chosen sample material.
		/// </summary>
		private void OnSampleTextChanged(object sender, SelectionChangedEventArgs e)
		{
			// Returns while textElasticModulus is still null, so an early selection event can't
			// throw.
			if (this.textElasticModulus == null)
			{
				return;
			}
			// Indices 0 to 12 each load their own preset string; any other index, including -1 for
			// no selection, leaves the text as it is.
			switch (this.cmbElasticMaterial.SelectedIndex)
			{
			case 0:
				this.textElasticModulus.Text = StringTable.cys();
				return;
			case 1:
				this.textElasticModulus.Text = StringTable.cyt();
				return;
			case 2:
				this.textElasticModulus.Text = StringTable.cyu();
				return;
			case 3:
				this.textElasticModulus.Text = StringTable.cyv();
				return;
			case 4:
				this.textElasticModulus.Text = StringTable.cyw();
				return;
			case 5:
				this.textElasticModulus.Text = StringTable.cyx();
				return;
			case 6:
				this.textElasticModulus.Text = StringTable.cyy();
				return;
			case 7:
				this.textElasticModulus.Text = StringTable.cyz();
				return;
			case 8:
				this.textElasticModulus.Text = StringTable.cza();
				return;
			case 9:
				this.textElasticModulus.Text = StringTable.czb();
				return;
			case 10:
				this.textElasticModulus.Text = StringTable.czc();
				return;
			case 11:
				this.textElasticModulus.Text = StringTable.czd();
				return;
			case 12:
				this.textElasticModulus.Text = StringTable.cze();
				return;
			default:
				return;
			}
		}

		/// <summary>
		/// Computes two beam deflections from the entered height, width, length, load and elastic
		/// modulus, and shows both as formatted results.
		/// </summary>
		private void OnCalculateDeflection(object sender, RoutedEventArgs e)
		{
			float beamHeight = 0f;
			float beamWidth = 0f;
			float beamLength = 0f;
			float load = 0f;
			float centreDeflection = 0f;
			float cantileverDeflection = 0f;
			float inertia = 0f;
			float modulus = 0f;
			// Parse results aren't checked; a field that fails to parse stays 0 and is caught by
			// the zero checks below.
			UnitConverter.GetText2Float(this.textHeight.Text, ref beamHeight);
			UnitConverter.GetText2Float(this.textWidth.Text, ref beamWidth);
			UnitConverter.GetText2Float(this.textLength.Text, ref beamLength);
			UnitConverter.GetText2Float(this.textTonnage.Text, ref load);
			UnitConverter.GetText2Float(this.textElasticModulus.Text, ref modulus);
			if (beamLength == 0f)
			{
				MessageBox.Show(Properties.Resources.mainmsgDeflactionLengthEmpty, Properties.Resources.mainmsgTtlDeflaction, MessageBoxButton.OK, MessageBoxImage.Exclamation);
				this.textLength.Focus();
				return;
			}
			if (load == 0f)
			{
				MessageBox.Show(Properties.Resources.mainmsgDeflactionWeightEmpty, Properties.Resources.mainmsgTtlDeflaction, MessageBoxButton.OK, MessageBoxImage.Exclamation);
				this.textTonnage.Focus();
				return;
			}
			if (beamHeight == 0f)
			{
				MessageBox.Show(Properties.Resources.mainmsgDeflactionWidthEmpty, Properties.Resources.mainmsgTtlDeflaction, MessageBoxButton.OK, MessageBoxImage.Exclamation);
				this.textHeight.Focus();
				return;
			}
			if (beamWidth == 0f)
			{
				MessageBox.Show(Properties.Resources.mainmsgDeflactionHeightEmpty, Properties.Resources.mainmsgTtlDeflaction, MessageBoxButton.OK, MessageBoxImage.Exclamation);
				this.textWidth.Focus();
				return;
			}
			// Length, height and width are divided by 10 before use, and each result is multiplied
			// by 10.
			beamLength /= 10f;
			beamHeight /= 10f;
			beamWidth /= 10f;
			// The second moment of area is height times width cubed over 12.
			inertia = beamHeight * beamWidth * beamWidth * beamWidth / 12f;
			// The first result uses P·L³/(48·E·I) and the second uses P·L³/(3·E·I), with E scaled
			// by 1000. For example, length 100, height 10, width 10, load 1 and modulus 2.5 give I
			// = 1/12, 1 for the first result and 16 for the second.
			centreDeflection = load * beamLength * beamLength * beamLength / (48f * inertia * modulus * 1000f) * 10f;
			cantileverDeflection = load * beamLength * beamLength * beamLength / (3f * inertia * modulus * 1000f) * 10f;
			this.infoTisou.Content = string.Format(StringTable.cst(), centreDeflection);
			this.infoTousou.Content = string.Format(StringTable.cst(), cantileverDeflection);
		}

		/// <summary>
		/// When the expander with the name from cyr() raises this event, records row 4's height,
		/// shrinks the row to a 24-pixel strip, hides the separator and saves the recorded height
		/// in the settings.
		/// </summary>
		private void OnExpanderExpanded2(object sender, RoutedEventArgs e)
		{
			Expander expander = e.Source as Expander;
			if (expander != null && expander.Name == StringTable.cyr())
			{
				this.m_fPropertyExpanderH = this.m_grid.RowDefinitions[4].Height.Value;
				this.m_grid.RowDefinitions[4].Height = new GridLength(24.0);
				// MinHeight is cleared because the row's normal minimum of 150 would block the
				// 24-pixel strip.
				this.m_grid.RowDefinitions[4].MinHeight = 0.0;
				if (this.grid_Separator != null)
				{
					this.grid_Separator.Height = 0.0;
				}
				this.m_sSetting.ExpanderFolderHeight = this.m_fPropertyExpanderH;
			}
		}

		/// <summary>
		/// Restores row 4 to the height recorded by OnExpanderExpanded2, with its 150 minimum and
		/// the 5-pixel separator.
		/// </summary>
		private void OnExpanderCollapsed2(object sender, RoutedEventArgs e)
		{
			Expander expander = e.Source as Expander;
			if (expander != null && expander.Name == StringTable.cyr())
			{
				this.m_grid.RowDefinitions[4].Height = new GridLength(this.m_fPropertyExpanderH);
				this.m_grid.RowDefinitions[4].MinHeight = 150.0;
				if (this.grid_Separator != null)
				{
					this.grid_Separator.Height = 5.0;
				}
			}
		}

		/// <summary>
		/// Each wheel notch moves the box value by 0.0005 in model units, which is 0.5 in the box's
		/// units, whatever the delta's size. The selection is then moved using the three
		/// first-point boxes.
		/// </summary>
		private void OnValueBoxMouseWheel(object sender, MouseWheelEventArgs e)
		{
			TextBox textBox = sender as TextBox;
			if (this.m_PictureObjs.Count == 0)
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
				boxValue /= 1000f;
				// Only the sign of Delta is used, so a fast scroll still changes the value by one
				// step per event.
				if (0 < e.Delta)
				{
					boxValue += 0.0005f;
				}
				else
				{
					boxValue -= 0.0005f;
				}
				if (e.Delta != 0)
				{
					// addLength accumulates the new box value and is shown as the balloon's info
					// text.
					this.addLength += boxValue;
					this.m_3DCommon.Infomation = UnitConverter.f2mmStrFull(this.addLength);
					this.m_Balloon.DrawType = BalloonType.typeEmpty;
					this.m_Balloon.DrawRate = 100;
					textBox.Text = UnitConverter.f2mmStrFullmm(boxValue);
					// Marking the event handled keeps the wheel from also scrolling the enclosing
					// panel.
					e.Handled = true;
					float x = 0f;
					float y = 0f;
					float z = 0f;
					// If any of set_x1, set_y1 or set_z1 fails to parse, no move happens, although
					// the box text has already been updated.
					if (!UnitConverter.GetText2Float(this.set_x1.Text, ref x))
					{
						return;
					}
					if (!UnitConverter.GetText2Float(this.set_y1.Text, ref y))
					{
						return;
					}
					if (!UnitConverter.GetText2Float(this.set_z1.Text, ref z))
					{
						return;
					}
					x /= 1000f;
					y /= 1000f;
					z /= 1000f;
					// The three values, divided by 1000 into model units, are passed to
					// MoveSelectedObjects.
					this.MoveSelectedObjects(false, x, y, z);
				}
			}
		}
	}
}
