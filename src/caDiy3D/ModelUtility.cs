/*
 * Gathers static helpers: text measurement and DPI scale for WPF visuals, a nested dispatcher
 * pump, model-type filters, quaternion-to-Euler conversion, a rotation builder for a given axis,
 * float comparison, install and settings paths, and license checks. The license path runs through
 * LicenseCheckError or LicenseUpdateCheckError. Each queries a LicenseValidator once per product
 * method and compares each result against the OK_VAL constants in a fixed order. It then hands the
 * chosen version labels to BuildLicenseMessage or BuildUpdateMessage, which assemble a multi-line
 * message, and an empty string is the pass result. The class holds no state beyond constants.
 */
using App.Strings;
using Fluent;
using OpenTK;
using System;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Media;
using System.Windows.Threading;
using System.Xml.Linq;
using Application = System.Windows.Application;
using MessageBox = System.Windows.MessageBox;
using Control = System.Windows.Controls.Control;

namespace caDiy3D
{
    public static class ModelUtility
    {
        /// <summary>
        /// Builds a Typeface from the block's family, style, weight and stretch. Font size is not
        /// part of a Typeface, so callers pass it separately to MeasureString.
        /// </summary>
        public static Typeface GetTypeface(TextBlock tb)
        {
            return new Typeface(tb.FontFamily, tb.FontStyle, tb.FontWeight, tb.FontStretch);
        }

        public static System.Windows.Size MeasureString(string text, double fontSize, Typeface typeFace)
        {
            // Lays out the text as one FormattedText in the current culture, left to right. The
            // brush only satisfies the constructor and does not affect the measured size, which is
            // in device-independent units.
            var formattedText = new FormattedText(
                text,
                System.Globalization.CultureInfo.CurrentCulture,
                System.Windows.FlowDirection.LeftToRight,
                typeFace,
                fontSize,
                Brushes.Black);
            return new System.Windows.Size(formattedText.Width, formattedText.Height);
        }

        public static bool IsMaterialModel(SceneObject model)
        {
            // Five annotation-like types return false, and every other ModelType value counts as
            // material, including any value not listed here.
            if (model.ModelType == ModelType.eModelTypeDimension || model.ModelType == ModelType.eModelTypeProtractor
                || model.ModelType == ModelType.eModelTypeComment || model.ModelType == ModelType.eModelTypeScrew || model.ModelType == ModelType.eModelTypePicture)
                return false;
            return true;
        }

        //カットリスト集計対象判定　ブーリアン結果モデルは集計対象外
        public static bool IsCutListBoolean(SceneObject model)
        {
            // A null model or any non-Boolean model makes the cast yield null and falls through to
            // true. Only a BooleanModel whose OriginalModelType is eModelTypeDiyMaterial or
            // eModelTypePolygon is excluded.
            BooleanModel tBoolean = model as BooleanModel;

            if (tBoolean != null)
            {
                if (tBoolean.OriginalModelType == ModelType.eModelTypeDiyMaterial
                    || tBoolean.OriginalModelType == ModelType.eModelTypePolygon)
                {
                    return false;
                }
            }
            return true;
        }

        //引用 : https://social.msdn.microsoft.com/Forums/vstudio/en-US/adc81e87-b2a8-4d3d-b149-bddce17f2d24/application-doevents?forum=wpf
        public static void DoEvents()
        {
            // Pushes a nested message loop that runs until the Background-priority callback queued
            // below clears Continue. Every pending operation of higher priority, such as input and
            // rendering, is processed first. It must run on a thread with a dispatcher, and
            // reentrant handlers can fire during the call.
            DispatcherFrame frame = new DispatcherFrame();
            DispatcherOperationCallback callback = new DispatcherOperationCallback(delegate (object param)
            {
                ((DispatcherFrame)param).Continue = false;
                return null;
            });
            // The callback must be queued before PushFrame, because PushFrame blocks until the
            // frame's Continue becomes false.
            Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background, callback, frame);
            Dispatcher.PushFrame(frame);
        }

