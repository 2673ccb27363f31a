/*
 * Checks DrawFader.HitTest around a draw point of (200, 200). A click near the centre gives 0;
 * clicks straight up, right and down give 1, 3 and 5; the up-left diagonal gives 8; a point 100 to
 * the right gives -1.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using caDiy3D;
using OpenTK;
using Xunit;

namespace caDiy3D.Tests
{
    public class MainWindowClassesTests
    {
        [Fact]
        public void StampMenuItemsAreCentreThenClockwiseFromTheTop()
        {
            DrawFader fader = new DrawFader { DrawPoint = new System.Drawing.Point(200, 200) };
            Assert.Equal(0, fader.HitTest(205, 195));
            Assert.Equal(1, fader.HitTest(200, 150));
            Assert.Equal(3, fader.HitTest(250, 200));
            Assert.Equal(5, fader.HitTest(200, 250));
            Assert.Equal(8, fader.HitTest(165, 165));
            Assert.Equal(-1, fader.HitTest(300, 200));
        }
    }
}
