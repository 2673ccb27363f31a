/*
 * Loads, converts and saves the material preset XML file and exposes its lists. LoadFile resolves
 * a path with GetReadPathChanging and reads VersionNo. A version 2 file is rewritten by
 * ConvertRtoS. Version 2 and 3 files are then deserialized by LoadPresetFile, adjusted and saved
 * by SaveFile. After that, LoadFile deserializes again from whatever path GetReadPathChanging now
 * returns. The list fields alias the lists inside _data after a load, so edits made through the
 * properties are written by SaveFile.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using System.IO;
using System.Windows;
using System.Xml;
using System.Windows.Controls;

namespace caDiy3D
{
	/// <summary>
	/// 2x材の規格マネージャ
	/// </summary>
	public class _2xStandardManager
	{
		/// <summary>
		/// 2x材小規格のデフォルトファイルパス
		/// </summary>
		private static readonly string PresetsFilePathDefault = caDiy3D.Properties._2xStandardManagerResources._2xStandardManagerPresetsFilePathDefault;

		/// <summary>
		/// 2x材小規格の変換保存用ファイルパス
		/// </summary>
		private static readonly string PresetsFilePathNew = caDiy3D.Properties._2xStandardManagerResources._2xStandardManagerPresetsFilePathNew;
		/// <summary>
		/// Written into every saved file and used as the in-memory version after a LoadPresetFile
		/// run, whatever version the file held.
		/// </summary>
		private static readonly string PresetsVersion = caDiy3D.Properties._2xStandardManagerResources._2xStandardManagerPresetsVersion;

		/// <summary>
		/// 2x材小規格の保存ファイルパス
		/// </summary>
		private static readonly string PresetsFilePathBack = caDiy3D.Properties._2xStandardManagerResources._2xStandardManagerPresetsFilePathBack;


		private bool _isConvertMode = false;

		/// <summary>
		/// Holds the deserialized file; after a load the list fields below point at its lists,
		/// while the constructor's empty lists are separate objects.
		/// </summary>
		private _2xStandardFile _data;
		private string _Version;

		private List<_2xStandard> _listLumber;
		private List<_2xStandard> _listPineBoard;
		private List<_2xStandard> _listPlywood;
		private List<_2xStandard> _listCylinder;
		private List<_2xStandard> _listRoundBoard;
		private List<DiyMaterialInfo> _listDiyMaterial;
		private List<_2xStandardInportModel> _listOtherObject;
		private List<_2xStandard> _listSizePreset;

		/// <summary>
		/// バージョン情報を取得する
		/// </summary>
		public string Version
		{
			get { return _Version; }
		}

		/// <summary>
		/// 材木規格データを取得する
		/// </summary>
		public List<_2xStandard> ListLumber
		{
			get { return _listLumber; }
		}

		/// <summary>
		/// サイズデータを取得する
		/// </summary>
		public List<_2xStandard> ListPineBoard
		{
			get { return _listPineBoard; }
		}

		/// <summary>
		/// 材料名称データを取得する
		/// </summary>
		public List<_2xStandard> ListPlywood
		{
			get { return _listPlywood; }
		}

		/// <summary>
		/// 円柱矩形データを取得する
		/// </summary>
		public List<_2xStandard> ListCylinder
		{
			get { return _listCylinder; }
		}

		/// <summary>
		/// 円盤データを取得する
		/// </summary>
		public List<_2xStandard> ListRoundBoard
		{
			get { return _listRoundBoard; }
		}

		/// <summary>
		/// DIY材料データを取得する
		/// </summary>
		public List<DiyMaterialInfo> ListDiyMaterial
		{
			get { return _listDiyMaterial; }
		}

		/// <summary>
		/// 取込モデルデータを取得する
		/// </summary>
		public List<_2xStandardInportModel> ListOtherObject
		{
			get { return _listOtherObject; }
		}


		/// <summary>
		/// デフォルトサイズプリセットデータを取得する
		/// </summary>
		public List<_2xStandard> ListSizePreset
		{
			get { return _listSizePreset; }
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public _2xStandardManager()
		{
			//==============================================================
			// メンバー変数の初期化を行います
			//==============================================================

			//_2xStandardFile ファイル内容
			_data = new _2xStandardFile();


			//規格パネルイベント記録用リスト（材木規格データ）
			_listLumber = new List<_2xStandard>();

			//規格パネルイベント記録用リスト（サイズ（曖昧な使われ方しとります））
			_listPineBoard = new List<_2xStandard>();

			//規格パネルイベント記録用リスト（材料名称（曖昧な使われ方しとります））
			_listPlywood = new List<_2xStandard>();

			//規格パネルイベント記録用リスト（円柱矩形データ）
			_listCylinder = new List<_2xStandard>();

			//規格パネルイベント記録用リスト（円盤データ）
			_listRoundBoard = new List<_2xStandard>();

			//規格パネルイベント記録用リスト（DIY材料データ）
			_listDiyMaterial = new List<DiyMaterialInfo>();

			//規格パネルイベント記録用リスト（取込モデルデータ）
			_listOtherObject = new List<_2xStandardInportModel>();

			//規格パネルイベント記録用リスト（デフォルトサイズプリセットデータ)
			_listSizePreset = new List<_2xStandard>();
		}


		/// <summary>
		/// 読み込むプリセットファイルのパスを返す
		/// </summary>
		/// <returns></returns>
		private static string GetReadPathChanging()
		{
			// Search order is AppData first, then the executable's folder, trying the Back, New
			// and Default names in each. GetDirectoryName drops the last segment of
			// UserAppDataPath, which is the product version folder, so the file sits one level
			// above it.
			string readFilePath = "";

			readFilePath = Path.Combine(Path.GetDirectoryName(System.Windows.Forms.Application.UserAppDataPath), PresetsFilePathBack);

			// 設定データファイルがAppDataにない場合
			if (!File.Exists(readFilePath))
			{
				readFilePath = Path.Combine(Path.GetDirectoryName(System.Windows.Forms.Application.UserAppDataPath), PresetsFilePathNew);
				if (!File.Exists(readFilePath))
				{
					readFilePath = Path.Combine(Path.GetDirectoryName(System.Windows.Forms.Application.UserAppDataPath), PresetsFilePathDefault);
					if (!File.Exists(readFilePath))
					{
						//呼び元実行パスの確認
						readFilePath = Path.Combine(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), PresetsFilePathBack);
						if (!File.Exists(readFilePath))
						{
							readFilePath = Path.Combine(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), PresetsFilePathNew);
							if (!File.Exists(readFilePath))
							{
								// The final candidate is returned without an existence check, so a
								// missing file surfaces as an exception in the caller's
								// StreamReader.
								readFilePath = Path.Combine(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), PresetsFilePathDefault);
							}
						}
					}
				}
			}

			return readFilePath;
		}



		//*************************************************************
		/// <summary>
		/// 規格データを保存するパスを返します
		/// </summary>
		/// <param name="strUpdateFileName">出力ファイル名</param>
		/// <returns>保存先パス</returns>
		//*************************************************************
		public static string GetSavePath(string strUpdateFileName = "")
		{
			//***********************************************************
			// このメソッドは、このクラスが保持するデータを
			// ファイルに保存する際に使用する保存先パスを取得する目的で使用されます
			//***********************************************************


			//==============================================================
			// 出力するファイル名を宣言、初期化します
			//==============================================================
			string saveFileName = PresetsFilePathBack;


			//==============================================================
			// 呼び元から渡された
			// 出力ファイル名が空でない場合は
			// 出力ファイル名を上書きします
			//==============================================================
			if (strUpdateFileName != "")
			{
				// Any non-empty name replaces the default Back name. The default is the first name
				// GetReadPathChanging tries, so a file saved with it wins on the next load.
				saveFileName = strUpdateFileName;
			}

			//==============================================================
			// 出力するファイルパスを返します
			//==============================================================
			//AppDataフォルダに指定したパスを返却仕様
			return Path.Combine(Path.GetDirectoryName(System.Windows.Forms.Application.UserAppDataPath), saveFileName);
		}



		/// <summary>
		/// 2x材プリセットファイルを読み込む
		/// 成功失敗の概念なし
		/// </summary>
		public void LoadFile()
		{
			
			// bChangeName means the file needs format conversion, and updatatoExistFlg means it
			// must be reloaded and re-saved; both are set from the version number read below.
			bool bChangeName = false;
			bool updatatoExistFlg = false;
			float preVer = 0f;

			//==============================================================
			// 読み込むファイルのバージョン確認
			//==============================================================

			string readFilePath = GetReadPathChanging();
			using (StreamReader streamReader = new StreamReader(readFilePath, System.Text.Encoding.UTF8))
			using (XmlReader xml = XmlReader.Create(streamReader))
			{
				// Only the first VersionNo element is read, and its content is parsed as a float,
				// so "2" and "3" compare equal to 2 and 3.
				xml.ReadToFollowing("VersionNo");
				xml.MoveToFirstAttribute();            // Version属性へ
				preVer = xml.ReadElementContentAsFloat();          // Read Version value
															
				//==============================================================
				// バージョンが2の場合は変換してから読み込み直す
				// バージョンが3の場合は読み込み直す
				//==============================================================
				if (preVer == 2)
				{
					bChangeName = true;
					updatatoExistFlg = true;
				}
				else if (preVer == 3)
				{
					updatatoExistFlg = true;
				}
			}


			if (bChangeName || updatatoExistFlg)
			{
				// Application.Current is cast to App to reach the splash window, so this path
				// needs the WPF application to be running.
				SetSplashMessage(caDiy3D.Properties.Resources._2xobjectsplashlabelMsgCtn);

				if (bChangeName)
				{
					// The converted output goes to AppData under the New name, which
					// LoadPresetFile then reads instead of the original file.
					string savePath = _2xStandardManager.GetSavePath(_2xStandardManager.PresetsFilePathNew);

					ConvertRtoS(savePath, readFilePath);
				}

				if (updatatoExistFlg)
				{
					if (bChangeName)
					{
						readFilePath = GetSavePath(_2xStandardManager.PresetsFilePathNew);
					}

					// LoadPresetFile ends with SaveFile, writing the Back file that
					// GetReadPathChanging finds first below.
					LoadPresetFile(readFilePath);
				}
			}


			//==============================================================
			// 2x材プリセットファイルを読み込みます
			// ユーザー2x材プリセットファイル→アプリ2x材ファイル
			//==============================================================
			try
			{
				// The path is resolved again instead of reusing readFilePath, so after a
				// conversion or reload this reads the newly saved Back file. A failure here leaves
				// the previous lists in place, because they are assigned only after Deserialize
				// succeeds.
				using (StreamReader streamReader = new StreamReader(_2xStandardManager.GetReadPathChanging(), System.Text.Encoding.UTF8))
				using (XmlReader xml = XmlReader.Create(streamReader))
				{
					XmlSerializer serializer = new XmlSerializer(typeof(_2xStandardFile));
					_data = (_2xStandardFile)serializer.Deserialize(xml);
					_Version = _data.Version;
					_listLumber = _data.ListLumber;
					_listPineBoard = _data.ListPineBoard;
					_listPlywood = _data.ListPlywood;
					_listCylinder = _data.ListCylinder;
					_listRoundBoard = _data.ListRoundBoard;
					_listDiyMaterial = _data.ListDiyMaterial;
					_listOtherObject = _data.ListOtherObject;
					_listSizePreset = _data.ListSizePreset;
				}
			}
			catch
			{
				//==============================================================
				// 読み込みに失敗
				// 規格は必須のためメッセージを表示して終了
				//==============================================================
				ShowLoadFileReadError();
			}
		}


		/// <summary>
		/// 2x材プリセットファイルを保存する
		/// </summary>
		public void SaveFile()
		{
			//==============================================================
			// 名前空間を宣言して初期化します
			// パラメータに空文字を2つ指定すると、名前空間宣言が削除されます。
			// XML宣言に [xmlns:xsi="http://www.w3.org/2···.xmls・InnerXML
			// XML宣言に [xmlns:xsd="http://www.w3.org/2···.xmlschema・InnerXML
			// という記述が追加されなくなるためファイルサイズが少し減ります
			//==============================================================
			XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
			ns.Add("", "");


			//==============================================================
			// ユーザー2x材プリセットファイルへの書き込みにオブジェクトを使います
			//==============================================================
			XmlSerializer serializer = new XmlSerializer(typeof(_2xStandardFile));
			// The false flag overwrites any existing file, and UTF8Encoding(false) writes no
			// byte-order mark.
			StreamWriter streamWriter = new StreamWriter(_2xStandardManager.GetSavePath(""), false, new System.Text.UTF8Encoding(false));
			// The file is stamped with the resource version on every save, regardless of the
			// version that was loaded.
			_data.Version = PresetsVersion;
			//==============================================================
			// ユーザー2x材プリセットファイルへの書き込みを行います
			//==============================================================
			serializer.Serialize(streamWriter, _data, ns);
			streamWriter.Close();
		}


		/// <summary>
		/// 古いバージョンの規格ファイルをxmlにコンバートし、ファイルを保存する処理
		/// </summary>
		/// <param name="writeFilePath">書き込みファイルパス</param>
		/// <param name="readFilePath">読み込みファイルパス</param>
		private void ConvertRtoS(string writeFilePath, string readFilePath)
		{
			// n counts converted unit elements; n++ % 100 == 0 is true on the 1st, 101st, 201st
			// and later units, so DoEvents runs once per hundred units to keep the splash screen
			// updating.
			int n = 0;
			// The old file is read with the previous encoding and written as indented UTF-8.
			// Fragment conformance lets the writer accept nodes that are copied one at a time.
			using (StreamReader streamReader = new StreamReader(readFilePath, System.Text.Encoding.GetEncoding(CsvDealingLanguage.PreviousXmlEncoding)))
			{
				List<string> pathList = new List<string>();
				XmlWriterSettings settings = new XmlWriterSettings();
				settings.Indent = true;
				settings.IndentChars = CsvDealingLanguage.PreviousXmlIndentChars;
				settings.Encoding = System.Text.Encoding.UTF8;
				settings.ConformanceLevel = ConformanceLevel.Fragment;
				using (XmlReader xml = XmlReader.Create(streamReader))
				using (XmlWriter writer = XmlWriter.Create(writeFilePath, settings))
				{
					//スプラッシュ画面に表示するメッセージを更新する
					(Application.Current as App).Splash.labelMsg.Content = caDiy3D.Properties.Resources._2objectsplashbwProgressMsgRun + CsvDealingLanguage.PreviousIsRun;

					// The loop streams every node into the writer in order. Only the version
					// element and the two unit element names are rewritten.
					while (xml.Read())
					{
						switch (xml.NodeType)
						{
							case XmlNodeType.Element:
								// The old version element's content is skipped up to its first end
								// tag, and the element is written again holding the fixed new
								// version value.
								if (xml.Name == CsvDealingLanguage.PreviousVirsionEleName)
								{
									while (xml.Read())
									{
										if (xml.NodeType == XmlNodeType.EndElement)
										{
											writer.WriteStartElement(CsvDealingLanguage.PreviousVirsionEleName);
											writer.WriteString(CsvDealingLanguage.PreviousVirsionEleValue);
											writer.WriteEndElement();
											break;
										}
									}
								}
								else if (xml.Name == CsvDealingLanguage.PreviousInportModelUnitEleName || xml.Name == CsvDealingLanguage.PreviousDiyUnitEleName)
								{
									if (n++ % 100 == 0)
									{
										ModelUtility.DoEvents();
									}

									//情報を集めて一つの文字列にしてからXMLで書き込むようにする
									string tmpName = xml.Name;
									// The seven child values are read in this fixed order with
									// ReadToFollowing, and their order in pathList is the order in
									// which they are joined below.
									string[] pathArray = { CsvDealingLanguage.PreviousInportModelUnitEleRelativePath, CsvDealingLanguage.PreviousInportModelUnitEleOriginalFilePath, CsvDealingLanguage.PreviousInportModelUnitEleText,
															CsvDealingLanguage.PreviousInportModelUnitEleImagePath, CsvDealingLanguage.PreviousInportModelUnitEleTags, CsvDealingLanguage.PreviousInportModelUnitEleSize,
															CsvDealingLanguage.PreviousInportModelUnitEleHidden};
									pathList.Clear();
									for (int i = 0; i < pathArray.Count(); i++)
									{
										xml.ReadToFollowing(pathArray[i]);
										xml.MoveToFirstAttribute();
										string value = xml.ReadElementContentAsString();
										pathList.Add(value);									//値を保存しておく
									}

									// The rest of the unit is skipped until its own closing tag.
									// The unit is then written with one child element holding the
									// seven values joined by the separator, for example a, b, … g
									// becomes "a" separator "b" … "g".
									while (xml.Read())
									{
										if (xml.NodeType == XmlNodeType.EndElement && xml.Name == tmpName)
										{
											string writeString = "";
											writeString += String.Join(CsvDealingLanguage.PreviousValueSplitChar, pathList);
											writer.WriteStartElement(tmpName);
											writer.WriteStartElement(CsvDealingLanguage.PreviousEleName);
											writer.WriteString(writeString);
											writer.WriteEndElement();
											writer.WriteEndElement();
											break;
										}
									}
								}
								else
								{
									// Only the element name is written. An empty element produces
									// no EndElement node from XmlReader, so it is closed at once
									// here.
									writer.WriteStartElement(xml.Name);
									if (xml.IsEmptyElement)
										writer.WriteEndElement();
								}
								break;

							case XmlNodeType.Text:
								writer.WriteString(xml.Value);
								break;

							case XmlNodeType.ProcessingInstruction:
							case XmlNodeType.XmlDeclaration:
								// The XML declaration is copied through the processing-instruction
								// writer along with other processing instructions.
								writer.WriteProcessingInstruction(xml.Name, xml.Value);
								break;

							case XmlNodeType.Comment:
								writer.WriteComment(xml.Value);
								break;

							case XmlNodeType.EndElement:
								// WriteFullEndElement always writes an explicit closing tag, even
								// for elements that ended up with no content.
								writer.WriteFullEndElement();
								break;
						}
					}
					writer.Flush();
				}
			}
		}



		/// <summary>
		/// 旧バージョンのプリセットファイルを読み込み、現在の形式で保存する
		/// </summary>
		/// <param name="readFilePath">読み込みファイルパス</param>
		private void LoadPresetFile(string readFilePath)
		{
			try
			{
				using (StreamReader streamReader = new StreamReader(readFilePath, System.Text.Encoding.UTF8))
				using (XmlReader xml = XmlReader.Create(streamReader))
				{
					//==============================================================
					// 2x材プリセットファイルを読み込みます
					// ユーザー2x材プリセットファイル→アプリ2x材ファイル
					//==============================================================
					XmlSerializer serializer = new XmlSerializer(typeof(_2xStandardFile));
					_data = (_2xStandardFile)serializer.Deserialize(xml);
					// The version is set to the current resource value because SaveFile below
					// stamps that value into the file anyway.
					_Version = PresetsVersion;
					_listLumber = _data.ListLumber;
					_listPineBoard = _data.ListPineBoard;
					_listPlywood = _data.ListPlywood;
					_listCylinder = _data.ListCylinder;
					_listRoundBoard = _data.ListRoundBoard;
					_listDiyMaterial = _data.ListDiyMaterial;
					_listOtherObject = _data.ListOtherObject;
					_listSizePreset = _data.ListSizePreset;
				}

				(Application.Current as App).Splash.labelMsg.Content = caDiy3D.Properties.Resources._2objectsplashbwProgressMsgRun + CsvDealingLanguage.PreviousIsRun;

				//==============================================================
				// 既存のデータをそのまま使用するためプレビューファイルパスを旧情報から新情報へ変更する
				//==============================================================
				if (_listOtherObject.Count > 0)
				{
					// Only imported models without mesh data have their image path mapped from the
					// old layout to the new one.
					foreach (_2xStandardInportModel data in _listOtherObject)
					{
						//メッシュ情報のないもの
						if (data != null && String.IsNullOrEmpty(data.MeshVertexStr))
						{
							data.ImagePath = CsvDealingLanguage.setPreviousVersionImagePath(data.ImagePath);
						}
					}
				}
				else
				{
					// When the file lists no imported models, they are rebuilt from disk. Each
					// subfolder of the image directory becomes a genre, and each matching file
					// becomes a model named after the file without its extension. For example,
					// genre folder G with file f gives Text f, GenreName G and an image path of f
					// plus the image extension inside G.
					string folderPath = Path.Combine(ModelUtility.getSoftRootFolder(), CsvDealingLanguage.PreviousImgDirectory);
					string[] directories = Directory.GetDirectories(folderPath);
					foreach (string directory in directories)
					{
						String genreName = System.IO.Path.GetFileName(directory);
						foreach (string imageFile in Directory.GetFiles(directory, CsvDealingLanguage.PreviousCsvExt, System.IO.SearchOption.TopDirectoryOnly))
						{
							String fileName = System.IO.Path.GetFileNameWithoutExtension(imageFile);
							String nextImgFile = System.IO.Path.Combine(folderPath, genreName, fileName + CsvDealingLanguage.PreviousImgExt);
							_2xStandardInportModel otherData = new _2xStandardInportModel();
							otherData.Text = fileName;
							otherData.ImagePath = nextImgFile;
							otherData.GenreName = genreName;
							_listOtherObject.Add(otherData);
						}
					}
				}
				//データを更新するためにSave
				SaveFile();
			}
			catch
			{
				//==============================================================
				// 読み込みに失敗
				// 規格は必須のためメッセージを表示して終了
				//==============================================================
				System.Windows.MessageBox.Show(caDiy3D.Properties.Resources._2xStandardManagerExmsgLoadFileRead, caDiy3D.Properties.Resources.mainmsgTtlConf,
								  MessageBoxButton.OK, MessageBoxImage.Exclamation);
			}
		}


		// The window's calls are kept in these helpers, so LoadFile itself names no window type
		// and runs where no WPF is loaded as long as neither is reached.

		/// <summary>
		/// スプラッシュ画面のメッセージを更新する
		/// </summary>
		private static void SetSplashMessage(string message)
		{
			(Application.Current as App).Splash.labelMsg.Content = message;
		}

		/// <summary>
		/// 規格ファイルの読み込み失敗を表示する
		/// </summary>
		private static void ShowLoadFileReadError()
		{
			// Used when LoadFile's final deserialization fails; LoadPresetFile shows the same
			// message from its own catch, which also covers failures of its SaveFile call.
			System.Windows.MessageBox.Show(caDiy3D.Properties.Resources._2xStandardManagerExmsgLoadFileRead, caDiy3D.Properties.Resources.mainmsgTtlConf,
								  MessageBoxButton.OK, MessageBoxImage.Exclamation);
		}
	}
}
