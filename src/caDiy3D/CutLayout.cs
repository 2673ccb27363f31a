using OpenTK;
using System;
using System.Collections.Generic;

namespace caDiy3D
{
	/// <summary>
	/// 板取表の配置規則（WPF に依存しない部分）。
	/// Lengths are in metres. On the sheet a board lies with its length (Size.Z) across and its
	/// width (Size.X) down; a round board is a circle of diameter Size.X.
	/// </summary>
	public static class CutLayout
	{
		/// <summary>
		/// 誤差許容量
		/// </summary>
		private const float EPSILON = 1e-5f;

		/// <summary>
		/// Drop points closer than this to an edge snap to it.
		/// </summary>
		public const float SNAP_DISTANCE = 0.02f;

		/// <summary>
		/// Board extent on the sheet: (length, width), or (diameter, diameter) for a round board.
		/// </summary>
		public static Vector2 BoardExtent(Vector3 size, bool round)
		{
			if (round)
			{
				return new Vector2(size.X, size.X);
			}
			return new Vector2(size.Z, size.X);
		}

		/// <summary>
		/// Part footprint on its board; a part turned by 90 degrees lies with its width across.
		/// </summary>
		public static Vector2 PartExtent(Vector3 size, bool rotated, bool round)
		{
			if (round)
			{
				return new Vector2(size.X, size.X);
			}
			return rotated ? new Vector2(size.X, size.Z) : new Vector2(size.Z, size.X);
		}

		/// <summary>
		/// True when a part of this footprint can lie at location inside the board, keeping the
		/// cut offset (saw kerf) clear of every other part.
		/// </summary>
		public static bool CanPlace(Vector2 board, IList<Vector2> locations, IList<Vector2> sizes, Vector2 part, Vector2 location, float cutOffset)
		{
			if (location.X < -EPSILON || location.Y < -EPSILON || location.X + part.X > board.X + EPSILON || location.Y + part.Y > board.Y + EPSILON)
			{
				return false;
			}
			for (int i = 0; i < locations.Count; i++)
			{
				Vector2 l = locations[i];
				Vector2 s = sizes[i];
				if (location.X < l.X + s.X + cutOffset - EPSILON && l.X < location.X + part.X + cutOffset - EPSILON
					&& location.Y < l.Y + s.Y + cutOffset - EPSILON && l.Y < location.Y + part.Y + cutOffset - EPSILON)
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Where the next part goes: the board is filled along its length first, then the next
		/// row down its width. Candidates are the board corner and the places just past each part
		/// (after the cut offset) to its right and below it; the first free one, top row first,
		/// then leftmost, is taken. False when no place is free, and so on an empty board for a
		/// part longer or wider than the board.
		/// </summary>
		public static bool FindPlace(Vector2 board, IList<Vector2> locations, IList<Vector2> sizes, Vector2 part, float cutOffset, out Vector2 location)
		{
			List<Vector2> candidates = new List<Vector2>();
			candidates.Add(Vector2.Zero);
			for (int i = 0; i < locations.Count; i++)
			{
				candidates.Add(new Vector2(locations[i].X + sizes[i].X + cutOffset, locations[i].Y));
				candidates.Add(new Vector2(locations[i].X, locations[i].Y + sizes[i].Y + cutOffset));
				candidates.Add(new Vector2(0f, locations[i].Y + sizes[i].Y + cutOffset));
			}
			candidates.Sort((a, b) => Math.Abs(a.Y - b.Y) > EPSILON ? a.Y.CompareTo(b.Y) : a.X.CompareTo(b.X));
			foreach (Vector2 candidate in candidates)
			{
				if (CanPlace(board, locations, sizes, part, candidate, cutOffset))
				{
					location = candidate;
					return true;
				}
			}
			location = Vector2.Zero;
			return false;
		}

		/// <summary>
		/// A part dropped at drop snaps on each axis to the nearest board edge or kerf line of
		/// another part within SNAP_DISTANCE. False when the snapped place is outside the board
		/// or too close to another part.
		/// </summary>
		public static bool Snap(Vector2 board, IList<Vector2> locations, IList<Vector2> sizes, Vector2 part, Vector2 drop, float cutOffset, out Vector2 location)
		{
			List<float> linesX = new List<float> { 0f, board.X - part.X };
			List<float> linesY = new List<float> { 0f, board.Y - part.Y };
			for (int i = 0; i < locations.Count; i++)
			{
				linesX.Add(locations[i].X + sizes[i].X + cutOffset);
				linesX.Add(locations[i].X - cutOffset - part.X);
				linesY.Add(locations[i].Y + sizes[i].Y + cutOffset);
				linesY.Add(locations[i].Y - cutOffset - part.Y);
			}
			location = new Vector2(SnapValue(drop.X, linesX), SnapValue(drop.Y, linesY));
			return CanPlace(board, locations, sizes, part, location, cutOffset);
		}

		private static float SnapValue(float value, List<float> lines)
		{
			float result = value;
			float best = SNAP_DISTANCE;
			foreach (float line in lines)
			{
				if (Math.Abs(line - value) <= best)
				{
					best = Math.Abs(line - value);
					result = line;
				}
			}
			return result;
		}

		/// <summary>
		/// 寸法あわせ: the smallest board that still holds every part, (length, width).
		/// </summary>
		public static Vector2 FitExtent(IList<Vector2> locations, IList<Vector2> sizes)
		{
			Vector2 extent = Vector2.Zero;
			for (int i = 0; i < locations.Count; i++)
			{
				extent.X = Math.Max(extent.X, locations[i].X + sizes[i].X);
				extent.Y = Math.Max(extent.Y, locations[i].Y + sizes[i].Y);
			}
			return extent;
		}

		/// <summary>
		/// 寸法あわせのプリセット: the board size after item index of the size preset menu
		/// (FillSizePresetMenu): the presets' lengths in metres, a separator, then stock lengths in
		/// mm. Either gives the board its length (Size.Z).
		/// </summary>
		public static Vector3 PresetSize(Vector3 size, IList<float> presetLengths, IList<float> stockLengthsMm, int index)
		{
			if (index < presetLengths.Count)
			{
				size.Z = presetLengths[index];
			}
			else if (index > presetLengths.Count)
			{
				size.Z = stockLengthsMm[index - presetLengths.Count - 1] / 1000.0f;
			}
			return size;
		}
	}
}
