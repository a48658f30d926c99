/*
 * Gives each GodColor its RGBA colour and a six-digit hex string for it. The table is written in
 * 0–255 channel values and divided by 255 when built, so GetColor returns Unity's 0–1 channels.
 * GetColorValueBy16 multiplies back to the 0–255 scale before formatting.
 */
using UnityEngine;
using System.Collections.Generic;
using ED1 = ED1<UnityEngine.Color>;

namespace bralania.god.basal{
	public static class GodColors {
		
		private static Dictionary<GodColor, ED1> godColorMap;
		
		static GodColors() {
			Dictionary<GodColor, ED1> dataMap = new Dictionary<GodColor, ED1>();
			// Color holds floats, so dividing by 255 scales each channel: BLUE's 43, 141, 255
			// becomes about 0.169, 0.553, 1.
			dataMap.Add(GodColor.WHITE, ED1.N(new Color(255, 255, 255, 255) / 255 ));
			dataMap.Add(GodColor.GREEN, ED1.N(new Color(0, 255, 0, 255) / 255 ));
			dataMap.Add(GodColor.BLUE, ED1.N(new Color(43, 141, 255, 255) / 255 ));
			dataMap.Add(GodColor.PURPLE, ED1.N(new Color(241, 4, 255, 255) / 255 ));
			dataMap.Add(GodColor.ORANGE, ED1.N(new Color(255, 135, 43, 255) / 255 ));
			dataMap.Add(GodColor.GOLD, ED1.N(new Color(255, 200, 0, 255) / 255 ));
			dataMap.Add(GodColor.YELLOW, ED1.N(new Color(252, 255, 0, 255) / 255 ));
			dataMap.Add(GodColor.RED, ED1.N(new Color(255, 0, 0, 255) / 255 ));
			dataMap.Add(GodColor.PINK, ED1.N(new Color(255, 133, 133, 255) / 255 ));
			dataMap.Add(GodColor.BLACK, ED1.N(new Color(0, 0, 0, 255) / 255 ));
			
			dataMap.Add(GodColor.LIGHT_GOLD, ED1.N(new Color(255, 251, 132, 255) / 255 ));
			dataMap.Add(GodColor.LIGHT_ORANGE, ED1.N(new Color(201, 169, 68, 255) / 255 ));
			dataMap.Add(GodColor.GREY, ED1.N(new Color(128, 128, 128, 255) / 255 ));
			dataMap.Add(GodColor.LIGHT_GREY, ED1.N(new Color(180, 180, 180, 255) / 255 ));
			dataMap.Add(GodColor.BROWN, ED1.N(new Color(116, 59, 39, 255) / 255 ));

			dataMap.Add(GodColor.DEPTH_PURPLE, ED1.N(new Color(121, 25, 121, 255) / 255 ));
			dataMap.Add(GodColor.PALE_WHITE, ED1.N(new Color(237, 231, 229, 255) / 255 ));
			dataMap.Add(GodColor.PALE_BLUE, ED1.N(new Color(2, 215, 253, 255) / 255 ));
			dataMap.Add(GodColor.PALE_GREEN, ED1.N(new Color(31, 229, 129, 255) / 255));

			godColorMap = dataMap;
		}
		
		public static Color GetColor(this GodColor self) {
			return godColorMap[self].V1;
		}
		
		/// <summary>
		/// Reverses the division in the table and puts every channel, alpha included, back on the
		/// 0–255 scale.
		/// </summary>
		private static Color GetColorValue(this GodColor self) {
			return GetColor(self) * 255;
				
		}

		/// <summary>
		/// Builds a lowercase hex string of red, green and blue, with no alpha and no leading #.
		/// Each channel is cast to int and padded to two digits, so a channel of 4 gives 04 and 241
		/// gives f1.
		/// </summary>
		public static string GetColorValueBy16(this GodColor self) {
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			string r = System.Convert.ToString((int)GetColorValue(self).r, 16);
			string g = System.Convert.ToString((int)GetColorValue(self).g, 16);
			string b = System.Convert.ToString((int)GetColorValue(self).b, 16);
			sb.Append(r.Length.Equals(1)?"0" + r:r);
			sb.Append(g.Length.Equals(1)?"0" + g:g);
			sb.Append(b.Length.Equals(1)?"0" + b:b);
			return sb.ToString();
		}
		
	}
}
