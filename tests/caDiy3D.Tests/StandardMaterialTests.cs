/*
 * Loads, extends and saves the standard material catalogue through _2xStandardManager. The
 * constructor sets XDG_CONFIG_HOME so the user data folder lies in a fresh temporary directory.
 * LoadShipped copies the catalogue that ships beside the test runner into that folder under the
 * default name before loading it. Dispose restores the variable and deletes the directory, so
 * every test starts with no user copy.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using caDiy3D;
using caDiy3D.Properties;
using OpenTK;
using Xunit;

namespace caDiy3D.Tests
{
    public class StandardMaterialTests : IDisposable
    {
        readonly string m_Dir = Path.Combine(Path.GetTempPath(), "caDiy3D.Tests." + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Kept so Dispose can put back the runner's own value; if it was null, setting null
        /// removes the variable again.
        /// </summary>
        readonly string m_OldConfig = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        readonly string m_UserDir;

        public StandardMaterialTests()
        {
            // The user data folder (UserAppDataPath) follows XDG_CONFIG_HOME under Mono.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", m_Dir);
            // GetSavePath is called after the variable is set, so the folder it names lies under
            // m_Dir. Only the folder part is kept.
            m_UserDir = Path.GetDirectoryName(_2xStandardManager.GetSavePath());
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", m_OldConfig);
            Directory.Delete(m_Dir, true);
        }

        // The executable here is the test runner, so the shipped catalogue is put where the lookup
        // checks the default name in the user data folder.
        _2xStandardManager LoadShipped()
        {
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, _2xStandardManagerResources._2xStandardManagerPresetsFilePathDefault),
                      Path.Combine(m_UserDir, _2xStandardManagerResources._2xStandardManagerPresetsFilePathDefault));
            _2xStandardManager manager = new _2xStandardManager();
            manager.LoadFile();
            return manager;
        }

        [Fact]
        public void ShippedCatalogueHoldsEveryKind()
        {
            _2xStandardManager manager = LoadShipped();

            // The version read from the catalogue must match the one in the resources.
            Assert.Equal(_2xStandardManagerResources._2xStandardManagerPresetsVersion, manager.Version);
            var kinds = new[] {
                Tuple.Create(manager.ListLumber, StandardType.eStandardTypeLumber),
                Tuple.Create(manager.ListPineBoard, StandardType.eStandardTypePineBoard),
                Tuple.Create(manager.ListPlywood, StandardType.eStandardTypePlywood),
                Tuple.Create(manager.ListCylinder, StandardType.eStandardTypeCylinder),
                Tuple.Create(manager.ListRoundBoard, StandardType.eStandardTypeRoundBoard),
                Tuple.Create(manager.ListSizePreset, StandardType.eStandardTypeSizePreset) };
            // Each list must be non-empty, hold only its own StandardType and give every entry a
            // positive Z size.
            foreach (var kind in kinds)
            {
                Assert.NotEmpty(kind.Item1);
                Assert.All(kind.Item1, s => Assert.Equal(kind.Item2, s.StandardType));
                Assert.All(kind.Item1, s => Assert.True(s.Size.Z > 0));
            }
            // The lumber entry priced 400 is 89 × 38 × 1820 mm.
            Assert.Equal(new Vector3(0.089f, 0.038f, 1.82f), manager.ListLumber.First(s => s.UnitPrice == 400).Size);
            Assert.Contains(manager.ListDiyMaterial, d => d.Type == DiyMaterialType.diyMatTypeWireMesh1 && d.Pitch > 0);
            // The polygon library: plain polygons (no mesh of their own) whose mesh file is found from the image name
            Assert.Equal(7, manager.ListOtherObject.Count(m => m.MeshVertex == null && File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Mesh", "Polygon", Path.GetFileNameWithoutExtension(m.ImagePath.Replace('\\', '/')) + global::App.Strings.StringTable.dhi()))));
        }

        [Fact]
        public void AddedSizeAndMaterialAreSavedToTheUserCopyAndLoadedAgain()
        {
            _2xStandardManager manager = LoadShipped();
            int lumbers = manager.ListLumber.Count;
            // This entry is copied from the first lumber with only its size changed, so its Text
            // must read back at index lumbers.
            manager.ListLumber.Add(new _2xStandard(manager.ListLumber[0]) { Size = new Vector3(0.184f, 0.038f, 1.82f) });
            manager.ListLumber.Add(new _2xStandard { StandardType = StandardType.eStandardTypeLumber, Text = "Larch", Size = new Vector3(0.09f, 0.03f, 2f), UnitPrice = 900 });
            manager.ListDiyMaterial.Add(new DiyMaterialInfo { Type = DiyMaterialType.diyMatTypeSteelMaterial3, Name = "Pipe 25", Size = new Vector3(0.025f, 0.025f, 1f) });
            manager.SaveFile();

            // After SaveFile a file under the back name must exist in the user folder.
            Assert.True(File.Exists(Path.Combine(m_UserDir, _2xStandardManagerResources._2xStandardManagerPresetsFilePathBack)));
            _2xStandardManager read = new _2xStandardManager();
            read.LoadFile();
            // The two added lumbers come back after the shipped ones, in the order they were
            // added. The added DIY material comes back last in its list.
            Assert.Equal(lumbers + 2, read.ListLumber.Count);
            Assert.Equal(manager.ListLumber[0].Text, read.ListLumber[lumbers].Text);
            Assert.Equal(0.184f, read.ListLumber[lumbers].Size.X);
            Assert.Equal("Larch", read.ListLumber[lumbers + 1].Text);
            Assert.Equal(900, read.ListLumber[lumbers + 1].UnitPrice);
            Assert.Equal(DiyMaterialType.diyMatTypeSteelMaterial3, read.ListDiyMaterial.Last().Type);
        }

        [Fact]
        public void AddedDiyObjectTakesItsCatalogueEntry()
        {
            DiyMaterialInfo info = LoadShipped().ListDiyMaterial.First(d => d.Type == DiyMaterialType.diyMatTypeSteelMaterial1);
            _2xDiyMaterial added = new _2xDiyMaterial(info);

            Assert.Equal(info.Size, added.Size);
            Assert.Equal(info.Color, added.Diffuse);
            Assert.Equal(info.Name, added.CommentText);
            // Weight is compared to one decimal place; both it and the price come from the
            // catalogue entry, not from the constructor's arguments.
            Assert.Equal(1333.8f, added.Weight, 1);
            Assert.Equal(900, added.Price);
        }

        [Fact]
        public void StandardDiyTableKeepsGroupsTogetherAndNamesTheirMetal()
        {
            List<DiyMaterialInfo> list = new List<DiyMaterialInfo>();
            DiyMaterialTable.SetMaterialTable(ref list);

            // The DIY list starts a new group heading wherever the group changes.
            List<string> runs = list.Where((d, i) => i == 0 || d.Group != list[i - 1].Group).Select(d => d.Group).ToList();
            // If one group appeared in two separate runs, Distinct would drop a name and the
            // counts would differ.
            Assert.Equal(runs.Distinct().Count(), runs.Count);
            // A user material copied from an entry takes its density from the group's first word.
            Assert.All(list.Where(d => d.Type <= DiyMaterialType.diyMatTypeSteelMaterial7), d => Assert.Equal(Resources.MainWindowStandarddiyConstMatCustomSteel, d.Group.Split(' ')[0]));
            // The same first-word rule holds for aluminium types 1 to 4.
            Assert.All(list.Where(d => d.Type >= DiyMaterialType.diyMatTypeAlumiMaterial1 && d.Type <= DiyMaterialType.diyMatTypeAlumiMaterial4), d => Assert.Equal(Resources.MainWindowStandarddiyMatConstCustomAluminium, d.Group.Split(' ')[0]));
        }

        [Fact]
        public void BrokenCatalogueFailsTheLoadAndAMissingOneToo()
        {
            // No file under any name: the lookup ends at the default name beside the executable.
            Assert.Throws<FileNotFoundException>(() => new _2xStandardManager().LoadFile());

            // Without a readable VersionNo the version check throws before the guarded read.
            File.WriteAllText(Path.Combine(m_UserDir, _2xStandardManagerResources._2xStandardManagerPresetsFilePathDefault), "<_2xStandardFile><ListLumber>");
            // ThrowsAny also accepts subclasses of XmlException; the text stops in the middle of
            // an element.
            Assert.ThrowsAny<XmlException>(() => new _2xStandardManager().LoadFile());
        }
    }
}
