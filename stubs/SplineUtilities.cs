// Small working replacement for the SplineUtilities package: a Spline component holds its nodes
// (a position and a custom value each) and gives, for t from 0 to 1, the point that far along the
// path between them, the custom value there and the way the path faces there.
using System;
using UnityEngine;

namespace SplineUtilities
{
	public struct SplineNode
	{
		public Vector3 position;
		public float customValue;

		public SplineNode(Vector3 position, float customValue)
		{
			this.position = position;
			this.customValue = customValue;
		}
	}

	public class Spline : MonoBehaviour
	{
		public SplineNode[] nodes = new SplineNode[0];

		public Vector3 GetPositionOnSpline(float t)
		{
			int i = Segment(t, out float f);
			return nodes[i].position + (nodes[i + 1].position - nodes[i].position) * f;
		}

		public float GetCustomValueOnSpline(float t)
		{
			int i = Segment(t, out float f);
			return nodes[i].customValue + (nodes[i + 1].customValue - nodes[i].customValue) * f;
		}

		public Quaternion GetOrientationOnSpline(float t)
		{
			int i = Segment(t, out float f);
			return Quaternion.LookRotation(nodes[i + 1].position - nodes[i].position);
		}

		/// <summary>
		/// Finds the segment that holds t, measured by length along the path, and how far into it
		/// t lies (0 to 1).
		/// </summary>
		int Segment(float t, out float f)
		{
			float total = 0f;
			for (int i = 0; i < nodes.Length - 1; i++)
			{
				total += Length(i);
			}
			float along = Math.Clamp(t, 0f, 1f) * total;
			for (int i = 0; i < nodes.Length - 2; i++)
			{
				if (along <= Length(i))
				{
					f = Length(i) > 0f ? along / Length(i) : 0f;
					return i;
				}
				along -= Length(i);
			}
			int last = nodes.Length - 2;
			f = Length(last) > 0f ? Math.Min(along / Length(last), 1f) : 0f;
			return last;
		}

		float Length(int i)
		{
			Vector3 d = nodes[i + 1].position - nodes[i].position;
			return (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
		}
	}

	public static class SplineUtils
	{
		/// <summary>Brings v into min..max: Loop wraps round, PingPong goes back and forth, any other mode clamps.</summary>
		public static float WrapValue(float v, float min, float max, WrapMode wrapMode)
		{
			float range = max - min;
			switch (wrapMode)
			{
			case WrapMode.Loop:
				return min + (((v - min) % range) + range) % range;
			case WrapMode.PingPong:
				float p = (((v - min) % (2f * range)) + 2f * range) % (2f * range);
				return min + (p <= range ? p : 2f * range - p);
			default:
				return Math.Clamp(v, min, max);
			}
		}
	}
}
