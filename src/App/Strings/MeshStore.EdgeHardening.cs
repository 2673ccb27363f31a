using caDiy3D;

namespace App.Strings
{
    internal partial class MeshStore
    {
        /// <summary>
        /// Two faces that meet at a sharp angle keep their common edge as an outline: the edge is
        /// flagged in lines (1 = draw the edge from corner i to the next) on both faces.
        /// </summary>
        public void EdgeHardening(FaceInfo first, FaceInfo second)
        {
            for (int i = 0; i < first.nVertex; i++)
            {
                int a = first.indices[i];
                int b = first.indices[(i + 1) % first.nVertex];
                for (int j = 0; j < second.nVertex; j++)
                {
                    int c = second.indices[j];
                    int d = second.indices[(j + 1) % second.nVertex];
                    if ((a == c && b == d) || (a == d && b == c))
                    {
                        MarkLine(first, i);
                        MarkLine(second, j);
                    }
                }
            }
        }

        private static void MarkLine(FaceInfo face, int corner)
        {
            if (face.lines == null || face.lines.Length < face.nVertex)
            {
                int[] lines = new int[face.nVertex];
                if (face.lines != null) face.lines.CopyTo(lines, 0);
                face.lines = lines;
            }
            face.lines[corner] = 1;
        }
    }
}