        public static System.Windows.Point GetDpiScaleFactor(this System.Windows.Media.Visual visual)
        {
            // Without a visual, or while it is not attached to a presentation source, the scale
            // defaults to 1 on both axes, the 96 DPI baseline.
            if (visual == null)
            {
                return new System.Windows.Point(1f, 1f);
            }

            var presentationSource = PresentationSource.FromVisual(visual);

            if (presentationSource != null && presentationSource.CompositionTarget != null)
            {
                // M11 and M22 of the device transform are the horizontal and vertical scale. At
                // 144 DPI both are 1.5, so a 100-unit length covers 150 pixels.
                return new System.Windows.Point(presentationSource.CompositionTarget.TransformToDevice.M11, presentationSource.CompositionTarget.TransformToDevice.M22);
            }
            return new System.Windows.Point(1f, 1f);
        }
        /// <summary>
        /// These are the expected results of the LicenseValidator methods. V1 pairs with Get_caDIY,
        /// PLUS with Get_caDIY_Double, CROSS with Get_caDIY_Triple, V1_TO_PLUS with Get_caDIY_Add,
        /// PLUS_TO_CROSS with Get_caDIY_Multi, PLUS_CP with Get_caDIY_Double_Hit and CROSS_CP with
        /// Get_caDIY_Triple_Score. A check matches only on exact equality.
        /// </summary>
        public const int OK_VAL_V1 = 13;
        public const int OK_VAL_V1_TO_PLUS = 3221;
        public const int OK_VAL_PLUS = 2657;/* 1010 0110 0001 */
        public const int OK_VAL_PLUS_TO_CROSS = 7190;
        public const int OK_VAL_CROSS = 1288;/* 0101 0000 1000 */
        public const int OK_VAL_PLUS_CP = 6396;
        public const int OK_VAL_CROSS_CP = 5323;

        /// <summary>
        /// ソフトウェアのルートディレクトリを取得
        /// </summary>
        public static string getSoftRootFolder()
        {
            //インストール先を探す
            string installFolder = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
            // Returns the folder of the running executable, without a trailing separator.
            return installFolder;
        }

        /// <summary>
        /// ソフトウェアの設定ファイルのパスを取得
        /// </summary>
        public static string GetSettingPath()
        {
            // The file name is the executable's name without its extension, plus a suffix from
            // StringTable.
            string app_name = Path.GetFileNameWithoutExtension(System.Windows.Forms.Application.ExecutablePath);
            // GetDirectoryName drops the last segment of UserAppDataPath, so the file sits one
            // level above that folder.
            return Path.Combine(Path.GetDirectoryName(System.Windows.Forms.Application.UserAppDataPath), app_name + StringTable.dui());
        }

