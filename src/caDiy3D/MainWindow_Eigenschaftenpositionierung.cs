/*
 * Fills the window's property panel from the objects in _2xObjects and decides which controls in
 * it are enabled. RefreshSelectionControls takes one of three paths. An empty selection clears the
 * shared fields. A single object has its values copied straight into the controls according to its
 * type. Several objects have each property folded into one agreed value, so a control shows either
 * the shared value or a blank or indeterminate state. Flags raised along the way, together with
 * m_PictureCanSet, drive the IsEnabled block at the end, and RefreshDimensionFields runs last.
 */
using System.Windows.Controls;
using System.Windows.Media;
using App.Strings;

namespace caDiy3D
{
    public partial class MainWindow
    {
        /// <summary>
        /// Returns nothing: its whole result is what it writes into the controls' values, items and
        /// IsEnabled states, so it has to run on the thread that owns those WPF controls.
        /// </summary>
        private void RefreshSelectionControls()
        {
            // Each has… flag starts false and is raised only by the branch that finds a matching
            // object. The enable block at the end reads these flags, so a group whose flag no
            // branch raised ends up disabled.
            bool hasDim = false;
            bool hasScrew = false;
            bool hasMaterial = false;
            bool hasCommentText = false;
            bool hasMaterialShape = false;
            bool hasMaterialMagnet = false;
            bool hasMaterialCkey = false;
            bool hasComment = false;
            bool hasRoundComment = false;
            bool hasPicture = false;
            bool hasPictureProperty = false;
            bool hasGroupId = false;
            bool hasHole = false;
            // The slider flags start true and are lowered only for a single _2xDiyMaterial whose
            // Edit.X or Edit.Z is zero.
            bool xySlidersUsable = true;
            bool zSlidersUsable = true;
            if (_2xObjects.Count <= 0)
            {
                // With nothing selected, only the shared fields are cleared. Other controls keep
                // their old values, but every has… flag is still false, so the enable block
                // disables them.
                textBox_CommentText.Text = "";
                comboBox_Layer.SelectedIndex = -1;
                comboBox_Style.SelectedIndex = -1;
                checkBox_NoAggregated.IsChecked = false;
                checkBox_Dummy.IsChecked = false;
                checkBox_GroupCriteria.IsChecked = false;
                nud_ScrewPosition.Value = 0;
                // The label is formatted from the same zero written to nud_ScrewPosition, which
                // keeps the two showing the same number.
                Lb_ScrewPosition.Text = string.Format(StringTable.deb(), 0);
                PictureRotationNumericUpDown.Text = "";
                PicturePathLabel.Text = "";
            }
            else if (_2xObjects.Count > 1)
            {
                // The comment text is blanked because one text cannot stand for several objects.
                // hasCommentText stays false on this path, so the text box also ends disabled. The
                // three check boxes start as null (indeterminate) until the folds below decide
                // their states.
                textBox_CommentText.Text = "";
                checkBox_Dummy.IsChecked = null;
                checkBox_NoAggregated.IsChecked = null;
                checkBox_GroupCriteria.IsChecked = null;
                comboBox_Layer.SelectedIndex = GetCommonLayerID();

                // lb_layers is only moved when GetIndexByLayerID returns a non-negative index;
                // otherwise its selection stays as it was.
                int iLayerIndex = GetIndexByLayerID();
                if (iLayerIndex >= 0)
                {
                    lb_layers.SelectedIndex = iLayerIndex;
                    lb_layers.ScrollIntoView(lb_layers.SelectedItem);
                }

                // Two sentinel schemes fold the selection into one value per control. Values
                // starting at -2 take the first object's value, keep it while later objects agree,
                // and become -1 once one differs, which then acts as an empty combo index. Values
                // starting at -1 are tri-states: 0 all false, 1 all true, 2 mixed. Example: two
                // boards with Style 0 then 1 take modelStyle -2 → 0 → -1, so comboBox_Style ends
                // blank.
                int modelStyle = -2;
                int NoAggregated = -1;
                int dummy = -1;
                int GroupCriteria = -1;
                int multiPattern1 = -2;
                int multiPattern2 = -2;
                int multiWidth2 = -2;
                int multiEndType1 = -2;
                int multiTextDisplay1 = -1;
                int ScrewDispDimensions = -1;
                int ScrewLinePattern1 = -2;
                int multiScrewPattern2 = -2;
                int multiScrewWidth = -2;
                int ScrewPictureLayout = -2;
                int multiScrewLength = -2;
                int multiScrewPosition = -2;
                int multiPictureType = -1;
                int multiPictureLink = -1;
                // The first picture writes straight into the picture controls. Every later picture
                // only compares itself against what those controls now show.
                bool firstPicture = true;
                // Starts true and is cleared by any dimension or protractor, so it ends true only
                // when every annotation selected is an ArrowComment, or when there are none.
                hasRoundComment = true;

                foreach (SceneObject Obj in _2xObjects)
                {
                    // Any object with a GroupID of 1 or more enables the group edit box.
                    if (Obj.GroupID >= 1)
                    {
                        hasGroupId = true;
                    }

                    // These are the material types, ModelType 0 included. Each of them raises all
                    // four material flags at once.
                    if (Obj.ModelType == 0 ||
                        Obj.ModelType == ModelType.eModelTypePineBoard ||
                        Obj.ModelType == ModelType.eModelTypePlyWood ||
                        Obj.ModelType == ModelType.eModelTypeCylinder ||
                        Obj.ModelType == ModelType.eModelTypeRoundBoard ||
                        Obj.ModelType == ModelType.eModelTypeDiyMaterial ||
                        Obj.ModelType == ModelType.eModelTypePolygon ||
                        Obj.ModelType == ModelType.eModelTypeBoolean)
                    {
                        hasMaterial = true;
                        hasMaterialShape = true;
                        hasMaterialMagnet = true;
                        hasMaterialCkey = true;
                        // In a multiple selection a _2xWireMesh does not raise hasHole, so it
                        // alone cannot enable checkBox_GroupCriteria. The single-object path
                        // raises hasHole for every material type.
                        if ((Obj is _2xWireMesh) == false)
                        {
                            hasHole = true;
                        }

                        if (Obj.Style == 0)
                        {
                            // Style 0 and any non-zero style are folded as 0 and 1, which match
                            // comboBox_Style's two entries.
                            modelStyle = (modelStyle == 0 || modelStyle == -2) ? 0 : -1;
                        }
                        else
                        {
                            modelStyle = (modelStyle == 1 || modelStyle == -2) ? 1 : -1;
                        }
                        if (Obj.NoAggregated == true)
                        {
                            // Example: true then false gives -1 → 1 → 2, so the check box ends
                            // indeterminate.
                            NoAggregated = (NoAggregated == 1 || NoAggregated == -1) ? 1 : 2;
                        }
                        else
                        {
                            NoAggregated = (NoAggregated == 0 || NoAggregated == -1) ? 0 : 2;
                        }
                        // GroupCriteria only ever moves from -1 to 1 here. The box therefore ends
                        // checked if any material has the setting and unchecked otherwise.
                        if (Obj.GroupCriteria == true)
                        {
                            GroupCriteria = 1;
                        }
                        // Polygon, DiyMaterial and Boolean take no part in Dummy or hasDim. If the
                        // selection holds only those, dummy stays -1, so checkBox_Dummy ends
                        // unchecked and disabled.
                        if ((Obj.ModelType != ModelType.eModelTypePolygon) &&
                            (Obj.ModelType != ModelType.eModelTypeDiyMaterial) &&
                            (Obj.ModelType != ModelType.eModelTypeBoolean))
                        {
                            hasDim = true;
                            if (Obj.Dummy == true)
                            {
                                dummy = (dummy == 1 || dummy == -1) ? 1 : 2;
                            }
                            else
                            {
                                dummy = (dummy == 0 || dummy == -1) ? 0 : 2;
                            }
                        }
                    }
                    else if (Obj.ModelType == ModelType.eModelTypeDimension ||
                        Obj.ModelType == ModelType.eModelTypeProtractor ||
                        Obj.ModelType == ModelType.eModelTypeComment)
                    {
                        hasComment = true;

                        // Per-object values for one annotation. An ArrowComment sets no
                        // LinePattern2 or TextVisibled, so those stay at -1 and null and are kept
                        // out of their folds below.
                        int TextLinePattern1 = -1;
                        int multiLinePattern2 = -1;
                        int multiLineWidth = -1;
                        int multiLineEnd = -1;
                        bool? DisplayText = null;
                        if (Obj.ModelType == ModelType.eModelTypeDimension)
                        {
                            hasRoundComment = false;
                            _2xDimension oDimension = (_2xDimension)Obj;

                            TextLinePattern1 = oDimension.LinePattern1;
                            multiLinePattern2 = oDimension.LinePattern2;
                            // Line width maps to a combo index as LineWidth × 2 − 1, truncated by
                            // the cast: 0.5 → 0, 1.0 → 1, 1.5 → 2.
                            multiLineWidth = (int)(oDimension.LineWidth * 10 / 5) - 1;
                            // The end type enum's numeric value is used directly as the
                            // TextLineEnd index.
                            multiLineEnd = (int)oDimension.LineEndType;
                            DisplayText = oDimension.TextVisibled;
                        }
                        else if (Obj.ModelType == ModelType.eModelTypeProtractor)
                        {
                            hasRoundComment = false;
                            _2xProtractor oProtractor = (_2xProtractor)Obj;

                            TextLinePattern1 = oProtractor.LinePattern1;
                            multiLinePattern2 = oProtractor.LinePattern2;
                            multiLineWidth = (int)(oProtractor.LineWidth * 10 / 5) - 1;
                            multiLineEnd = (int)oProtractor.LineEndType;
                            DisplayText = oProtractor.TextVisibled;
                        }
                        else if (Obj.ModelType == ModelType.eModelTypeComment)
                        {
                            ArrowComment oComment = (ArrowComment)Obj;

                            TextLinePattern1 = oComment.LinePattern;
                            multiLineWidth = (int)(oComment.LineWidth * 10 / 5) - 1;
                            multiLineEnd = (int)oComment.LineEndType;
                        }

                        // An annotation that differs from an earlier one turns its field to -1,
                        // which the combos later show as no selection.
                        multiPattern1 = (multiPattern1 == TextLinePattern1 || multiPattern1 == -2)
                                ? TextLinePattern1 : -1;
                        multiWidth2 = (multiWidth2 == multiLineWidth || multiWidth2 == -2)
                                ? multiLineWidth : -1;
                        multiEndType1 = (multiEndType1 == multiLineEnd || multiEndType1 == -2)
                                ? multiLineEnd : -1;

                        // ArrowComment leaves multiPattern2 untouched. If only comments are
                        // selected it stays -2, but the combo then gets -1 anyway because
                        // hasRoundComment is true.
                        if (Obj.ModelType != ModelType.eModelTypeComment)
                        {
                            multiPattern2 = (multiPattern2 == multiLinePattern2 || multiPattern2 == -2)
                                ? multiLinePattern2 : -1;
                        }

                        // DisplayText is null for an ArrowComment, so comments neither set nor
                        // reset multiTextDisplay1.
                        if (DisplayText == true)
                        {
                            multiTextDisplay1 = (multiTextDisplay1 == 1 || multiTextDisplay1 == -1) ? 1 : 2;
                        }
                        else if (DisplayText == false)
                        {
                            multiTextDisplay1 = (multiTextDisplay1 == 0 || multiTextDisplay1 == -1) ? 0 : 2;
                        }
                    }
                    else if (Obj.ModelType == ModelType.eModelTypeScrew)
                    {
                        hasScrew = true;

                        ScrewObject oScrew = (ScrewObject)Obj;

                        int LinePattern1 = oScrew.LinePattern1;
                        int LinePattern2 = oScrew.LinePattern2;
                        int LineWidth = (int)(oScrew.LineWidth * 10 / 5) - 1;
                        int ScrewLayout = (int)oScrew.ScrewLayout;
                        // The sign is flipped after scaling, e.g. ScrewPosition 0.012 gives -12,
                        // and the cast truncates toward zero.
                        int ScrewPosition = -(int)(oScrew.ScrewPosition * 1000);    // ネジ穴の位置[mm]
                        // The length is matched to a combo item by its text. Each item's Label
                        // text, with StringTable.dcj() removed, is parsed, divided by 1000 and
                        // compared to ScrewLength by exact float equality; an item reading 35
                        // gives 0.035f. No match leaves -1, which blanks the combo, and text that
                        // is not a number makes float.Parse throw.
                        int ScrewLength = -1;
                        foreach (ComboBoxItem lengthItem in comboBox_ScrewLength.Items)
                        {
                            float itemLength = float.Parse(((Label)lengthItem.Content).Content.ToString().Replace(StringTable.dcj(), "")) / 1000f;
                            if (oScrew.ScrewLength == itemLength)
                            {
                                ScrewLength = comboBox_ScrewLength.Items.IndexOf(lengthItem);
                                break;
                            }
                        }

                        if (oScrew.DispDimension == true)
                        {
                            // Same tri-state fold as NoAggregated: 1 all on, 0 all off, 2 mixed.
                            ScrewDispDimensions = (ScrewDispDimensions == 1 || ScrewDispDimensions == -1) ? 1 : 2;
                        }
                        else
                        {
                            ScrewDispDimensions = (ScrewDispDimensions == 0 || ScrewDispDimensions == -1) ? 0 : 2;
                        }
                        ScrewLinePattern1 = (ScrewLinePattern1 == LinePattern1 || ScrewLinePattern1 == -2)
                                ? LinePattern1 : -1;
                        multiScrewPattern2 = (multiScrewPattern2 == LinePattern2 || multiScrewPattern2 == -2)
                                ? LinePattern2 : -1;
                        multiScrewWidth = (multiScrewWidth == LineWidth || multiScrewWidth == -2)
                                ? LineWidth : -1;
                        ScrewPictureLayout = (ScrewPictureLayout == ScrewLayout || ScrewPictureLayout == -2)
                                ? ScrewLayout : -1;
                        multiScrewPosition = (multiScrewPosition == ScrewPosition || multiScrewPosition == -2)
                                ? ScrewPosition : -1;
                        multiScrewLength = (multiScrewLength == ScrewLength || multiScrewLength == -2)
                                ? ScrewLength : -1;
                    }
                    else if (Obj.ModelType == ModelType.eModelTypePicture)
                    {
                        // Pictures raise hasMaterial, which lets the colour group enable, but not
                        // the shape, magnet or check-key flags.
                        PictureModel oPicture = (PictureModel)Obj;

                        hasMaterial = true;
                        hasPictureProperty = true;
                        if (firstPicture == true)
                        {
                            hasPicture = true;
                            multiPictureType = oPicture.ImageMode ? 0 : 1;

                            // multiPictureLink becomes the index of the first combo item whose
                            // text equals FontFamily. If no item matches, it stays -1.
                            for (int i = 0; i < comboBox_AdditionalType.Items.Count; i++)
                            {
                                if (((ComboBoxItem)comboBox_AdditionalType.Items[i]).Content.ToString() == oPicture.FontFamily)
                                {
                                    multiPictureLink = i;
                                    break;
                                }
                            }

                            checkBox_AdditionalAlign.IsChecked = oPicture.FrameVisibled;
                            checkBox_AdditionalSide.IsChecked = oPicture.AspectRatioFixed;
                            // FontStyle is a flags value, so Italic and Bold are each tested by
                            // masking and can both be on.
                            checkBox_Italic.IsChecked = (oPicture.FontStyle & System.Drawing.FontStyle.Italic) != 0;
                            checkBox_Bold.IsChecked = (oPicture.FontStyle & System.Drawing.FontStyle.Bold) != 0;
                            // The foreground colour's components are passed through as bytes with
                            // no scaling, unlike the × 255 conversion used for model colours.
                            m_PictureForeColorGallary.SelectedColor = Color.FromArgb(oPicture.ForeColor.A, oPicture.ForeColor.R, oPicture.ForeColor.G, oPicture.ForeColor.B);

                            // Integer division of FontSize − 60 by 5: 80 → 4, 83 → 4, 60 → 0.
                            int sizeEntry = (oPicture.FontSize - 60) / 5;
                            PictureRotationNumericUpDown.Text = sizeEntry.ToString(StringTable.cyp());
                            PicturePathLabel.Text = System.IO.Path.GetFileName(oPicture.ImagePath);
                            checkBox_PictureAsBack.IsChecked = (oPicture.BackColorMode);

                            firstPicture = false;
                        }
                        else
                        {
                            // A difference from the first picture sets the control to its blank or
                            // null state. It stays there afterwards, because null or an empty text
                            // never equals a later picture's value.
                            int multiPictureType2 = oPicture.ImageMode ? 0 : 1;

                            if (multiPictureType != multiPictureType2)
                            {
                                multiPictureType = -1;
                            }

                            // Here multiPictureType2 is reused to hold the matching item index. A
                            // match at a different index than multiPictureLink sets it to -1, and
                            // once -1 it stays -1. A FontFamily with no matching item leaves
                            // multiPictureLink unchanged.
                            for (int i = 0; i < comboBox_AdditionalType.Items.Count; i++)
                            {
                                if (((ComboBoxItem)comboBox_AdditionalType.Items[i]).Content.ToString() == oPicture.FontFamily)
                                {
                                    multiPictureType2 = i;
                                    if (multiPictureLink == multiPictureType2)
                                    {
                                        break;
                                    }
                                    else
                                    {
                                        multiPictureLink = -1;
                                        break;
                                    }
                                }
                            }
                            if (checkBox_AdditionalAlign.IsChecked != oPicture.FrameVisibled)
                            {
                                checkBox_AdditionalAlign.IsChecked = null;
                            }
                            if (checkBox_AdditionalSide.IsChecked != oPicture.AspectRatioFixed)
                            {
                                checkBox_AdditionalSide.IsChecked = null;
                            }

                            int sizeEntry = (oPicture.FontSize - 60) / 5;
                            // Sizes are compared as formatted text, so two sizes that format alike
                            // count as equal.
                            if (PictureRotationNumericUpDown.Text != (sizeEntry).ToString(StringTable.cyp()))
                            {
                                PictureRotationNumericUpDown.Text = "";
                            }
                            if (checkBox_Italic.IsChecked != ((oPicture.FontStyle & System.Drawing.FontStyle.Italic) != 0))
                            {
                                checkBox_Italic.IsChecked = null;
                            }
                            if (checkBox_Bold.IsChecked != ((oPicture.FontStyle & System.Drawing.FontStyle.Bold) != 0))
                            {
                                checkBox_Bold.IsChecked = null;
                            }
                            if (PicturePathLabel.Text != System.IO.Path.GetFileName(oPicture.ImagePath))
                            {
                                PicturePathLabel.Text = "";
                            }

                            if (checkBox_PictureAsBack.IsChecked != oPicture.BackColorMode)
                            {
                                checkBox_PictureAsBack.IsChecked = null;
                            }
                        }
                    }
                }

                // Both -1 (styles differ) and -2 (no material seen) leave the style combo with no
                // selection.
                if (modelStyle >= 0)
                {
                    comboBox_Style.SelectedIndex = modelStyle;
                }
                else
                {
                    comboBox_Style.SelectedIndex = -1;
                }

                // Tri-state to check box: -1 (none seen) and 0 give unchecked, 1 gives checked,
                // and 2 gives indeterminate.
                if (NoAggregated <= 0)
                {
                    checkBox_NoAggregated.IsChecked = false;
                }
                else if (NoAggregated == 1)
                {
                    checkBox_NoAggregated.IsChecked = true;
                }
                else
                {
                    checkBox_NoAggregated.IsChecked = null;
                }
                if (dummy <= 0)
                {
                    checkBox_Dummy.IsChecked = false;
                }
                else if (dummy == 1)
                {
                    checkBox_Dummy.IsChecked = true;
                }
                else
                {
                    checkBox_Dummy.IsChecked = null;
                }
                if (GroupCriteria <= 0)
                {
                    checkBox_GroupCriteria.IsChecked = false;
                }
                else if (GroupCriteria == 1)
                {
                    checkBox_GroupCriteria.IsChecked = true;
                }
                else
                {
                    checkBox_GroupCriteria.IsChecked = null;
                }

                if (hasComment == true)
                {
                    if (hasRoundComment == false)
                    {
                        // TextLineEnd has two base entries. CornerR and ExtendLine are inserted at
                        // positions 2 and 3 when a dimension or protractor is present, and removed
                        // when only ArrowComments are. The Count checks stop a second insert or
                        // remove on repeated refreshes. The items change before SelectedIndex is
                        // set, so an end type of 2 or 3 has an entry to select.
                        if (TextLineEnd.Items.Count == 2)
                        {
                            TextLineEnd.Items.Insert(2, CornerR);
                            TextLineEnd.Items.Insert(3, ExtendLine);
                        }
                    }
                    else
                    {
                        if (TextLineEnd.Items.Count == 4)
                        {
                            TextLineEnd.Items.Remove(CornerR);
                            TextLineEnd.Items.Remove(ExtendLine);
                        }
                    }

                    // Each combo receives its folded value directly, so -1 shows no selection when
                    // the annotations disagree.
                    TextLinePattern.SelectedIndex = multiPattern1;
                    TextLinePattern2.SelectedIndex = (hasRoundComment == true) ? -1 : multiPattern2;
                    TextLineWidth.SelectedIndex = multiWidth2;
                    TextLineEnd.SelectedIndex = multiEndType1;
                    // multiTextDisplay1 at -1 (only ArrowComments selected) has no branch and
                    // leaves TextDisplay as it was. The enable rules below disable that control in
                    // this case.
                    if (multiTextDisplay1 == 0)
                    {
                        TextDisplay.IsChecked = false;
                    }
                    else if (multiTextDisplay1 == 1)
                    {
                        TextDisplay.IsChecked = true;
                    }
                    else if (multiTextDisplay1 == 2)
                    {
                        TextDisplay.IsChecked = null;
                    }
                }
                if (hasScrew == true)
                {
                    if (ScrewDispDimensions <= 0)
                    {
                        checkBox_ScrewDimension.IsChecked = false;
                    }
                    else if (ScrewDispDimensions == 1)
                    {
                        checkBox_ScrewDimension.IsChecked = true;
                    }
                    else
                    {
                        checkBox_ScrewDimension.IsChecked = null;
                    }
                    ScrewLinePattern.SelectedIndex = ScrewLinePattern1;
                    ScrewLinePattern2.SelectedIndex = multiScrewPattern2;
                    ScrewLineWidth.SelectedIndex = multiScrewWidth;
                    ScrewAlign.SelectedIndex = ScrewPictureLayout;
                    comboBox_ScrewLength.SelectedIndex = multiScrewLength;
                    // When positions differ the box shows 0. The label is formatted from the box's
                    // value rather than from multiScrewPosition, so both show the same number.
                    if (multiScrewPosition == -1)
                    {
                        nud_ScrewPosition.Value = 0;
                    }
                    else
                    {
                        nud_ScrewPosition.Value = multiScrewPosition;
                    }
                    Lb_ScrewPosition.Text = string.Format(StringTable.deb(), nud_ScrewPosition.Value);
                }
                if (hasPicture == true)
                {
                    // The picture combos are set only when all pictures agree; otherwise they keep
                    // whatever they showed before.
                    if (multiPictureType > -1)
                    {
                        comboBox_AdditionalMode.SelectedIndex = multiPictureType;
                    }
                    if (multiPictureLink > -1)
                    {
                        comboBox_AdditionalType.SelectedIndex = multiPictureLink;
                    }
                }
            }
            else
            {
                // With exactly one object, values are copied straight from it with no folding.
                SceneObject Obj = _2xObjects[0];

                textBox_CommentText.Text = Obj.CommentText;
                // The nullable check boxes receive plain bools here, so they are never
                // indeterminate for a single object.
                checkBox_Dummy.IsChecked = Obj.Dummy;
                checkBox_NoAggregated.IsChecked = Obj.NoAggregated;
                checkBox_GroupCriteria.IsChecked = Obj.GroupCriteria;
                // Comment text is editable for a single object unless it is a _2xDimension, which
                // clears this flag further down.
                hasCommentText = true;

                int layerIndex = 0;
                // Only LayerListItem entries are considered. The entry whose LayerID matches
                // supplies its LayerText, which finds the layer combo item by text, and lb_layers
                // is selected and scrolled to it. If no layer matches, neither control changes.
                foreach (object item in lb_layers.Items)
                {
                    LayerListItem layerItem = item as LayerListItem;

                    if (layerItem != null)
                    {
                        if (Obj.Layer == layerItem.LayerID)
                        {
                            foreach (ComboBoxItem layerComboItem in comboBox_Layer.Items)
                            {
                                if (layerItem.LayerText == layerComboItem.Content.ToString())
                                {
                                    comboBox_Layer.SelectedItem = layerComboItem;
                                    break;
                                }
                            }

                            lb_layers.SelectedItem = item;
                            lb_layers.ScrollIntoView(lb_layers.SelectedItem);
                            break;
                        }
                        layerIndex++;
                    }
                }

                if (Obj.ModelType == 0 ||
                    Obj.ModelType == ModelType.eModelTypePineBoard ||
                    Obj.ModelType == ModelType.eModelTypePlyWood ||
                    Obj.ModelType == ModelType.eModelTypeCylinder ||
                    Obj.ModelType == ModelType.eModelTypeRoundBoard ||
                    Obj.ModelType == ModelType.eModelTypeDiyMaterial ||
                    Obj.ModelType == ModelType.eModelTypePolygon ||
                    Obj.ModelType == ModelType.eModelTypeBoolean)
                {
                    hasMaterial = true;
                    hasMaterialShape = true;
                    hasMaterialMagnet = true;
                    hasMaterialCkey = true;
                    hasHole = true;

                    if (Obj.Style == 0)
                    {
                        comboBox_Style.SelectedIndex = 0;
                    }
                    else
                    {
                        comboBox_Style.SelectedIndex = 1;
                    }

                    if ((Obj.ModelType != ModelType.eModelTypePolygon) &&
                        (Obj.ModelType != ModelType.eModelTypeDiyMaterial) &&
                        (Obj.ModelType != ModelType.eModelTypeBoolean))
                    {
                        hasDim = true;
                    }
                }
                else
                {
                    // Objects outside the material types show no style.
                    comboBox_Style.SelectedIndex = -1;
                }

                if (Obj.ModelType == ModelType.eModelTypeDimension ||
                    Obj.ModelType == ModelType.eModelTypeProtractor ||
                    Obj.ModelType == ModelType.eModelTypeComment)
                {
                    hasComment = true;

                    // Inserted for every annotation type. An ArrowComment removes the two entries
                    // again further down, before its end type is selected.
                    if (TextLineEnd.Items.Count == 2)
                    {
                        TextLineEnd.Items.Insert(2, CornerR);
                        TextLineEnd.Items.Insert(3, ExtendLine);
                    }
                }

                // The type checks from here on are separate ifs, not else-ifs. They run in order,
                // and a later matching block would overwrite the gallery colour an earlier one
                // set.
                if (Obj is LumberModel)
                {
                    LumberModel lumber = (LumberModel)Obj;

                    // Diffuse components are multiplied by 255 and truncated to bytes, e.g. 0.5 →
                    // 127 and 1.0 → 255.
                    m_ObjectColorGallary.SelectedColor = Color.FromArgb(
                        (byte)(((LumberModel)Obj).Diffuse.A * 255.0f),
                        (byte)(((LumberModel)Obj).Diffuse.R * 255.0f),
                        (byte)(((LumberModel)Obj).Diffuse.G * 255.0f),
                        (byte)(((LumberModel)Obj).Diffuse.B * 255.0f));

                    // Sizes are shown × 1000 before StringTable.csr() formatting; for example,
                    // Size.X 0.6 gives 600.
                    textbox_ObjectLength.Text = string.Format(StringTable.csr(), Obj.Size.X * 1000);
                    textbox_ObjectDepth.Text = string.Format(StringTable.csr(), Obj.Size.Y * 1000);
                    textbox_ObjectHeight.Text = string.Format(StringTable.csr(), Obj.Size.Z * 1000);

                    // Indexes 0 to 3 feed L1, L2, H1 and H2 in that order, for both GetRoundSize
                    // and RoundModes.
                    ROUND_L1_SIZE.Text = string.Format(StringTable.cst(), lumber.GetRoundSize(0) * 1000);
                    ROUND_L2_SIZE.Text = string.Format(StringTable.cst(), lumber.GetRoundSize(1) * 1000);
                    ROUND_H1_SIZE.Text = string.Format(StringTable.cst(), lumber.GetRoundSize(2) * 1000);
                    ROUND_H2_SIZE.Text = string.Format(StringTable.cst(), lumber.GetRoundSize(3) * 1000);
                    // A RoundModes value of 0 checks the CIR control and any other value checks
                    // the TRI control. Only one of each pair is set true here; nothing in this
                    // method sets the other one false.
                    if (lumber.RoundModes[0] == 0)
                    {
                        ROUND_L1_CIR.IsChecked = true;
                    }
                    else
                    {
                        ROUND_L1_TRI.IsChecked = true;
                    }
                    if (lumber.RoundModes[1] == 0)
                    {
                        ROUND_L2_CIR.IsChecked = true;
                    }
                    else
                    {
                        ROUND_L2_TRI.IsChecked = true;
                    }
                    if (lumber.RoundModes[2] == 0)
                    {
                        ROUND_H1_CIR.IsChecked = true;
                    }
                    else
                    {
                        ROUND_H1_TRI.IsChecked = true;
                    }
                    if (lumber.RoundModes[3] == 0)
                    {
                        ROUND_H2_CIR.IsChecked = true;
                    }
                    else
                    {
                        ROUND_H2_TRI.IsChecked = true;
                    }
                }

                if (Obj is BoardModel)
                {
                    BoardModel board = (BoardModel)Obj;

                    m_ObjectColorGallary.SelectedColor = Color.FromArgb(
                        (byte)(((BoardModel)Obj).Diffuse.A * 255.0f),
                        (byte)(((BoardModel)Obj).Diffuse.R * 255.0f),
                        (byte)(((BoardModel)Obj).Diffuse.G * 255.0f),
                        (byte)(((BoardModel)Obj).Diffuse.B * 255.0f));

                    textbox_ObjectLength.Text = string.Format(StringTable.csr(), Obj.Size.X * 1000);
                    textbox_ObjectDepth.Text = string.Format(StringTable.csr(), Obj.Size.Y * 1000);
                    textbox_ObjectHeight.Text = string.Format(StringTable.csr(), Obj.Size.Z * 1000);

                    ROUND_L1_SIZE.Text = string.Format(StringTable.cst(), board.GetRoundSize(0) * 1000);
                    ROUND_L2_SIZE.Text = string.Format(StringTable.cst(), board.GetRoundSize(1) * 1000);
                    ROUND_H1_SIZE.Text = string.Format(StringTable.cst(), board.GetRoundSize(2) * 1000);
                    ROUND_H2_SIZE.Text = string.Format(StringTable.cst(), board.GetRoundSize(3) * 1000);
                    if (board.RoundModes[0] == 0)
                    {
                        ROUND_L1_CIR.IsChecked = true;
                    }
                    else
                    {
                        ROUND_L1_TRI.IsChecked = true;
                    }
                    if (board.RoundModes[1] == 0)
                    {
                        ROUND_L2_CIR.IsChecked = true;
                    }
                    else
                    {
                        ROUND_L2_TRI.IsChecked = true;
                    }
                    if (board.RoundModes[2] == 0)
                    {
                        ROUND_H1_CIR.IsChecked = true;
                    }
                    else
                    {
                        ROUND_H1_TRI.IsChecked = true;
                    }
                    if (board.RoundModes[3] == 0)
                    {
                        ROUND_H2_CIR.IsChecked = true;
                    }
                    else
                    {
                        ROUND_H2_TRI.IsChecked = true;
                    }
                }

                if (Obj is _2xCylinder)
                {
                    _2xCylinder cylinder = (_2xCylinder)Obj;

                    m_ObjectColorGallary.SelectedColor = Color.FromArgb(
                        (byte)(((_2xCylinder)Obj).Diffuse.A * 255.0f),
                        (byte)(((_2xCylinder)Obj).Diffuse.R * 255.0f),
                        (byte)(((_2xCylinder)Obj).Diffuse.G * 255.0f),
                        (byte)(((_2xCylinder)Obj).Diffuse.B * 255.0f));

                    // No length, depth or height text is written for a cylinder, so those boxes
                    // keep their previous text. Four round sizes are shown, but only RoundModes[0]
                    // and [2] are read, each one driving both controls of the L pair or the H
                    // pair.
                    ROUND_L1_SIZE.Text = string.Format(StringTable.cst(), cylinder.GetRoundSize(0) * 1000);
                    ROUND_L2_SIZE.Text = string.Format(StringTable.cst(), cylinder.GetRoundSize(1) * 1000);
                    ROUND_H1_SIZE.Text = string.Format(StringTable.cst(), cylinder.GetRoundSize(2) * 1000);
                    ROUND_H2_SIZE.Text = string.Format(StringTable.cst(), cylinder.GetRoundSize(3) * 1000);
                    if (cylinder.RoundModes[0] == 0)
                    {
                        ROUND_L1_CIR.IsChecked = true;
                        ROUND_L2_CIR.IsChecked = true;
                    }
                    else
                    {
                        ROUND_L1_TRI.IsChecked = true;
                        ROUND_L2_TRI.IsChecked = true;
                    }
                    if (cylinder.RoundModes[2] == 0)
                    {
                        ROUND_H1_CIR.IsChecked = true;
                        ROUND_H2_CIR.IsChecked = true;
                    }
                    else
                    {
                        ROUND_H1_TRI.IsChecked = true;
                        ROUND_H2_TRI.IsChecked = true;
                    }
                }

                if (Obj is _2xRoundBoard)
                {
                    _2xRoundBoard roundBoard = (_2xRoundBoard)Obj;

                    m_ObjectColorGallary.SelectedColor = Color.FromArgb(
                        (byte)(((_2xRoundBoard)Obj).Diffuse.A * 255.0f),
                        (byte)(((_2xRoundBoard)Obj).Diffuse.R * 255.0f),
                        (byte)(((_2xRoundBoard)Obj).Diffuse.G * 255.0f),
                        (byte)(((_2xRoundBoard)Obj).Diffuse.B * 255.0f));

                    // Same as the cylinder: four sizes, but only modes 0 and 2, each applied to a
                    // pair, and the size boxes are left untouched.
                    ROUND_L1_SIZE.Text = string.Format(StringTable.cst(), roundBoard.GetRoundSize(0) * 1000);
                    ROUND_L2_SIZE.Text = string.Format(StringTable.cst(), roundBoard.GetRoundSize(1) * 1000);
                    ROUND_H1_SIZE.Text = string.Format(StringTable.cst(), roundBoard.GetRoundSize(2) * 1000);
                    ROUND_H2_SIZE.Text = string.Format(StringTable.cst(), roundBoard.GetRoundSize(3) * 1000);
                    if (roundBoard.RoundModes[0] == 0)
                    {
                        ROUND_L1_CIR.IsChecked = true;
                        ROUND_L2_CIR.IsChecked = true;
                    }
                    else
                    {
                        ROUND_L1_TRI.IsChecked = true;
                        ROUND_L2_TRI.IsChecked = true;
                    }
                    if (roundBoard.RoundModes[2] == 0)
                    {
                        ROUND_H1_CIR.IsChecked = true;
                        ROUND_H2_CIR.IsChecked = true;
                    }
                    else
                    {
                        ROUND_H1_TRI.IsChecked = true;
                        ROUND_H2_TRI.IsChecked = true;
                    }
                }

                if (Obj is _2xDiyMaterial)
                {
                    _2xDiyMaterial diyMaterial = (_2xDiyMaterial)Obj;

                    m_ObjectColorGallary.SelectedColor = Color.FromArgb(
                        (byte)(((_2xDiyMaterial)Obj).Diffuse.A * 255.0f),
                        (byte)(((_2xDiyMaterial)Obj).Diffuse.R * 255.0f),
                        (byte)(((_2xDiyMaterial)Obj).Diffuse.G * 255.0f),
                        (byte)(((_2xDiyMaterial)Obj).Diffuse.B * 255.0f));

                    // A zero Edit.X disables the X and Y move sliders, and a zero Edit.Z disables
                    // the Z move and Z rotation sliders. Their text boxes follow the same state in
                    // the enable block.
                    if (diyMaterial.Edit.X == 0.0f)
                    {
                        xySlidersUsable = false;
                    }
                    if (diyMaterial.Edit.Z == 0.0f)
                    {
                        zSlidersUsable = false;
                    }
                }

                if (Obj is PolygonModel)
                {
                    PolygonModel polygon = (PolygonModel)Obj;

                    m_ObjectColorGallary.SelectedColor = Color.FromArgb(
                        (byte)(((PolygonModel)Obj).Diffuse.A * 255.0f),
                        (byte)(((PolygonModel)Obj).Diffuse.R * 255.0f),
                        (byte)(((PolygonModel)Obj).Diffuse.G * 255.0f),
                        (byte)(((PolygonModel)Obj).Diffuse.B * 255.0f));
                }

                if (Obj is ModelSource)
                {
                    ModelSource boolean = (ModelSource)Obj;

                    m_ObjectColorGallary.SelectedColor = Color.FromArgb(
                        (byte)(((ModelSource)Obj).Diffuse.A * 255.0f),
                        (byte)(((ModelSource)Obj).Diffuse.R * 255.0f),
                        (byte)(((ModelSource)Obj).Diffuse.G * 255.0f),
                        (byte)(((ModelSource)Obj).Diffuse.B * 255.0f));
                }

                if (Obj is _2xDimension)
                {
                    // _2xDimension is the only type that turns the comment text box off.
                    hasCommentText = false;
                    _2xDimension dimension = (_2xDimension)Obj;

                    // Line colour components are scaled by 255 into bytes, the same way Diffuse
                    // is.
                    m_LineColorGallary.SelectedColor = Color.FromArgb(
                        (byte)(((_2xDimension)Obj).LineColor.A * 255.0f),
                        (byte)(((_2xDimension)Obj).LineColor.R * 255.0f),
                        (byte)(((_2xDimension)Obj).LineColor.G * 255.0f),
                        (byte)(((_2xDimension)Obj).LineColor.B * 255.0f));

                    TextLinePattern.SelectedIndex = dimension.LinePattern1;
                    TextLinePattern2.SelectedIndex = dimension.LinePattern2;
                    TextLineWidth.SelectedIndex = (int)(dimension.LineWidth * 10 / 5) - 1;
                    TextLineEnd.SelectedIndex = (int)dimension.LineEndType;
                    TextDisplay.IsChecked = dimension.TextVisibled;
                }

                if (Obj is _2xProtractor)
                {
                    _2xProtractor protractor = (_2xProtractor)Obj;

                    m_LineColorGallary.SelectedColor = Color.FromArgb(
                        (byte)(((_2xProtractor)Obj).LineColor.A * 255.0f),
                        (byte)(((_2xProtractor)Obj).LineColor.R * 255.0f),
                        (byte)(((_2xProtractor)Obj).LineColor.G * 255.0f),
                        (byte)(((_2xProtractor)Obj).LineColor.B * 255.0f));

                    TextLinePattern.SelectedIndex = protractor.LinePattern1;
                    TextLinePattern2.SelectedIndex = protractor.LinePattern2;
                    TextLineWidth.SelectedIndex = (int)(protractor.LineWidth * 10 / 5) - 1;
                    // Only the protractor writes ProtractorAngle.
                    ProtractorAngle.Angle = protractor.Angle;
                    TextLineEnd.SelectedIndex = (int)protractor.LineEndType;
                    TextDisplay.IsChecked = protractor.TextVisibled;
                }

                if (Obj is ArrowComment)
                {
                    hasRoundComment = true;
                    ArrowComment comment = (ArrowComment)Obj;

                    m_LineColorGallary.SelectedColor = Color.FromArgb(
                        (byte)(((ArrowComment)Obj).LineColor.A * 255.0f),
                        (byte)(((ArrowComment)Obj).LineColor.R * 255.0f),
                        (byte)(((ArrowComment)Obj).LineColor.G * 255.0f),
                        (byte)(((ArrowComment)Obj).LineColor.B * 255.0f));

                    int lineEnd = (int)((ArrowComment)Obj).LineEndType;

                    // For an ArrowComment the two extra end entries are removed, so the combo
                    // holds only its two base entries when lineEnd is selected.
                    if (TextLineEnd.Items.Count == 4)
                    {
                        TextLineEnd.Items.Remove(CornerR);
                        TextLineEnd.Items.Remove(ExtendLine);
                    }

                    TextLinePattern.SelectedIndex = ((ArrowComment)Obj).LinePattern;
                    // ArrowComment has no second pattern, so that combo is cleared.
                    TextLinePattern2.SelectedIndex = -1;
                    TextLineWidth.SelectedIndex = (int)(comment.LineWidth * 10 / 5) - 1;
                    TextLineEnd.SelectedIndex = lineEnd;
                }

                // The line colour swatch shows the selected annotation's colour, which Apply Properties writes back.
                if (hasComment) imgDimLineColor.Fill = new SolidColorBrush(m_LineColorGallary.SelectedColor);

                if (Obj is ScrewObject)
                {
                    hasScrew = true;
                    ScrewObject screw = (ScrewObject)Obj;

                    m_ScrewColorGallary.SelectedColor = Color.FromArgb(
                        (byte)(((ScrewObject)Obj).LineColor.A * 255.0f),
                        (byte)(((ScrewObject)Obj).LineColor.R * 255.0f),
                        (byte)(((ScrewObject)Obj).LineColor.G * 255.0f),
                        (byte)(((ScrewObject)Obj).LineColor.B * 255.0f));

                    checkBox_ScrewDimension.IsChecked = screw.DispDimension;
                    ScrewLinePattern.SelectedIndex = screw.LinePattern1;
                    ScrewLinePattern2.SelectedIndex = screw.LinePattern2;
                    ScrewLineWidth.SelectedIndex = (int)(screw.LineWidth * 10 / 5) - 1;
                    // Uses the same text-to-length match as the multiple selection. Here, though,
                    // no match leaves the combo's current selection unchanged instead of blanking
                    // it.
                    foreach (ComboBoxItem lengthItem in comboBox_ScrewLength.Items)
                    {
                        float itemLength = float.Parse(((Label)lengthItem.Content).Content.ToString().Replace(StringTable.dcj(), "")) / 1000f;
                        if (screw.ScrewLength == itemLength)
                        {
                            comboBox_ScrewLength.SelectedItem = lengthItem;
                            break;
                        }
                    }
                    // The range follows the screw length: ScrewLength 0.05 gives Minimum -75 and
                    // Maximum 25. The bounds are set before Value, so any range check the control
                    // applies uses this screw's bounds rather than a previous screw's.
                    nud_ScrewPosition.Minimum = -(int)(screw.ScrewLength * 1.5 * 1000);
                    nud_ScrewPosition.Maximum = (int)(screw.ScrewLength * 0.5 * 1000);
                    nud_ScrewPosition.Value = -(int)(screw.ScrewPosition * 1000);
                    Lb_ScrewPosition.Text = string.Format(StringTable.deb(), nud_ScrewPosition.Value);
                    // The layout enum's numeric value is used directly as the ScrewAlign index.
                    ScrewAlign.SelectedIndex = (int)screw.ScrewLayout;
                }

                if (Obj is PictureModel)
                {
                    hasMaterial = true;
                    hasPicture = true;
                    PictureModel picture = (PictureModel)Obj;

                    if (picture.ImageMode)
                    {
                        comboBox_AdditionalMode.SelectedIndex = 0;
                    }
                    else
                    {
                        comboBox_AdditionalMode.SelectedIndex = 1;
                    }
                    m_PictureForeColorGallary.SelectedColor = Color.FromArgb(picture.ForeColor.A, picture.ForeColor.R, picture.ForeColor.G, picture.ForeColor.B);

                    if (checkBox_AdditionalAlign.IsChecked == null)
                    {
                        checkBox_AdditionalAlign.IsChecked = false;
                    }
                    checkBox_AdditionalAlign.IsChecked = picture.FrameVisibled;
                    checkBox_AdditionalSide.IsChecked = picture.AspectRatioFixed;

                    // Uses the same size formula as the multiple selection: (FontSize − 60) / 5 in
                    // integer division.
                    int sizeEntry = (picture.FontSize - 60) / 5;
                    PictureRotationNumericUpDown.Text = sizeEntry.ToString(StringTable.cyp());
                    checkBox_Italic.IsChecked = (picture.FontStyle & System.Drawing.FontStyle.Italic) != 0;
                    checkBox_Bold.IsChecked = (picture.FontStyle & System.Drawing.FontStyle.Bold) != 0;
                    checkBox_PictureAsBack.IsChecked = picture.BackColorMode;
                    foreach (ComboBoxItem fontItem in comboBox_AdditionalType.Items)
                    {
                        if (fontItem.Content.ToString() == picture.FontFamily)
                        {
                            comboBox_AdditionalType.SelectedItem = fontItem;
                            break;
                        }
                    }
                    PicturePathLabel.Text = System.IO.Path.GetFileName(picture.ImagePath);
                    // For a picture, the object colour gallery shows BackColor, passed through as
                    // bytes. This replaces any colour set earlier in this branch.
                    m_ObjectColorGallary.SelectedColor = Color.FromArgb(picture.BackColor.A, picture.BackColor.R, picture.BackColor.G, picture.BackColor.B);
                    hasPictureProperty = true;
                }
            }

            // Group copy is enabled only when GetGroupIdListCount reports more than one.
            gb_GroupCopy.IsEnabled = (GetGroupIdListCount() > 1);
            gb_GroupEdit.IsEnabled = hasGroupId;

            bool notEmptyObjectList = (_2xObjects.Count > 0);
            // Hiding (disabled by the last hide) needs a selection again.
            toolHiddenItem.IsEnabled = notEmptyObjectList;
            TextBox1.IsEnabled = notEmptyObjectList;
            TextBox2.IsEnabled = notEmptyObjectList;
            TextBox3.IsEnabled = notEmptyObjectList;
            TextBox4.IsEnabled = notEmptyObjectList;
            TextBox5.IsEnabled = notEmptyObjectList;
            TextBox6.IsEnabled = notEmptyObjectList;
            tb8_ScrewPosition.IsEnabled = notEmptyObjectList;

            // Each material flag enables its own control. A selection of pictures only raises
            // hasMaterial, so just the colour group can turn on.
            ControlPanel_HoleModels.IsEnabled = hasMaterialMagnet;
            // While m_PictureCanSet is true, the colour group and comment text are enabled only
            // when no picture is selected. For example, with m_PictureCanSet true a board alone
            // leaves them enabled, but a picture disables them.
            gb_ObjectColorInfo.IsEnabled = hasMaterial && (m_PictureCanSet == false || hasPictureProperty == false);

            textBox_CommentText.IsEnabled = hasCommentText && (m_PictureCanSet == false || hasPictureProperty == false);
            comboBox_Layer.IsEnabled = notEmptyObjectList;
            comboBox_Style.IsEnabled = hasMaterialShape;
            checkBox_NoAggregated.IsEnabled = hasMaterialCkey;
            checkBox_Dummy.IsEnabled = hasDim;
            checkBox_GroupCriteria.IsEnabled = hasHole;
            MovePositionX_Numeric.IsEnabled = notEmptyObjectList;
            MovePositionY_Numeric.IsEnabled = notEmptyObjectList;
            MovePositionZ_Numeric.IsEnabled = notEmptyObjectList;
            MovePositionX_Slider.IsEnabled = notEmptyObjectList && xySlidersUsable;
            MovePositionY_Slider.IsEnabled = notEmptyObjectList && xySlidersUsable;
            MovePositionZ_Slider.IsEnabled = notEmptyObjectList && zSlidersUsable;
            RotateAngleZ_Slider.IsEnabled = notEmptyObjectList && zSlidersUsable;
            // These text boxes copy the sliders' states, so they must be set after the sliders
            // above.
            TextBox19.IsEnabled = MovePositionX_Slider.IsEnabled;
            TextBox17.IsEnabled = MovePositionY_Slider.IsEnabled;
            TextBox21.IsEnabled = MovePositionZ_Slider.IsEnabled;
            TextBox26.IsEnabled = RotateAngleZ_Slider.IsEnabled;
            // m_PictureCanSet being true disables the annotation and screw groups whatever is
            // selected.
            grb_Dimension.IsEnabled = hasComment && !m_PictureCanSet;
            grb_DimensionStyle.IsEnabled = hasComment && !m_PictureCanSet;
            // The second pattern and text display apply only to dimensions and protractors, so
            // they stay off when every selected annotation is an ArrowComment.
            TextLinePattern2.IsEnabled = hasComment && !hasRoundComment && !m_PictureCanSet;
            TextDisplay.IsEnabled = hasComment && !hasRoundComment && !m_PictureCanSet;
            gb_ScrewProperty.IsEnabled = hasScrew && !m_PictureCanSet;
            grb_Screw.IsEnabled = hasScrew && !m_PictureCanSet;
            // gb_AdditionalProperty follows hasPicture alone, without the m_PictureCanSet check
            // that the mode and align controls inside it also apply.
            gb_AdditionalProperty.IsEnabled = hasPicture;
            comboBox_AdditionalMode.IsEnabled = hasPicture && !m_PictureCanSet;
            checkBox_AdditionalAlign.IsEnabled = hasPicture && !m_PictureCanSet;
            // The value boxes (sizes, move and cut angles) show this selection, so a wheel step or
            // Enter starts from its values and not from the last object's.
            RefreshDimensionFields();
        }
    }
}
