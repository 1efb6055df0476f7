/*
 * Measures the area a component's children cover. It takes the bounding box of their left, top,
 * right and bottom edges, then pads it by an amount based on the most rotated of the four extreme
 * children, keeping the box centred. With no children it returns the component's own position and
 * size.
 */
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
	public static class GComponentHelper
	{
		public static Rect GetRect(GComponent gcom)
		{
			if (gcom == null)
			{
				return Rect.zero;
			}
			
			float minX = 0, minY = 0, maxX = 0, maxY = 0, width = 0, height = 0;
			int childCount = gcom.numChildren;
			float tempValue;

			if (gcom.numChildren > 0)
			{

				// Starting from extreme values makes the first child set every bound and fill all
				// four slots of childObjec.
				minX = minY = 2147483647f;
				maxX = maxY = -2147483647f;
				float offset = 0;
				GObject[] childObjec = new GObject[4];
				GObject childObj = null;
			
				//--通过组内部控件计算出面板的显示宽度

				for (int i = 0; i < childCount; i++)
				{
					GObject child = gcom.GetChildAt(i);
					tempValue = child.xMin;
					if (tempValue < minX)
					{
						minX = tempValue;
						childObjec[0] = child;
					}
				
					tempValue = child.yMin;
					if (tempValue < minY)
					{
						minY = tempValue;
						childObjec[1] = child;
					}

					tempValue = child.xMin + child.actualWidth;
					if (tempValue > maxX)
					{
						maxX = tempValue;
						childObjec[2] = child;
					}
				
					tempValue = child.yMin + child.actualHeight;
					if (tempValue > maxY)
					{
						maxY = tempValue;
						childObjec[3] = child;
					}
				
				}
			
				for (int i = 0; i < childObjec.Length; i++)
				{
					// Picks the extreme child with the largest half-diagonal times
					// |sin(rotation)|; <= lets later slots win ties, so with no rotation offset
					// stays 0 and the bottom-edge child is chosen.
					if (offset <= childRadiusDiss(childObjec[i]))
					{
						offset = childRadiusDiss(childObjec[i]);
                       
						childObj = childObjec[i];
				
					}
				}

				// Example: an unscaled 30 by 40 child turned 90 degrees gives a radius of 25,
				// multiplied by 40/30, for an offset of about 33.3; half of that shifts minX and
				// minY.
				tempValue = Mathf.Max(childObj.actualWidth, childObj.height) / Mathf.Min(childObj.actualWidth, childObj.actualHeight);
				offset *= tempValue;

				width = maxX - minX + offset;
				height = maxY - minY + offset;
				minX -= offset * 0.5f;
				minY -= offset * 0.5f;

				return new Rect(minX, minY, width, height);
			}
			else
			{
				return new Rect(gcom.x, gcom.y, gcom.actualWidth, gcom.actualHeight);
			}
		}
	
		private static float childRadiusDiss(GObject child)
		{
			return (Mathf.Sqrt(child.actualWidth * child.actualWidth + child.actualHeight* child.actualHeight)) * 0.5f  * Mathf.Abs(Mathf.Sin(child.rotation * Mathf.Deg2Rad));
		}
	}
	
}