        /// <summary>
        // ・クォータニオン（4元数）をYZXオイラー角（XYZ軸回転：ロール ピッチ ヨー）に変換する関数
        /// </summary>
        public static Vector3 QuaternionToEulerAngleYzx(Quaternion r)
        {
            // The matrix terms below assume a unit quaternion, so a non-normalized input scales
            // every term and skews the angles.
            var x = r.X;
            var y = r.Y;
            var z = r.Z;
            var w = r.W;

            var xx = x * x;
            var yy = y * y;
            var zz = z * z;

            var xy = x * y;
            var xz = x * z;
            var yz = y * z;

            var wx = w * x;
            var wy = w * y;
            var wz = w * z;

            var m00 = 1 - 2 * yy - 2 * zz;
            var m01 = 2 * xy + 2 * wz;
            var m02 = 2 * xy - 2 * wz;

            var m11 = 1 - 2 * xx - 2 * zz;
            var m12 = 2 * yz - 2 * wx;

            var m20 = 1 - 2 * xx - 2 * yy;
            var m21 = 2 * xz + 2 * wy;

            float X, Y, Z;
            // Rounding m12 to five decimals catches the gimbal-lock poles, where X and Y cannot be
            // separated, so Y is pinned to 0 and the rest of the turn goes into Z. Example: a
            // 90-degree turn about X, q = (0.7071, 0, 0, 0.7071), gives wx = 0.5 and m12 = -1, so
            // the second branch returns (90, 0, 0).
            if (System.Math.Round(m12, 5) == 1)
            {
                X = -90;
                Y = 0;
                Z = (float)System.Math.Atan2(m02, m00) * 180 / MathHelper.Pi;
            }
            else if (System.Math.Round(m12, 5) == -1)
            {
                X = 90;
                Y = 0;
                Z = (float)System.Math.Atan2(m02, m00) * 180 / MathHelper.Pi;
            }
            else
            {
                // In the general case the result is in degrees. The identity quaternion (0, 0, 0,
                // 1) gives m12 = 0, m21 = 0, m20 = 1, m01 = 0 and m11 = 1, so the result is (0, 0,
                // 0). X stays within [-90, 90] from Asin, while Y and Z span [-180, 180] from
                // Atan2.
                X = (float)System.Math.Asin(-m12) * 180 / MathHelper.Pi;
                Y = (float)System.Math.Atan2(m21, m20) * 180 / MathHelper.Pi;
                Z = (float)System.Math.Atan2(m01, m11) * 180 / (float)System.Math.PI;
            }
            return new Vector3(X, Y, Z);
        }

        /// <summary>
        /// OpenTKのクォータニオンをXyzオイラーに変換
        /// </summary>
        public static Vector3 QuaternionToEulerAngleXyz(Quaternion r)
        {
            // This follows the same scheme as QuaternionToEulerAngleYzx with the roles of the axes
            // swapped, so the pole test and Asin act on Z instead of X.
            var x = r.X;
            var y = r.Y;
            var z = r.Z;
            var w = r.W;

            var xx = x * x;
            var yy = y * y;
            var zz = z * z;

            var xy = x * y;
            var xz = x * z;
            var yz = y * z;

            var wx = w * x;
            var wy = w * y;
            var wz = w * z;

            var m00 = 1 - 2 * yy - 2 * xx;
            var m01 = 2 * yz + 2 * wx;
            var m02 = 2 * yz - 2 * wx;

            var m10 = 1 - 2 * xx - 2 * zz;
            var m12 = 2 * xy - 2 * wz;

            var m20 = 1 - 2 * zz - 2 * yy;
            var m21 = 2 * xz + 2 * wy;

            float X, Y, Z;
            // At the poles Z is pinned to ∓90 and Y to 0, and the remaining turn is reported as X.
            // Example: a 90-degree turn about Z, q = (0, 0, 0.7071, 0.7071), gives wz = 0.5 and
            // m12 = -1, so the result is (0, 0, 90).
            if (System.Math.Round(m12, 5) == 1)
            {
                X = (float)System.Math.Atan2(m02, m00) * 180 / MathHelper.Pi;
                Y = 0;
                Z = -90;
            }
            else if (System.Math.Round(m12, 5) == -1)
            {
                X = (float)System.Math.Atan2(m02, m00) * 180 / MathHelper.Pi;
                Y = 0;
                Z = 90;
            }
            else
            {
                // In the general case the identity quaternion gives m01 = 0, m10 = 1, m21 = 0, m20
                // = 1 and m12 = 0, so all three angles are 0.
                X = (float)System.Math.Atan2(m01, m10) * 180 / MathHelper.Pi;
                Y = (float)System.Math.Atan2(m21, m20) * 180 / MathHelper.Pi;
                Z = (float)System.Math.Asin(-m12) * 180 / MathHelper.Pi;
            }

            return new Vector3(X, Y, Z);
        }

