/*
 * Serializable wrapper exposing one Color through a plain get/set property.
 */
using UnityEngine;

[System.Serializable]
public class MyColor
{
		private Color color;

		public Color Color {
				get {
						return color;
				}
				set {
						color = value;
				}
		}
}
