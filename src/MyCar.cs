/*
 * Plain data holder for one car option: prefab, price, color, material and state.
 */
using UnityEngine;

public class MyCar : MonoBehaviour
{
		public GameObject car;
		public int price;
		public Color color;
		public Material material;
		public int state;
	
}