        /// <summary>X 軸を x の向きに、XY 面を x と up の張る面にする回転 (寸法・分度器の向き)</summary>
        internal static Quaternion RotationFromX(Vector3 x, Vector3 up)
        {
            // x is a struct copy, so normalizing it leaves the caller's vector unchanged. up need
            // not be unit length, because z is normalized afterwards.
            x.Normalize();
            Vector3 z = Vector3.Cross(x, up);
            // When up is parallel or nearly parallel to x, the cross product vanishes. The
            // fallback helper axis is Y, unless x lies within about 26 degrees of the Y axis, in
            // which case it is X.
            if (z.Length < 0.0001f) z = Vector3.Cross(x, Math.Abs(x.Y) < 0.9f ? Vector3.UnitY : Vector3.UnitX);
            z.Normalize();
            // z × x completes a right-handed orthonormal frame, with y in the plane of x and up
            // and on the side of up. Example: x = (1, 0, 0) and up = (0, 1, 0) give z = (0, 0, 1),
            // y = (0, 1, 0) and the identity rotation.
            Vector3 y = Vector3.Cross(z, x);
            Matrix4 m = new Matrix4(new Vector4(x, 0f), new Vector4(y, 0f), new Vector4(z, 0f), Vector4.UnitW);
            // FromMatrix は列を軸とみなすので、行に軸を並べた m は転置して渡す
            return Quaternion.FromMatrix(new Matrix3(Matrix4.Transpose(m)));
        }

