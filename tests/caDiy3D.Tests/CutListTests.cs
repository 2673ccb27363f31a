/*
 * Checks the cut-list layout rules in CutLayout and an XML round trip of a drawing's cut list.
 * BoardExtent and PartExtent turn 3D sizes into 2D extents. FindPlace puts a part on a board among
 * the parts already there, and Snap moves a dropped part beside its neighbours. PresetSize picks a
 * length from one menu that holds presets and stock lengths. Placed parts collect in the parallel
 * lists m_Locations and m_Sizes. xUnit makes a new class instance for each test, so every test
 * starts with an empty board.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using App.Strings;
using OpenTK;
using Xunit;

namespace caDiy3D.Tests
{
    /// <summary>
    /// The cut list's layout rules (CutLayout, used by CutBaseControl). The boards, parts and
    /// CutListManager themselves are WPF elements and do not load under Mono.
    /// </summary>
    public class CutListTests
    {
        /// <summary>
        /// Saw gap in metres kept between neighbouring parts; it is why a part placed after a 0.9
        /// piece starts at 0.903.
        /// </summary>
        const float Kerf = 0.003f;
        /// <summary>
        /// Index i of m_Locations and of m_Sizes describe the same placed part. FindPlace and Snap
        /// read both lists as the board's occupied areas, so the two must stay the same length.
        /// </summary>
        readonly List<Vector2> m_Locations = new List<Vector2>();
        readonly List<Vector2> m_Sizes = new List<Vector2>();

        /// <summary>
        /// Takes the part's unrotated 2D extent and asks FindPlace for a free spot. The part is
        /// recorded only on success, so a failed placement leaves the board as it was.
        /// </summary>
        bool Place(Vector2 board, Vector3 partSize, out Vector2 location)
        {
            Vector2 part = CutLayout.PartExtent(partSize, false, false);
            bool found = CutLayout.FindPlace(board, m_Locations, m_Sizes, part, Kerf, out location);
            if (found)
            {
                m_Locations.Add(location);
                m_Sizes.Add(part);
            }
            return found;
        }

        [Fact]
        public void PartsThatFitShareOneBoardAndTheNextNeedsANewOne()
        {
            // 2x4 lumber, 1820 long: two 900 pieces and a kerf fit, a third does not.
            Vector2 board = CutLayout.BoardExtent(new Vector3(0.089f, 0.038f, 1.82f), false);
            Vector3 piece = new Vector3(0.089f, 0.038f, 0.9f);
            Assert.True(Place(board, piece, out Vector2 first));
            Assert.True(Place(board, piece, out Vector2 second));
            Assert.Equal(0.903f, second.X, 4);
            // On a 1.82 board the first piece sits at 0 and the second at 0.9 + 0.003 = 0.903,
            // ending at 1.803. A third would start at 1.806 and end at 2.706, past the board's
            // end.
            Assert.False(Place(board, piece, out _));
        }

        [Fact]
        public void APartLongerThanTheStockFitsNoBoard()
        {
            Vector2 board = CutLayout.BoardExtent(new Vector3(0.089f, 0.038f, 1.82f), false);
            // 2.0 is longer than the 1.82 board.
            Assert.False(Place(board, new Vector3(0.089f, 0.038f, 2.0f), out _));
            // 0.12 is wider than the 0.089 board, even though 1.0 fits in length.
            Assert.False(Place(board, new Vector3(0.12f, 0.038f, 1.0f), out _));
        }

        [Fact]
        public void PartsFillTheTopRowFirstThenTheNextRowFromTheLeft()
        {
            // Plywood 910 x 1820: pieces 1200 long and 400 wide.
            Vector2 board = CutLayout.BoardExtent(new Vector3(0.91f, 0.012f, 1.82f), false);
            Assert.True(Place(board, new Vector3(0.4f, 0.012f, 1.2f), out Vector2 a));
            Assert.True(Place(board, new Vector3(0.4f, 0.012f, 1.2f), out Vector2 b));
            Assert.True(Place(board, new Vector3(0.4f, 0.012f, 0.5f), out Vector2 c));
            // Two 1.2 pieces cannot lie end to end in 1.82, so b opens a second row at 0.4 + 0.003
            // = 0.403. The 0.5 piece still fits on the top row after a, at 1.2 + 0.003 = 1.203,
            // and ends at 1.703.
            Assert.Equal(Vector2.Zero, a);
            Assert.Equal(0f, b.X, 4);
            Assert.Equal(0.403f, b.Y, 4);
            Assert.Equal(1.203f, c.X, 4);
            Assert.Equal(0f, c.Y, 4);
        }

        [Fact]
        public void ADroppedPartSnapsBesideAnotherButNotOntoIt()
        {
            Vector2 board = CutLayout.BoardExtent(new Vector3(0.089f, 0.038f, 1.82f), false);
            Vector2 part = new Vector2(0.5f, 0.089f);
            // The existing part is recorded directly, without Place, so it spans 0 to 0.5 along
            // the board.
            m_Locations.Add(Vector2.Zero);
            m_Sizes.Add(part);
            // Dropped at (0.51, 0.005), just past the first part's end: the result is pulled to
            // 0.5 + kerf = 0.503 and onto the edge at Y 0.
            Assert.True(CutLayout.Snap(board, m_Locations, m_Sizes, part, new Vector2(0.51f, 0.005f), Kerf, out Vector2 snapped));
            Assert.Equal(new Vector2(0.503f, 0f), snapped);
            // At 0.3 the part would overlap the one spanning 0 to 0.5, so Snap reports no place.
            Assert.False(CutLayout.Snap(board, m_Locations, m_Sizes, part, new Vector2(0.3f, 0f), Kerf, out _));
        }

        [Fact]
        public void ASizePresetGivesTheBoardItsLengthAndKeepsItsThickness()
        {
            // The menu: presets 6F and 8F, a separator, then stock lengths in mm.
            List<float> presets = new List<float> { 1.82f, 2.438f };
            List<float> stock = new List<float> { 910f, 1820f };
            Vector3 board = new Vector3(0.91f, 0.012f, 1.2f);
            // Menu indices: 0 and 1 are the presets, 2 is the separator, and 3 onward are the
            // stock lengths. Only the length (Z) changes; width and thickness stay.
            Assert.Equal(new Vector3(0.91f, 0.012f, 2.438f), CutLayout.PresetSize(board, presets, stock, 1));
            // Index 3 is the first stock length, 910 mm, which becomes 0.91 m.
            Assert.Equal(new Vector3(0.91f, 0.012f, 0.91f), CutLayout.PresetSize(board, presets, stock, 3));
            // Choosing the separator returns the board unchanged.
            Assert.Equal(board, CutLayout.PresetSize(board, presets, stock, 2));
        }

        [Fact]
        public void TheCutListSavedWithADrawingReadsBackInItsOrder()
        {
            // The list mixes four entry kinds in a set order. The serializer must bring each back
            // as its own derived type, so the checks take each entry by position with IsType.
            _2xFile file = new _2xFile();
            CutListPartsBase board = new CutListPartsBase { ModelType = ModelType.eModelTypePlyWood, PartsName = "ply", Size = new Vector3(0.91f, 0.012f, 1.82f), UnitPrice = 1980f };
            board.m_PartsList.Add(new CutParts { CutID = 7, Location = new Vector2(0.503f, 0.1f), Rotated = true, ArrangeTB = true, PartsText = "top" });
            file.listCutListParts.Add(new CutListPartsSeparator { Title = "ply", Info = "910×1820", Size = board.Size });
            file.listCutListParts.Add(board);
            file.listCutListParts.Add(new CutListPartsComment { Comment = "grain along" });
            file.listCutListParts.Add(new CutListPartsNewPage());

            // The round trip goes through a string in memory; no file is written.
            XmlSerializer serializer = new XmlSerializer(typeof(_2xFile));
            StringWriter writer = new StringWriter();
            serializer.Serialize(writer, file);
            _2xFile read = (_2xFile)serializer.Deserialize(new StringReader(writer.ToString()));

            Assert.Equal(4, read.listCutListParts.Count);
            Assert.Equal("910×1820", Assert.IsType<CutListPartsSeparator>(read.listCutListParts[0]).Info);
            CutListPartsBase readBoard = Assert.IsType<CutListPartsBase>(read.listCutListParts[1]);
            Assert.Equal(board.Size, readBoard.Size);
            CutParts parts = Assert.Single(readBoard.m_PartsList);
            Assert.Equal(new Vector2(0.503f, 0.1f), parts.Location);
            // ArrangeLR was never set, so it must read back false while the two set flags read
            // back true.
            Assert.True(parts.Rotated && parts.ArrangeTB && !parts.ArrangeLR);
            Assert.Equal(7, parts.CutID);
            Assert.Equal("grain along", Assert.IsType<CutListPartsComment>(read.listCutListParts[2]).Comment);
            Assert.IsType<CutListPartsNewPage>(read.listCutListParts[3]);
        }
    }
}
