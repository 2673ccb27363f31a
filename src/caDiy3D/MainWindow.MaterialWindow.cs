/*
 * Handles the material side of the main window: adding sized DIY material entries from a checked
 * template, live previews of their edits, colour, transparency and specular changes, showing
 * library polygon models, and importing STL, OBJ or MQO files. The handlers that build a preview
 * share the single object Opengl1. Each builds a replacement, calls FinalizeGL on the old one and
 * then assigns the new one. The DIY handlers find the checked ModelListItem through
 * FindCheckedItem and read its entry from m_DiyMaterialInfo by DiyMatInfoIndex. Length inputs are
 * multiplied by 0.001 before they are stored or used in weight formulas.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.IO;                            //テキスト入出力

//WPF関係
using System.Windows;                       // WPF
using System.Windows.Input;                 //KeyDownEventArgus
using System.Windows.Controls;              //WPF UIここんとろーる
using System.Windows.Controls.Primitives;
using System.Windows.Media.Imaging;         //BitmapImage
using System.Windows.Media;
using System.Windows.Shapes;

//外部ライブラリ関係
using OpenTK;
using OpenTK.Graphics;
using Net3dBool;

//自作ライブラリ関係
using System.Windows.Markup;

namespace caDiy3D
{
  /// <summary>
  /// Fluent Ribbon MainWindow.xaml の相互作用ロジック
  /// </summary>
  public partial class MainWindow
  {
    #region Mesh想定器

    /// <summary>
    /// Builds a new DIY material entry from the checked template and the dimension inputs, names
    /// it, scales its sizes and derives its weight, then appends it to m_DiyMaterialInfo and to the
    /// template's group panel. The defaults below are passed by ref to ValidateDiyMaterialInputs,
    /// which may overwrite them; when it returns false nothing is added.
    /// </summary>
    private void AddDiyMaterialClick(object sender, RoutedEventArgs e)
    {
      float h = 10f;
      float d = 1f;
      float w = 10f;
      float weight = 0f;
      float price = 0f;
      float hole_e = 10f;
      float hole_d = 1f;
      WrapPanel wWrapPanel = new WrapPanel();
      // wWrapPanel is a placeholder; FindCheckedItem replaces it with the panel that holds the
      // checked item, and the new list item is added to that panel.
      ModelListItem_DiyMat curList = (ModelListItem_DiyMat)FindCheckedItem(this.DIYMatListsStackPanel, ref wWrapPanel, ModelListItemType.eTypeDiyMat);
      if (curList == null)
        return;

      // The edits below go to a newly constructed DiyMaterialInfo rather than to the list entry
      // itself.
      DiyMaterialInfo diyMatInfo = new DiyMaterialInfo(m_DiyMaterialInfo[curList.DiyMatInfoIndex]);
      // 必要な項目(メーカー名、URL)を未使用にする。
      diyMatInfo.MakerName = "";
      diyMatInfo.URL = "";
      if (!ValidateDiyMaterialInputs(ref w, ref h, ref d, ref hole_e, ref price, ref weight, ref hole_d, ref diyMatInfo))
        return;
      // Only the first space-separated token of Group is compared. A group that matches neither
      // resource keeps the Weight factor taken from the template, which the Weight *= lines below
      // then multiply.
      string[] sGroup = diyMatInfo.Group.Split(new char[] { ' ' });
      if(sGroup[0] == Properties.Resources.MainWindowStandarddiyConstMatCustomSteel)       //スチール系の場合
        diyMatInfo.Weight = 7.8f;
      else if (sGroup[0] == Properties.Resources.MainWindowStandarddiyMatConstCustomAluminium)
        diyMatInfo.Weight = 2.7f;
      // The display name is built from the name box and the rounded inputs before the 0.001
      // scaling, so the numbers in the name are the values as entered.
      switch (diyMatInfo.Type)
      {
        case DiyMaterialType.diyMatTypeWaveBoard1:
        case DiyMaterialType.diyMatTypeWaveBoard2:
          diyMatInfo.Name = DIYMATNameText1.Text.Trim()
                          + Properties.Resources.mainSteelMaterial_Wh
                          + Math.Round(w, 1)
                          + Properties.Resources.mainSteelMaterial_Hh
                          + Math.Round(hole_e, 1)
                          + Properties.Resources.mainSteelMaterial_mm;
          break;
        case DiyMaterialType.diyMatTypeWireMesh1:
        case DiyMaterialType.diyMatTypeWireMesh2:
          diyMatInfo.Name = WireMeshNameText.Text.Trim()
                          + Properties.Resources.mainSteelMaterialpipe_Wh
                          + Math.Round(d, 2)
                          + Properties.Resources.mainSteelMaterialpipe_Hh
                          + Math.Round(hole_d, 2)
                          + Properties.Resources.mainSteelMaterial_mm
                          + Properties.Resources.DiyMeshName;
          break;
        // This variant puts hole_d into the name twice, once halved and once whole; hole_d 50
        // gives 25 and 50.
        case DiyMaterialType.diyMatTypeWireMesh3:
          diyMatInfo.Name = WireMeshNameText.Text.Trim()
                          + Properties.Resources.DiyMeshPipeMesh_Wh
                          + Math.Round(d, 2)
                          + Properties.Resources.mainSteelMaterialpipe_Hh
                          + Math.Round(hole_d * 0.5, 2)
                          + Properties.Resources.DiyMeshMesh_Hh
                          + Math.Round(hole_d, 2)
                          + Properties.Resources.mainSteelMaterial_mm
                          + Properties.Resources.DiyMeshPitchName;
          break;
        // Other types keep only the first line of the template name. Under Japanese culture the
        // thickness label follows the number; under other cultures it comes before it.
        default:
          var curApp = Application.Current as App;
          string[] splitName = diyMatInfo.Name.Split(new char[] { '\n' });
          if (curApp.curCulture == CultureResources.JapanCulture)
          {
            diyMatInfo.Name = splitName[0]
            + Properties.Resources.mainSteelMaterial_Wh
            + Math.Round(w, 1)
            + Properties.Resources.mainSteelMaterialpipe_Hh
            + Math.Round(d, 1)
            + Properties.Resources.mainSteelMaterial_mm
            + Properties.Resources.DiyMaterialThickness;
          }
          else
          {
            diyMatInfo.Name = splitName[0]
            + Properties.Resources.mainSteelMaterial_Wh
            + Math.Round(w, 1)
            + Properties.Resources.mainSteelMaterialpipe_Hh
            + Properties.Resources.DiyMaterialThickness
            + Math.Round(d, 1)
            + Properties.Resources.mainSteelMaterial_mm;
          }
          break;
      }
      // From here on, every length is scaled by 0.001. Size holds (w, h, hole_e), d becomes
      // Thickness and hole_d becomes Pitch.
      w *= 0.001f;
      h *= 0.001f;
      d *= 0.001f;

      hole_d *= 0.001f;
      hole_e *= 0.001f;

      diyMatInfo.Thickness = d;
      diyMatInfo.Size = new Vector3(w, h, hole_e);
      diyMatInfo.Price = price;
      diyMatInfo.Pitch = hole_d;
      // For wave and mesh types the validated weight input is stored as it is. For sections, the
      // factor already in Weight is multiplied by a cross-section area times a length. If the
      // scaled lengths are metres, ×10000 turns a product of two lengths into cm² and ×100 turns a
      // length into cm.
      switch(diyMatInfo.Type)
      {
        case DiyMaterialType.diyMatTypeWaveBoard1:
        case DiyMaterialType.diyMatTypeWaveBoard2:
        case DiyMaterialType.diyMatTypeWireMesh1:
        case DiyMaterialType.diyMatTypeWireMesh2:
        case DiyMaterialType.diyMatTypeWireMesh3:
          diyMatInfo.Weight = weight;
          break;
        case DiyMaterialType.diyMatTypeSteelMaterial1:
        case DiyMaterialType.diyMatTypeAlumiMaterial1:
          // The area is h·d + w·d − d·d: two strips of width d, with the d×d square they share
          // counted once. For example, h = w = 30, d = 3 and hole_e = 1000 scale to 0.03, 0.003
          // and 1.0. That gives 0.9 + 0.9 − 0.09 = 1.71, times 100 = 171, times a factor of 7.8 =
          // 1333.8.
          diyMatInfo.Weight *= (h * d * 10000 + w * d * 10000 - d * d * 10000) * hole_e * 100;
          break;
        case DiyMaterialType.diyMatTypeSteelMaterial2:
        case DiyMaterialType.diyMatTypeAlumiMaterial2:
          // This is a single w-by-d strip times the length; w = 40, d = 2 and hole_e = 2000 give
          // 0.8 × 200 = 160 before the factor.
          diyMatInfo.Weight *= w * d * 10000 * hole_e * 100;
          break;
        case DiyMaterialType.diyMatTypeSteelMaterial3:
        case DiyMaterialType.diyMatTypeAlumiMaterial3:
          // The area is two h strips plus two w strips, less four d×d squares; h = w = 50 and d =
          // 2 give 2 + 2 − 0.16 = 3.84.
          diyMatInfo.Weight *= (h * d * 20000 + w * d * 20000 - d * d * 40000) * hole_e * 100;
          break;
        case DiyMaterialType.diyMatTypeAlumiMaterial4:
          // The area is two h strips plus one w strip, less two d×d squares; the three steel cases
          // below use the same formula.
          diyMatInfo.Weight *= (h * d * 20000 + w * d * 10000 - d * d * 20000) * hole_e * 100;
          break;
        case DiyMaterialType.diyMatTypeSteelMaterial5:
          diyMatInfo.Weight *= (h * d * 20000 + w * d * 10000 - d * d * 20000) * hole_e * 100;
          break;
        case DiyMaterialType.diyMatTypeSteelMaterial6:
          diyMatInfo.Weight *= (h * d * 20000 + w * d * 10000 - d * d * 20000) * hole_e * 100;
          break;
        case DiyMaterialType.diyMatTypeSteelMaterial7:
          diyMatInfo.Weight *= (h * d * 20000 + w * d * 10000 - d * d * 20000) * hole_e * 100;
          break;
      }

      // The entry is appended before AddMaterialModelList is called, so the index passed to it,
      // Count − 1, is the new entry's position.
      m_DiyMaterialInfo.Add(diyMatInfo);
      ModelListItem_DiyMat curListItem = AddMaterialModelList(diyMatInfo, (m_DiyMaterialInfo.Count - 1), true);
      wWrapPanel.Children.Add(curListItem);
      this.AddModelList_UpdateGroupComboBox(ModelType.eModelTypeDiyMaterial, null, curListItem);

      //前のチェックを外す
      curList.IsChecked = false;
      // With the template unchecked and the new item checked, later FindCheckedItem calls resolve
      // to the new entry.
      curListItem.IsChecked = true;
      // 追加したアイテムまでカーソルを移動する
      curListItem.BringIntoView();

      m_bIsPartsListChanged = true;
    }

    /// <summary>
    /// Rebuilds the 3D preview of the checked DIY material whenever one of its dimension boxes
    /// changes. Each value read must parse and be positive; wire mesh has its own limits. On the
    /// first failure the handler returns and the current preview stays as it was. m_DiyMaterialInfo
    /// is not written here: the computed size, thickness and weight go only into the new preview
    /// object.
    /// </summary>
    private void DiyMaterialInputChanged(object sender, TextChangedEventArgs e)
    {
      if (m_bSuppressDiyMatInput)
        return;
      // A preview must already exist; this handler only replaces it.
      if (Opengl1 == null)
        return;
      float h = 0f;
      float w = 0f;
      float pitch = 0f;
      float hole_e = 0f;
      float hole_d = 0f;
      WrapPanel wWrapPanel = new WrapPanel();
      ModelListItem_DiyMat curList = (ModelListItem_DiyMat)FindCheckedItem(this.DIYMatListsStackPanel, ref wWrapPanel, ModelListItemType.eTypeDiyMat);
      if (curList == null)
        return;
      DiyMaterialInfo diyMatInfo = new DiyMaterialInfo(m_DiyMaterialInfo[curList.DiyMatInfoIndex]);

      // The pitch box is read for every type. Later it becomes Size.Z and, for sections, the
      // length in the weight formula.
      if (!float.TryParse(DIYMATPitchText1.Text, out pitch))
        return;
      if(pitch <= 0)
        return;

      switch (diyMatInfo.Type)
      {
        case DiyMaterialType.diyMatTypeWaveBoard1:
        case DiyMaterialType.diyMatTypeWaveBoard2:
          if (!float.TryParse(WaveH.Text, out w))
            return;
          if (w <= 0)
            return;
          break;
        case DiyMaterialType.diyMatTypeSteelMaterial1:
        case DiyMaterialType.diyMatTypeAlumiMaterial1:
          if (!float.TryParse(Matetial_H.Text, out h))
            return;
          if (h <= 0)
            return;
          if (!float.TryParse(Matetial_V.Text, out w))
            return;
          if (w <= 0)
            return;
          if (!float.TryParse(Matetial_D.Text, out hole_e))
            return;
          if (hole_e <= 0)
            return;
          break;
        case DiyMaterialType.diyMatTypeSteelMaterial2:
        case DiyMaterialType.diyMatTypeAlumiMaterial2:
          if (!float.TryParse(Material_pipeH.Text, out w))
            return;
          if (w <= 0)
            return;
          if (!float.TryParse(Material_pipeD.Text, out hole_e))
            return;
          if (hole_e <= 0)
            return;
          // For this variant the height takes the value of hole_e, so Size.Y equals the thickness
          // read from Material_pipeD.
          h = hole_e;
          break;
        case DiyMaterialType.diyMatTypeSteelMaterial3:
        case DiyMaterialType.diyMatTypeAlumiMaterial3:
          if (!float.TryParse(Matetial2_H.Text, out h))
            return;
          if (h <= 0)
            return;
          if (!float.TryParse(Matetial2_V.Text, out w))
            return;
          if (w <= 0)
            return;
          if (!float.TryParse(Matetial2_D.Text, out hole_e))
            return;
          if (hole_e <= 0)
            return;
          break;
        case DiyMaterialType.diyMatTypeAlumiMaterial4:
          if (!float.TryParse(Matetial2_LC_H.Text, out h))
            return;
          if (h <= 0)
            return;
          if (!float.TryParse(Matetial2_LC_V.Text, out w))
            return;
          if (w <= 0)
            return;
          if (!float.TryParse(Matetial2_LC_D.Text, out hole_e))
            return;
          if (hole_e <= 0)
            return;
          break;
        case DiyMaterialType.diyMatTypeSteelMaterial5:
          if (!float.TryParse(Material2_MG_H.Text, out h))
            return;
          if (h <= 0)
            return;
          if (!float.TryParse(Material2_MG_V.Text, out w))
            return;
          if (w <= 0)
            return;
          if (!float.TryParse(Material2_MG_D.Text, out hole_e))
            return;
          if (hole_e <= 0)
            return;
          break;
        case DiyMaterialType.diyMatTypeSteelMaterial6:
          if (!float.TryParse(Material2_L_H.Text, out h))
            return;
          if (h <= 0)
            return;
          if (!float.TryParse(Material2_L_V.Text, out w))
            return;
          if (w <= 0)
            return;
          if (!float.TryParse(Material2_L_D.Text, out hole_e))
            return;
          if (hole_e <= 0)
            return;
          break;
        case DiyMaterialType.diyMatTypeSteelMaterial7:
          if (!float.TryParse(Material2_GS_H.Text, out h))
            return;
          if (h <= 0)
            return;
          if (!float.TryParse(Material2_GS_V.Text, out w))
            return;
          if (w <= 0)
            return;
          if (!float.TryParse(Material2_GS_D.Text, out hole_e))
            return;
          if (hole_e <= 0)
            return;
          break;
        // Wire mesh limits: WireMeshS must be positive, WireMeshPitch (hole_e) at least 0.1, and
        // WireMeshLength (hole_d) strictly greater than hole_e. The last rule also makes hole_d
        // positive.
        case DiyMaterialType.diyMatTypeWireMesh1:
        case DiyMaterialType.diyMatTypeWireMesh2:
        case DiyMaterialType.diyMatTypeWireMesh3:
          if (!float.TryParse(WireMeshS.Text, out w))
            return;
          if (w <= 0)
            return;
          if (!float.TryParse(WireMeshPitch.Text, out hole_e))
            return;
          if (hole_e < 0.1f)
            return;
          if (!float.TryParse(WireMeshLength.Text, out hole_d))
            return;
          if (hole_e >= hole_d)
            return;
          // Mesh1 and Mesh3 also need hole_d to be more than twice hole_e. A pitch of 5 with a
          // length of 10 is rejected because the ratio is exactly 2; 5 with 10.5 passes.
          switch (diyMatInfo.Type)
          {
            case DiyMaterialType.diyMatTypeWireMesh1:
              if (hole_d / hole_e <= 2)
                return;
              break;
            case DiyMaterialType.diyMatTypeWireMesh2:
              if (hole_d <= hole_e)
                return;
              break;
            case DiyMaterialType.diyMatTypeWireMesh3:
              if (hole_d / hole_e <= 2)
                return;
              break;
          }
          break;
      }

      // Scaling happens only after every check, so limits such as the 0.1 minimum apply to the
      // values as entered.
      h *= 0.001f;
      w *= 0.001f;
      pitch *= 0.001f;
      hole_e *= 0.001f;
      hole_d *= 0.001f;

      SceneObject wPolygon = null;
      switch (diyMatInfo.Type)
      {
        case DiyMaterialType.diyMatTypeWaveBoard1:
        case DiyMaterialType.diyMatTypeWaveBoard2:
          // Fill is cast directly to SolidColorBrush. Alpha is 1 − slider/100, so a transparency
          // slider at 30 gives 0.7, and the specular slider value is divided by 100.
          System.Windows.Media.SolidColorBrush fColor = (System.Windows.Media.SolidColorBrush)DiyMatColor.Fill;
          diyMatInfo.Color = new Color4((float)(fColor.Color.R / 255.0f), (float)(fColor.Color.G / 255.0f), (float)(fColor.Color.B / 255.0f), (float)(1.0 - AxMeshColorSlider.Value * 0.01f));
          diyMatInfo.Speculer = (float)(MeshColorSpeculerSlider.Value * 0.01f);
          // The set count scales the template Weight by the new area over the template area, using
          // the template Size still held in diyMatInfo. A 0.9 × 1.8 template with Weight 2, new w
          // 0.9 and pitch 3.6 gives 4. The cast truncates, and a result of 0 is raised to 1.
          int DiamatCout = (int)(w * pitch * diyMatInfo.Weight / diyMatInfo.Size.X / diyMatInfo.Size.Z);
          if (DiamatCout == 0)
            DiamatCout = 1;
          DiyMatSetCount.Text = DiamatCout.ToString();
          // Size is replaced only after the count is computed, because the count reads the
          // template's Size.X and Size.Z.
          diyMatInfo.Size = new Vector3(w, diyMatInfo.Size.Y, pitch);
          break;
        case DiyMaterialType.diyMatTypeWireMesh1:
        case DiyMaterialType.diyMatTypeWireMesh2:
        case DiyMaterialType.diyMatTypeWireMesh3:
          // Wire mesh previews are built with alpha 1; the transparency slider is not read for
          // them.
          System.Windows.Media.SolidColorBrush rColor = (System.Windows.Media.SolidColorBrush)WireMeshColor.Fill;
          diyMatInfo.Color = new Color4((float)(rColor.Color.R / 255.0f), (float)(rColor.Color.G / 255.0f), (float)(rColor.Color.B / 255.0f), 1f);
          // Same count rule as above, written to ClosedSetCount.
          int MeshCout = (int)(w * pitch * diyMatInfo.Weight / diyMatInfo.Size.X / diyMatInfo.Size.Z);
          if (MeshCout == 0)
            MeshCout = 1;
          ClosedSetCount.Text = MeshCout.ToString();
          diyMatInfo.Size = new Vector3(w, diyMatInfo.Size.Y, pitch);
          // For meshes, hole_d becomes Pitch and hole_e becomes Thickness.
          diyMatInfo.Pitch = hole_d;
          diyMatInfo.Thickness = hole_e;
          break;
        // For sections, the D box (hole_e) is the thickness and the pitch box is the length. The
        // area formulas are those of AddDiyMaterialClick with hole_e in place of d and pitch in
        // place of hole_e.
        default:
          diyMatInfo.Thickness = hole_e;
          diyMatInfo.Size = new Vector3(w, h, pitch);
          // Here the factor is reset by Type (7.8 for the Steel variants, 2.7 for the Alumi
          // variants) instead of being taken from the group name.
          switch (diyMatInfo.Type)
          {
            case DiyMaterialType.diyMatTypeSteelMaterial1:
              diyMatInfo.Weight = 7.8f;
              diyMatInfo.Weight *= (h * hole_e * 10000 + w * hole_e * 10000 - hole_e * hole_e * 10000) * pitch * 100;
              break;
            case DiyMaterialType.diyMatTypeSteelMaterial2:
              diyMatInfo.Weight = 7.8f;
              diyMatInfo.Weight *= w * hole_e * 10000 * pitch * 100;
              break;
            case DiyMaterialType.diyMatTypeSteelMaterial3:
              diyMatInfo.Weight = 7.8f;
              diyMatInfo.Weight *= (h * hole_e * 20000 + w * hole_e * 20000 - hole_e * hole_e * 40000) * pitch * 100;
              break;
            case DiyMaterialType.diyMatTypeSteelMaterial5:
              diyMatInfo.Weight = 7.8f;
              diyMatInfo.Weight *= (h * hole_e * 20000 + w * hole_e * 10000 - hole_e * hole_e * 20000) * pitch * 100;
              break;
            case DiyMaterialType.diyMatTypeSteelMaterial6:
              diyMatInfo.Weight = 7.8f;
              diyMatInfo.Weight *= (h * hole_e * 20000 + w * hole_e * 10000 - hole_e * hole_e * 20000) * pitch * 100;
              break;
            case DiyMaterialType.diyMatTypeSteelMaterial7:
              diyMatInfo.Weight = 7.8f;
              diyMatInfo.Weight *= (h * hole_e * 20000 + w * hole_e * 10000 - hole_e * hole_e * 20000) * pitch * 100;
              break;
            case DiyMaterialType.diyMatTypeAlumiMaterial1:
              diyMatInfo.Weight = 2.7f;
              diyMatInfo.Weight *= (h * hole_e * 10000 + w * hole_e * 10000 - hole_e * hole_e * 10000) * pitch * 100;
              break;
            case DiyMaterialType.diyMatTypeAlumiMaterial2:
              diyMatInfo.Weight = 2.7f;
              diyMatInfo.Weight *= w * hole_e * 10000 * pitch * 100;
              break;
            case DiyMaterialType.diyMatTypeAlumiMaterial3:
              diyMatInfo.Weight = 2.7f;
              diyMatInfo.Weight *= (h * hole_e * 20000 + w * hole_e * 20000 - hole_e * hole_e * 40000) * pitch * 100;
              break;
            case DiyMaterialType.diyMatTypeAlumiMaterial4:
              diyMatInfo.Weight = 2.7f;
              diyMatInfo.Weight *= (h * hole_e * 20000 + w * hole_e * 10000 - hole_e * hole_e * 20000) * pitch * 100;
              break;
          }
          break;
      }

      // Mesh types get a _2xWireMesh preview and all other types a _2xDiyMaterial. The
      // transparency and specular handlers below act only on _2xDiyMaterial.
      switch (diyMatInfo.Type)
      {
        case DiyMaterialType.diyMatTypeWireMesh1:
        case DiyMaterialType.diyMatTypeWireMesh2:
        case DiyMaterialType.diyMatTypeWireMesh3:
          wPolygon = new _2xWireMesh(Opengl1, diyMatInfo);
          break;
        default:                                                  //その他
          wPolygon = new _2xDiyMaterial(Opengl1, diyMatInfo);
          break;
      }

      if (Opengl1 != null)
      {
        // FinalizeGL is called on the old preview before the reference is replaced.
        Opengl1.FinalizeGL();
      }
      Opengl1 = wPolygon;
      // 入力が落ち着いたら一度だけ描き直す
      _diyMaterialTimer.Enabled = true;
    }
    #endregion

    #region 材料の色

    /// <summary>
    /// Nothing changes when ShowColorDialog returns false; otherwise the gallery's ObjectColor is
    /// applied.
    /// </summary>
    private void DiyColorButtonClick(object sender, RoutedEventArgs e)
    {
      if (!m_StandardDiyMatColorGallary.ShowColorDialog(sender, e))
        return;
      //色設定
      ApplyDiyColor(m_StandardDiyMatColorGallary.ObjectColor);
    }

    /// <summary>
    /// An empty selection (SelectedIndex below zero) and items that are not a Rectangle are
    /// ignored. The rectangle's Fill must be a SolidColorBrush, and only its RGB is used; the brush
    /// alpha is dropped.
    /// </summary>
    private void DiyColorGallerySelectionChanged(object sender, SelectionChangedEventArgs e)
    {
      Fluent.Gallery curGallery = sender as Fluent.Gallery;
      if (curGallery == null || curGallery.SelectedIndex < 0)
        return;

      //選択された項目
      Rectangle curRack = curGallery.SelectedItem as Rectangle;
      if (curRack == null)
        return;

      // 色変更
      System.Windows.Media.SolidColorBrush curRackBrush = (System.Windows.Media.SolidColorBrush)curRack.Fill;
      //色設定
      ApplyDiyColor(System.Windows.Media.Color.FromRgb(curRackBrush.Color.R, curRackBrush.Color.G, curRackBrush.Color.B));
    }

    /// <summary>
    /// Shared by the button and the gallery. It stores the colour in the gallery and paints the
    /// DiyMatColor swatch, which DiyMaterialInputChanged reads on its next rebuild. It then sets
    /// the RGB of the current preview's Diffuse and keeps its alpha, so the slider transparency
    /// survives; (255, 128, 0) gives about (1.0, 0.502, 0).
    /// </summary>
    private void ApplyDiyColor(System.Windows.Media.Color setColor)
    {
      m_StandardDiyMatColorGallary.SelectedColor = setColor;
      this.DiyMatColor.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(setColor.R, setColor.G, setColor.B));
      if (Opengl1 != null)
      {
        Opengl1.Diffuse = new Color4((float)(setColor.R / 255.0f), (float)(setColor.G / 255.0f), (float)(setColor.B / 255.0f), Opengl1.Diffuse.A);
      }
    }

    #endregion

    #region ワイヤーネットの色
    /// <summary>
    /// Same flow as the DIY colour button, but for WireMeshColor, which DiyMaterialInputChanged
    /// reads when it rebuilds a wire mesh preview.
    /// </summary>
    private void WireMeshColorButtonClick(object sender, RoutedEventArgs e)
    {
      if (!m_StandardWireMeshColorGallary.ShowColorDialog(sender, e))
        return;
      //色設定
      ApplyWireMeshColor(m_StandardWireMeshColorGallary.ObjectColor);
    }

    /// <summary>
    /// Wire mesh counterpart of the DIY gallery handler, with the same guards and the same RGB-only
    /// copy.
    /// </summary>
    private void WireMeshColorGallerySelectionChanged(object sender, SelectionChangedEventArgs e)
    {
      Fluent.Gallery curGallery = sender as Fluent.Gallery;
      if (curGallery == null || curGallery.SelectedIndex < 0)
        return;

      //選択された項目
      Rectangle curRack = curGallery.SelectedItem as Rectangle;
      if (curRack == null)
        return;

      // 色変更
      System.Windows.Media.SolidColorBrush curRackBrush = (System.Windows.Media.SolidColorBrush)curRack.Fill;
      //色設定
      ApplyWireMeshColor(System.Windows.Media.Color.FromRgb(curRackBrush.Color.R, curRackBrush.Color.G, curRackBrush.Color.B));
    }

    /// <summary>
    /// Applies to whatever Opengl1 currently is, keeping the existing Diffuse alpha.
    /// </summary>
    private void ApplyWireMeshColor(System.Windows.Media.Color setColor)
    {
      m_StandardWireMeshColorGallary.SelectedColor = setColor;
      this.WireMeshColor.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(setColor.R, setColor.G, setColor.B));

      // 3Dオブジェクトの色を変更する。
      if (Opengl1 != null)
      {
        Opengl1.Diffuse = new Color4((float)(setColor.R / 255.0f), (float)(setColor.G / 255.0f), (float)(setColor.B / 255.0f), Opengl1.Diffuse.A);
      }
    }
    #endregion

    #region 材料表示の打ち消し値で発生するイベント

    private void DiyTransparencyChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
    {
      // The slider value is truncated to a whole percent and becomes alpha 1 − value/100; 25.7
      // gives 25 and alpha 0.75.
      int wVal = (int)AxMeshColorSlider.Value;
      WrapPanel wWrapPanel = new WrapPanel();
      ModelListItem_DiyMat curList = (ModelListItem_DiyMat)FindCheckedItem(this.DIYMatListsStackPanel, ref wWrapPanel, ModelListItemType.eTypeDiyMat);
      if (curList == null || m_DiyMaterialInfo == null)
        return;
      DiyMaterialInfo diyMatInfo = new DiyMaterialInfo(m_DiyMaterialInfo[curList.DiyMatInfoIndex]);

      // Only a _2xDiyMaterial preview is changed, so a wire mesh preview keeps its alpha.
      _2xDiyMaterial wDiyMatPanel = Opengl1 as _2xDiyMaterial;
      if (wDiyMatPanel == null)
        return;
      wDiyMatPanel.Diffuse_A = (float)(1.0f - wVal * 0.01f);
    }

    private void DiySpecularChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
    {

      int wVal = (int)MeshColorSpeculerSlider.Value;

      WrapPanel wWrapPanel = new WrapPanel();
      ModelListItem_DiyMat curList = (ModelListItem_DiyMat)FindCheckedItem(this.DIYMatListsStackPanel, ref wWrapPanel, ModelListItemType.eTypeDiyMat);
      if (curList == null || m_DiyMaterialInfo == null)
        return;
      DiyMaterialInfo diyMatInfo = new DiyMaterialInfo(m_DiyMaterialInfo[curList.DiyMatInfoIndex]);
      _2xDiyMaterial wDiyMatPanel = Opengl1 as _2xDiyMaterial;
      if (wDiyMatPanel == null)
        return;
      // The truncated slider value divided by 100 becomes Specular, so 40 gives 0.4; the guards
      // are the same as in the transparency handler.
      wDiyMatPanel.Specular = (float)(wVal * 0.01f);
    }
    #endregion

    #region 格納したリストを調べる共通メソッド

    /// <summary>
    /// 選択してあるリストを取り出す。
    /// </summary>
    /// <param name="wStackPanel"></param>
    /// <returns></returns>
    private ModelListItem FindCheckedItem(StackPanel wStackPanel, ref WrapPanel Outsidewarp, ModelListItemType itemType)
    {
      // Scans each Expander's WrapPanel in order and returns the first item that is both checked
      // and visible, or null. Outsidewarp is assigned only on a match, so callers pass a fresh
      // WrapPanel. Every Expander content must be a WrapPanel and every child a ModelListItem, or
      // the casts throw.
      ModelListItem returnList = null;
      bool bIsChecked = false;
      foreach (Expander wExpander in wStackPanel.Children)
      {
        WrapPanel wWrapPanel = (WrapPanel)wExpander.Content;
        foreach (ModelListItem wListItem in wWrapPanel.Children)
        {
          if (wListItem.IsChecked && wListItem.Visibility == Visibility.Visible)
          {
            returnList = wListItem;
            Outsidewarp = wWrapPanel;
            bIsChecked = true;
            break;
          }
        }
        // The flag carries the inner break out to the outer loop, so the scan stops at the first
        // match.
        if (bIsChecked)
          break;
      }
      return returnList;
    }

    /// <summary>
    ///リストの選択肢変更
    /// </summary>
    /// <param name="wStackPanel"></param>
    /// <param name="wIndex"></param>
    /// <returns></returns>
    private ModelListItem SelectItemByIndex(StackPanel wStackPanel, int wIndex)
    {
      // wIndex counts visible items from 1: each visible item decrements it, and the item that
      // brings it to 0 is checked and returned. With 1 the first visible item is chosen. With a
      // negative value, which Import3dModelClick passes, no item reaches 0, every item is
      // unchecked and null is returned.
      bool bIsChecked = false;
      ModelListItem returnList = null;
      foreach (Expander wExpander in wStackPanel.Children)
      {
        WrapPanel wWrapPanel = (WrapPanel)wExpander.Content;
        foreach (ModelListItem wListItem in wWrapPanel.Children)
        {
          if (wListItem.Visibility == Visibility.Visible)
            wIndex--;
          // bIsChecked blocks a second match. The break leaves only the inner loop, so the outer
          // loop goes on and items in later groups are unchecked.
          if (wIndex == 0 && !bIsChecked)
          {
            returnList = wListItem;
            returnList.IsChecked = true;
            bIsChecked = true;
            break;
          }
          else
          {
            wListItem.IsChecked = false;
          }
        }
      }
      return returnList;
    }
    #endregion

    #region ファイルが存在していた場合model_polygonlistの更新と3d描画をはじめる。
    private void PolygonItemSelected(object sender, System.EventArgs e)
    {
      // A polygon button of the ribbon shows the library item named by its Tag (the item's image
      // name, e.g. hexagon); with no such item the checked (or first) item is shown.
      ModelListItem_Polygon wListItem = sender as ModelListItem_Polygon ?? Model_PolygonListsStackPanel.Children.OfType<Expander>().SelectMany(x => ((Panel)x.Content).Children.OfType<ModelListItem_Polygon>()).FirstOrDefault(i => System.IO.Path.GetFileNameWithoutExtension(i.ImagePath ?? "") == (sender as FrameworkElement)?.Tag as string);
      // A null item is allowed; ShowPolygonModel then falls back to the checked item or the first
      // visible one.
      ShowPolygonModel(false, false, wListItem);
    }

    /// <summary>
    /// Shows the given library item, or else the checked one, or else the first visible one, as the
    /// preview. bIsTextureItemClick forces a rebuild even when the item is already shown.
    /// bEnableExpand opens the item's group and scrolls to the item.
    /// </summary>
    private void ShowPolygonModel(bool bIsTextureItemClick, bool bEnableExpand, ModelListItem_Polygon listItem = null)
    {
      this.UVMap.Visibility = Visibility.Collapsed;
      this.Texture.Visibility = Visibility.Visible;
      this.ModelMaterialOfRegularPolygon.Visibility = Visibility.Collapsed;
      ModelListItem_Polygon curList = listItem;
      if (curList != null && curList.Visibility != Visibility.Visible)
        curList = null;
      if (curList == null)
      {
        WrapPanel wWrapPanelL = new WrapPanel();
        curList = FindCheckedItem(this.Model_PolygonListsStackPanel, ref wWrapPanelL, ModelListItemType.eTypePolygon) as ModelListItem_Polygon;
        if (curList == null)
        {
          // Under the tab whose header is mainTabObjectHeaderObjRep, nothing is auto-selected and
          // the current preview is kept.
          if (TabStandard.Header == Properties.Resources.mainTabObjectHeaderObjRep)
          {
            return;
          }
          // Otherwise the first visible item is checked. When the list has none, the preview is
          // released and the scene is redrawn without it.
          curList = SelectItemByIndex(this.Model_PolygonListsStackPanel, 1) as ModelListItem_Polygon;
          if (curList == null)
          {
            if (Opengl1 != null)
            {
              Opengl1.FinalizeGL();
            }
            Opengl1 = null;
            RenderModel(RenderMode.RENDER_SCREEN, m_xScreen, m_xViewport, false);
            return;
          }
        }
      }
      WrapPanel wWrapPanel = new WrapPanel();
      // Checks the target, unchecks the other items it passes, and remembers the target's panel so
      // that a model that fails can be removed from it.
      foreach (Expander wExpander in this.Model_PolygonListsStackPanel.Children)
      {
        WrapPanel curWarp = (WrapPanel)wExpander.Content;
        foreach (ModelListItem wListItem in curWarp.Children)
        {
          if (wListItem == curList)
          {
            if (bEnableExpand)
            {
              wExpander.IsExpanded = true;
              ((EditableTitleGrid)wExpander.Header).BringIntoView();
              ModelUtility.DoEvents();
              wListItem.BringIntoView();
            }
            // The item is already shown, so nothing is rebuilt unless this was a texture click or
            // the part shown meanwhile is another kind (a standard or DIY material).
            if (curList.IsChecked && !bIsTextureItemClick && Opengl1 != null && Opengl1.ModelType >= ModelType.eModelTypePolygon)
              return;
            wListItem.IsChecked = true;
            wWrapPanel = curWarp;
          }
          else
          {
            wListItem.IsChecked = false;
          }
        }
      }
      // The old preview is released before generation, so if generation fails Opengl1 stays null.
      if (Opengl1 != null)
      {
        Opengl1.FinalizeGL();
      }
      Opengl1 = null;
      if (curList.Type == ModelListItemType.eTypePolygon)
      {
        // The model key is the image's parent folder name joined with its file name plus the D3ISO
        // suffix. An ImagePath ending in Shapes\hexagon.png gives Shapes\hexagon followed by
        // D3ISO.
        string wBasePath = System.IO.Path.Combine(System.IO.Path.GetFileName(System.IO.Path.GetDirectoryName(curList.ImagePath)),
                                                  System.IO.Path.GetFileNameWithoutExtension(curList.ImagePath) + (string)Const.D3ISO);
        int wModelIndex = m_xMeshEF.GenerateModel(wBasePath);
        // A negative index means GenerateModel failed; after the warning the item is removed from
        // its panel and nothing is shown.
        if (wModelIndex < 0)
        {
          //モデル化に失敗したのでモデルリストから削除する。
          System.Windows.MessageBox.Show(
            String.Format(Properties.Resources.mainmsggallerybadmodel, curList.ModelName),
            Properties.Resources.mainmsgTtlConf,
            MessageBoxButton.OK,
            MessageBoxImage.Warning);
          wWrapPanel.Children.Remove(curList);
          return;
        }
        MeshInfoItem wModelInfo = m_xMeshEF.GetItem(wModelIndex);
        // Models without SnapVertex are built from MeshDiv; the others use the snap-vertex and
        // AABB constructor.
        if (wModelInfo.SnapVertex == null)
        {
          Opengl1 = new PolygonModel(wBasePath, wModelIndex, wModelInfo.MeshDiv);
        }
        else
          Opengl1 = new PolygonModel(wBasePath, wModelIndex, wModelInfo.SnapVertex, wModelInfo.AABBVertex);
        PolygonModel wPolygon = Opengl1 as PolygonModel;
        wPolygon.CommentText = curList.ModelName;
        wPolygon.ModelName = wBasePath;
        wPolygon.ListLine = wModelInfo.EdgeListID;
        // Size and StandardSize both start from the mesh bounds. Colour, specular, gravity and
        // price come from the same MeshInfoItem, and the layer comes from SelectLayerCommon.
        wPolygon.Size = wModelInfo.MeshAABB;
        wPolygon.StandardSize = wModelInfo.MeshAABB;
        wPolygon.Diffuse = wModelInfo.MeshColor;
        wPolygon.Specular = wModelInfo.MeshSpecular;
        wPolygon.SpecificGravity = wModelInfo.MeshWeight;
        wPolygon.UnitPrice = wModelInfo.MeshPrice;
        wPolygon.TextureID = 0;
        wPolygon.Layer = SelectLayerCommon();
      }
      else
        Opengl1 = new ModelSource((SceneObject)curList.InportPartObject);
      // The model is placed at the viewport centre in X and Z, with Y at half its height plus 0.1
      // so its base sits at 0.1; a height of 0.4 gives Y 0.3.
      Opengl1.Location = new Vector3((float)m_xViewport.vCenter.X, Opengl1.Size.Y / 2 + 0.1f, (float)m_xViewport.vCenter.Z);
      // Under that tab, AdjustRelativeInstallModel takes over from the plain redraw.
      if (TabStandard.Header == Properties.Resources.mainTabObjectHeaderObjRep)
      {
        AdjustRelativeInstallModel();
      }
      else
      {
        RenderModel(RenderMode.RENDER_SCREEN, m_xScreen, m_xViewport, false);
      }
    }
    #endregion

    #region イメージ取得
    private void OpenImageFileClick(object sender, RoutedEventArgs e)
    {
      System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog();

      openFileDialog.Filter = Properties.Resources.maindlgFilterOpenImage;
      // The result of ShowDialog is not read; an empty FileName is treated as a cancel. The chosen
      // path is stored in Userimage_Lists.Tag after OpenTextureFileWindow runs.
      openFileDialog.ShowDialog();
      if (openFileDialog.FileName == "")
        return;
      OpenTextureFileWindow(openFileDialog.FileName, Userimage_Lists, StandardType.eStandardTypePolygon);
      Userimage_Lists.Tag = openFileDialog.FileName;
    }

    private void ClearImageClick(object sender, RoutedEventArgs e)
    {
      // Passing an empty path through the same call clears the image.
      OpenTextureFileWindow("", Userimage_Lists, StandardType.eStandardTypePolygon);
    }
    #endregion

    /// <summary>
    /// Imports an STL, OBJ or MQO file as a BooleanModel and checks that it has vertices and faces.
    /// It then fills the standard-part form, shows the model as the preview with a reset camera,
    /// and leaves no library item checked.
    /// </summary>
    private void Import3dModelClick(object sender, RoutedEventArgs e)
    {
      System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog();
      openFileDialog.Filter = Properties.Resources.MainWindowStandarddlgFilterImport3dModel;
      openFileDialog.ShowDialog();
      if (openFileDialog.FileName == "")
        return;
      string wExtension = System.IO.Path.GetExtension(openFileDialog.FileName);
      ModelSource wModel = new BooleanModel();
      // The extension is lower-cased before matching. An extension that matches no case imports
      // nothing and is then reported by the empty-mesh check below.
      wExtension = wExtension.ToLower();
      g_cursor.Enabled = false;
      switch (wExtension)
      {
        case (string)Const.CONST_STL_FILENAME_EX:
          wModel.CreateModel_Inport_STL(openFileDialog.FileName);
          break;
        case (string)Const.CONST_OBJ_FILENAME_EX:
          wModel.CreateModel_Inport_OBJ(openFileDialog.FileName);
          break;
        case (string)Const.CONST_MQO_FILENAME_EX:
          wModel.CreateModel_Inport_MQO(openFileDialog.FileName);
          break;
      }
      g_cursor.Enabled = true;
      // Null or empty vertices or faces mean nothing usable was read; the current preview is kept.
      if (wModel.MeshVertex == null || wModel.MeshVertex.Length==0 || wModel.MeshFaceInfo == null || wModel.MeshFaceInfo.Count == 0)
      {
        //頂点、頂面が取得できていない。
        System.Windows.MessageBox.Show(Properties.Resources.MainWindowStandardError3dImport,
                Properties.Resources.mainmsgTtlConf, MessageBoxButton.OK, MessageBoxImage.Warning);
        return;

      }

      StandardNameText.Text = System.IO.Path.GetFileNameWithoutExtension(openFileDialog.FileName);
      StandardMateName.Text = Properties.Resources.mainobj3dConstmaterialname;
      StandardMatePrice.Text = Properties.Resources.mainobj3dConstmaterialname;
      OpenTextureFileWindow("", Userimage_Lists, StandardType.eStandardTypePolygon);
      // Only MQO supplies material values: alpha 0.75 sets the transparency slider to 25, and
      // specular 0.4 sets the specular slider to 40.
      if (wExtension == (string)Const.CONST_MQO_FILENAME_EX)
      {
        StandardMaterialCollor.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb((byte)(wModel.Diffuse.R * 255), (byte)(wModel.Diffuse.G * 255), (byte)(wModel.Diffuse.B * 255)));
        AxAnt_slider.Value = (int)(System.Math.Round((1f - wModel.Diffuse.A) * 100f));
        MaterialSpecularSlider.Value = (int)(System.Math.Round(wModel.Specular * 100));
      }
      else
      {
        StandardMaterialCollor.Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Turquoise);
        //stl,objはテクスチャーが無いので、色を適用する。 透過値、保持値が設定されていないので、規定値を適用する
        AxAnt_slider.Value = 0;
        MaterialSpecularSlider.Value = 0;
      }

      // CheckModelListItemPolygon returns the Expander of the checked library item. Its position
      // preselects that group in the combo, falling back to the first group when it is not found.
      ModelListItem_Polygon curSelection = new ModelListItem_Polygon();
      Expander curExpander = CheckModelListItemPolygon(ref curSelection);
      int selectedindex = Model_PolygonListsStackPanel.Children.IndexOf(curExpander);
      if (selectedindex < 0)
        selectedindex = 0;
      // The combo lists every group title in panel order, followed by a separator and a new-group
      // entry, so the indexes of real groups match the panel's children.
      StandardGroupCombo.Items.Clear();
      // グループ要素の取得
      foreach (Expander curExpanderExpander in Model_PolygonListsStackPanel.Children)
      {
        EditableTitleGrid curGrid = (EditableTitleGrid)curExpanderExpander.Header;
        StandardGroupCombo.Items.Add(curGrid.Title);
      }
      StandardGroupCombo.Items.Add(new Separator());
      StandardGroupCombo.Items.Add(SelectionGroup(Properties.Resources.mainPartsAddComboItemnewgenre));
      StandardGroupCombo.SelectedIndex = selectedindex;
      wModel.OriginalModelType = ModelType.eModelTypePolygon;
      wModel.Location = new OpenTK.Vector3((float)m_xViewport.vCenter.X, wModel.Size.Y / 2 + 0.1f, (float)m_xViewport.vCenter.Z);
      wModel.StandardSize = new Vector3(wModel.Size);
      wModel.TextureID = 0;
      System.Windows.Media.SolidColorBrush wColor;
      // Diffuse is read back from the swatch and sliders just set, so MQO values and the STL/OBJ
      // defaults reach the model by the same path.
      wColor = (System.Windows.Media.SolidColorBrush)StandardMaterialCollor.Fill;
      wModel.Diffuse = new Color4((float)(wColor.Color.R / 255.0), (float)(wColor.Color.G / 255.0), (float)(wColor.Color.B / 255.0), (float)(1.0 - AxAnt_slider.Value * 0.01f));
      wModel.Specular = (float)(MaterialSpecularSlider.Value * 0.01f);
      if (Opengl1 != null)
      {
        Opengl1.FinalizeGL();
      }
      Opengl1 = wModel;
      // After the camera is reset, a fresh camera centred on the viewport at height 0.1 is
      // positioned and applied.
      _2xCameraInitial();

      //カメラパラメータを初期値にするためにカメラクラス作成
      ViewCamera curCamera = new ViewCamera(m_xViewport);
      OpenTK.Vector3d curOpenTK = m_xViewport.vCenter;
      curOpenTK.Y = 0.1f;
      curCamera.vCenter = curOpenTK;
      curCamera.Position();
      _2xCameraChange(curCamera);

      RenderModel(RenderMode.RENDER_SCREEN, m_xScreen, m_xViewport, false);
      // −1 never reaches zero in SelectItemByIndex, so every library item is unchecked while the
      // imported model is shown.
      SelectItemByIndex(Model_PolygonListsStackPanel, -1);
      ModelMaterialOfRegularPolygon.Visibility = Visibility.Visible;
    }
  }
}