        /// <summary>
        /// 浮動小数点数の値が閾値内で等しいか判定
        /// </summary>
        public static bool floatEqual(float a, float b, float threshold)
        {
            // The threshold is inclusive. a = 1.0 and b = 1.05 with threshold 0.1 return true, and
            // a difference exactly equal to the threshold also counts as equal. If either value is
            // NaN the comparison is false, so the method returns true.
            if (Math.Abs(a - b) > threshold)
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// ライセンスと購入制限チェック
        /// </summary>
        public static string LicenseCheckError(string strLicenseID, string strLicenseKey, int app_ver_no)
        {
            // error_message stays empty and is returned only when app_ver_no is outside 1 to 3,
            // which gives the same result as a pass.
            string error_message = string.Empty;
            string strInstallVersion = caDiy3D.Properties.Resources._2xUtility_InstallVersion;
            string strInstallVersionW = string.Empty;
            string strApprovalVersion = string.Empty;
            string strApprovalVersionW = string.Empty;

            // The installed-version resource is a format string whose single placeholder takes the
            // product label for app_ver_no. Any value other than 1 or 2 uses the third label.
            if (app_ver_no == 1)
            {
                strInstallVersion = string.Format(strInstallVersion, StringTable.cxl());
            }
            else if (app_ver_no == 2)
            {
                strInstallVersion = string.Format(strInstallVersion, StringTable.due());
            }
            else
            {
                strInstallVersion = string.Format(strInstallVersion, StringTable.duf());
            }

            // All seven validator results are computed up front. Each branch then reads them in
            // its own order and stops at the first match.
            LicenseValidator validator = new LicenseValidator();
            int check1 = validator.Get_caDIY(strLicenseID, strLicenseKey);
            int check2 = validator.Get_caDIY_Double(strLicenseID, strLicenseKey);
            int check3 = validator.Get_caDIY_Triple(strLicenseID, strLicenseKey);
            int check4 = validator.Get_caDIY_Double_Hit(strLicenseID, strLicenseKey);
            int check5 = validator.Get_caDIY_Triple_Score(strLicenseID, strLicenseKey);
            int check6 = validator.Get_caDIY_Add(strLicenseID, strLicenseKey);
            int check7 = validator.Get_caDIY_Multi(strLicenseID, strLicenseKey);

            // For version 1, its own key passes at once. Otherwise the first matching check picks
            // the labels, so a key that matches several checks takes the earlier one.
            // strApprovalVersion is set only for the CP checks, and BuildLicenseMessage treats
            // that as the time-limited case.
            if (app_ver_no == 1)
            {
                if (check1 == OK_VAL_V1)
                {
                    return string.Empty;
                }
                else if (check2 == OK_VAL_PLUS)
                {
                    strApprovalVersionW = (string)StringTable.due();
                }
                else if (check3 == OK_VAL_CROSS)
                {
                    strApprovalVersionW = (string)StringTable.duf();
                }
                else if (check6 == OK_VAL_V1_TO_PLUS)
                {
                    strInstallVersionW = (string)StringTable.cxl();
                    strApprovalVersionW = (string)StringTable.due();
                }
                else if (check7 == OK_VAL_PLUS_TO_CROSS)
                {
                    strInstallVersionW = (string)StringTable.due();
                    strApprovalVersionW = (string)StringTable.duf();
                }
                else if(check4 == OK_VAL_PLUS_CP)
                {
                    strApprovalVersion = (string)StringTable.due();
                    strApprovalVersionW = (string)StringTable.due();
                }
                else if (check5 == OK_VAL_CROSS_CP)
                {
                    strApprovalVersion = (string)StringTable.duf();
                    strApprovalVersionW = (string)StringTable.duf();
                }
                else
                {
                    // When no check matched, the result names whether the ID or the key holds
                    // disallowed characters, and otherwise is the
                    // RegistWindowmsgInputChkAuthentication resource.
                    return GetInvalidInputMessage(strLicenseID, strLicenseKey);
                }

                return BuildLicenseMessage(strInstallVersion, strInstallVersionW, strApprovalVersionW, strApprovalVersion);
            }
            else if (app_ver_no == 2)
            {
                // For version 2, the PLUS_CP and V1_TO_PLUS results also pass, but only after the
                // V1, CROSS, PLUS_TO_CROSS and CROSS_CP checks have all failed.
                if (check2 == OK_VAL_PLUS)//有効なライセンスID・ライセンスキーか
                {
                    return string.Empty;
                }
                else if (check1 == OK_VAL_V1)
                {
                    strApprovalVersionW = (string)StringTable.cxl();
                }
                else if (check3 == OK_VAL_CROSS)
                {
                    strApprovalVersionW = (string)StringTable.duf();
                }
                else if (check7 == OK_VAL_PLUS_TO_CROSS)
                {
                    strInstallVersionW = (string)StringTable.due();
                    strApprovalVersionW = (string)StringTable.duf();
                }
                else if (check5 == OK_VAL_CROSS_CP)
                {
                    strApprovalVersion = (string)StringTable.duf();
                    strApprovalVersionW = (string)StringTable.duf();
                }
                else
                {
                    if(check4 == OK_VAL_PLUS_CP)
                    {
                        return string.Empty;
                    }
                    else if (check6 == OK_VAL_V1_TO_PLUS)
                    {
                        return string.Empty;
                    }
                    return GetInvalidInputMessage(strLicenseID, strLicenseKey);
                }

                return BuildLicenseMessage(strInstallVersion, strInstallVersionW, strApprovalVersionW, strApprovalVersion);
            }
            else if (app_ver_no == 3)
            {
                // Version 3 mirrors version 2. CROSS passes first, and CROSS_CP or PLUS_TO_CROSS
                // pass only when none of the V1, PLUS, PLUS_CP or V1_TO_PLUS checks matched.
                if (check3 == OK_VAL_CROSS)//有効なライセンスID・ライセンスキーか
                {
                    return string.Empty;
                }
                else if (check1 == OK_VAL_V1)
                {
                    strApprovalVersionW = (string)StringTable.cxl();
                }
                else if (check2 == OK_VAL_PLUS)
                {
                    strApprovalVersionW = (string)StringTable.due();
                }
                else if (check4 == OK_VAL_PLUS_CP)
                {
                    strApprovalVersion = (string)StringTable.due();
                    strApprovalVersionW = (string)StringTable.due();
                }
                else if (check6 == OK_VAL_V1_TO_PLUS)
                {
                    strApprovalVersionW = (string)StringTable.due();
                    strInstallVersionW = (string)StringTable.cxl();
                }
                else
                {
                    if (check5 == OK_VAL_CROSS_CP)
                    {
                        return string.Empty;
                    }
                    if (check7 == OK_VAL_PLUS_TO_CROSS)
                    {
                        return string.Empty;
                    }
                    return GetInvalidInputMessage(strLicenseID, strLicenseKey);
                }
                return BuildLicenseMessage(strInstallVersion, strInstallVersionW, strApprovalVersionW, strApprovalVersion);
            }
            return error_message;
        }

        /// <summary>
        /// アップデート可能かの判定処理
        /// </summary>
        public static string LicenseUpdateCheckError(string strLicenseID, string strLicenseKey, int inst_ver_no, int upd_ver_no)
        {
            // Both strings are single-placeholder resource formats. The install line takes the
            // label for inst_ver_no, with 2 as one label and every other value as the other, and
            // the update line takes a label chosen by upd_ver_no.
            string strInstallVer = caDiy3D.Properties.Resources._2xUtility_InstallVersion;
            string strUpdateVer = caDiy3D.Properties.Resources._2xUtility_ApprovalInfo;
            string strApprovalVersionW = string.Empty;
            string strInstallVersionW = string.Empty;
            string strApprovalVersionCP = string.Empty;
            string _strAppCheckError = string.Empty;

            if (inst_ver_no ==2)
            {
                strInstallVer = string.Format(strInstallVer, StringTable.due());
            }
            else
            {
                strInstallVer = string.Format(strInstallVer, StringTable.duf());
            }
            if (upd_ver_no == 1)
            {
                strUpdateVer = string.Format(strUpdateVer, StringTable.dug());
            }
            else
            {
                strUpdateVer = string.Format(strUpdateVer, StringTable.duh());
            }


            // Get_caDIY is not queried here, so the V1 result takes no part in this path.
            LicenseValidator validator = new LicenseValidator();
            int check2 = validator.Get_caDIY_Double(strLicenseID, strLicenseKey);
            int check3 = validator.Get_caDIY_Triple(strLicenseID, strLicenseKey);
            int check4 = validator.Get_caDIY_Double_Hit(strLicenseID, strLicenseKey);
            int check5 = validator.Get_caDIY_Triple_Score(strLicenseID, strLicenseKey);
            int check6 = validator.Get_caDIY_Add(strLicenseID, strLicenseKey);
            int check7 = validator.Get_caDIY_Multi(strLicenseID, strLicenseKey);

            // Character screening runs after the validator calls but returns before any match is
            // used. An ID or key with disallowed characters therefore gets the invalid-characters
            // message whatever the checks returned.
            if (ModelUtility.existChinessCharacter(strLicenseID))
            {
                return caDiy3D.Properties.Resources._2xUtility_InvalidCharacters_ID;
            }
            if (ModelUtility.existChinessCharacter(strLicenseKey))
            {
                return caDiy3D.Properties.Resources._2xUtility_InvalidCharacters_Key;
            }

            // Only upd_ver_no 1 is evaluated, and any other value returns an empty string at the
            // end.
            if (upd_ver_no == 1)//アプリケーションバージョン1であるかどうか
            {
                if (check2 == OK_VAL_PLUS)
                {
                    strApprovalVersionW = (string)StringTable.due();
                }
                else if (check3 == OK_VAL_CROSS)
                {
                    strApprovalVersionW = (string)StringTable.duf();
                }
                else if (check6 == OK_VAL_V1_TO_PLUS)
                {
                    strInstallVersionW = (string)StringTable.cxl();
                    strApprovalVersionW = (string)StringTable.due();
                }
                else if (check7 == OK_VAL_PLUS_TO_CROSS)
                {
                    strApprovalVersionW = (string)StringTable.duf();
                    strInstallVersionW = (string)StringTable.due();
                }
                else if (check4 == OK_VAL_PLUS_CP)
                {
                    strApprovalVersionW = (string)StringTable.due();
                    strApprovalVersionCP = (string)StringTable.due();
                }
                else if (check5 == OK_VAL_CROSS_CP)
                {
                    strApprovalVersionW = (string)StringTable.duf();
                    strApprovalVersionCP = (string)StringTable.duf();
                }

                // When no check matched, all three labels are empty and BuildUpdateMessage returns
                // an empty string.
                _strAppCheckError = BuildUpdateMessage(strInstallVer, strUpdateVer, strInstallVersionW, strApprovalVersionW, strApprovalVersionCP);

                if (string.IsNullOrEmpty(_strAppCheckError))
                {
                    // An empty build result is replaced by the _2xUtility_UPG_Ver1_Ver2 resource,
                    // so a key with no match still gets a message here.
                    return caDiy3D.Properties.Resources._2xUtility_UPG_Ver1_Ver2;
                }
                return _strAppCheckError;

            }
            return string.Empty;
        }

        /// <summary>
        /// Callers pass the install-side W label as strApprovalVersion, the approval W label as
        /// chkVer and the CP label as ver. The priority is upgrade, then time-limited, then plain
        /// version info. Each message is the install line, a blank line, one explanatory line and
        /// the approval line formatted with chkVer. If all labels are empty, the result is an empty
        /// string.
        /// </summary>
        private static string BuildLicenseMessage(string strInstallVersion, string strApprovalVersion, string chkVer, string ver)
        {
            string retMsg =  caDiy3D.Properties.Resources._2xUtility_ApprovalSoft;
            string _inst = caDiy3D.Properties.Resources._2xUtility_SoftVersionInfo;
            string _upg = caDiy3D.Properties.Resources._2xUtility_UPG_Common;
            string _term = caDiy3D.Properties.Resources._2xUtility_TimeLimitLicense;

            if (!string.IsNullOrEmpty(strApprovalVersion))
            {
                return strInstallVersion + Environment.NewLine + Environment.NewLine + string.Format(_upg, strApprovalVersion, chkVer) + Environment.NewLine + string.Format(retMsg, chkVer);
            }
            else if (!string.IsNullOrEmpty(ver))//期限切れライセンスの場合
            {
                return strInstallVersion + Environment.NewLine + Environment.NewLine + string.Format(_term, ver) + Environment.NewLine + string.Format(retMsg, chkVer);
            }
            else if (!string.IsNullOrEmpty(chkVer))
            {
                return strInstallVersion + Environment.NewLine + Environment.NewLine + string.Format(_inst, chkVer) + Environment.NewLine + string.Format(retMsg, chkVer);
            }

            return string.Empty;
        }
        /// <summary>
        /// This has the same shape as BuildLicenseMessage, with the update line added after the
        /// install line. strInstallVersionW selects the upgrade text, strApprovalVersionCP the
        /// time-limited text, and strApprovalVersionW alone the version-info text.
        /// </summary>
        private static string BuildUpdateMessage(string strInstallVersion, string strUpdateVer, string strInstallVersionW, string strApprovalVersionW, string strApprovalVersionCP)
        {
            string retMsg =  caDiy3D.Properties.Resources._2xUtility_ApprovalSoft;
            string _inst = caDiy3D.Properties.Resources._2xUtility_SoftVersionInfo;
            string _upg = caDiy3D.Properties.Resources._2xUtility_UPG_Common;
            string _term = caDiy3D.Properties.Resources._2xUtility_TimeLimitLicense;

            if (!string.IsNullOrEmpty(strInstallVersionW))
            {
                return strInstallVersion + Environment.NewLine + strUpdateVer + Environment.NewLine + Environment.NewLine + string.Format(_upg, strInstallVersionW, strApprovalVersionW) + Environment.NewLine + string.Format(retMsg, strApprovalVersionW);
            }
            else if (!string.IsNullOrEmpty(strApprovalVersionCP))//期限切れライセンスの場合
            {
                return strInstallVersion + Environment.NewLine + strUpdateVer + Environment.NewLine + Environment.NewLine + string.Format(_term, strApprovalVersionCP) + Environment.NewLine + string.Format(retMsg, strApprovalVersionW);
            }
            else if (!string.IsNullOrEmpty(strApprovalVersionW))
            {
                return strInstallVersion + Environment.NewLine + strUpdateVer + Environment.NewLine + Environment.NewLine + string.Format(_inst, strApprovalVersionW) + Environment.NewLine + string.Format(retMsg, strApprovalVersionW);
            }

            return string.Empty;
        }


        /// <summary>
        /// ID・キーに不適切な文字があるかどうかの判定処理
        /// </summary>
        private static string GetInvalidInputMessage(string a, string b)
        {
            // The ID is checked before the key, so when both hold disallowed characters only the
            // ID message is returned.
            if (existChinessCharacter(a))
            {
                return caDiy3D.Properties.Resources._2xUtility_InvalidCharacters_ID;
            }
            if (existChinessCharacter(b))
            {
                return caDiy3D.Properties.Resources._2xUtility_InvalidCharacters_Key;
            }

            return caDiy3D.Properties.Resources.RegistWindowmsgInputChkAuthentication;
        }

        /// <summary>
        /// ライセンスの有効期間のチェック
        /// </summary>
        public static bool CheckLicenseExpiryDate(string strID, FileVersionInfo app_ver)
        {
            // The marker removed from the ID depends on the product's major version: one for major
            // version 3 and another for every other version.
            string vd = (string)StringTable.cwa();

            if (app_ver.ProductMajorPart == 3)
            {
                vd = (string)StringTable.dud();
            }

            // After the marker and two more fixed strings are removed, the remainder must parse as
            // a date in the current culture. Replace throws if strID is null.
            string id = strID.Replace(vd, "").Replace((string)StringTable.cwb(), "").Replace((string)StringTable.cwc(), "");

            DateTime now = DateTime.Now;
            DateTime forUpdatingDate;
            // The method returns true when parsing fails or when the date lies a full day or more
            // in the past. TimeSpan.Days truncates toward zero, so a date 12 hours earlier than
            // now gives Days = 0 and returns false.
            if (DateTime.TryParse(id, out forUpdatingDate))
            {
                if ((forUpdatingDate - now).Days >= 0)
                    return false;
            }
            return true;
        }

        /// <summary>
        // 文字列に不適切な文字があるか判定
        /// </summary>
        public static bool existChinessCharacter(string data)
        {
            // The scan stops at the first character outside the accepted ranges. A null string
            // throws from ToCharArray, and an empty string returns false.
            bool found_ng_chr = false;

            char[] controller = data.ToCharArray();

            foreach (char obj in controller)
            {
                // The accepted ranges are 0x0000-0x00FF, 0xFF61-0xFFDC and 0xFFE8-0xFFEE. Any
                // other character flags the string and ends the loop.
                if (!((0x0000 <= obj && obj <= 0xff)
                    || (0xff61 <= obj && obj <= 0xffdc)
                    || (0xffe8 <= obj && obj <= 0xffee)))
                {
                    found_ng_chr = true;
                    break;
                }

                // This second test adds only 0xFF65-0xFF9F in practice, because the other listed
                // ranges already fail the first test and break. Characters in that range set the
                // flag, but the scan continues without changing the result.
                if ((0x3099 <= obj && obj <= 0x309C)
                    || (0x30A0 <= obj && obj <= 0x30FF)
                    || (0x31F0 <= obj && obj <= 0x31FF)
                    || (0xFF65 <= obj && obj <= 0xFF9F))
                {
                    found_ng_chr = true;
                }
            }

            return found_ng_chr;
        }
    }
}
