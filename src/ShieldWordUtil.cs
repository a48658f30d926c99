/*
 * Detects and masks configured sensitive words in text. ProcessConfig must run first, because it
 * loads the word array from the "ShieldWordConfig" JSON text, and every other method reads that
 * array. ContainShieldWord is the shared check: CheckContainShieldWord adds an optional tip box on
 * a hit, and ShieldWord masks the hits.
 */
using System;
using System.IO;
using UnityEngine;
using dto;
using bralania.god.basal;
using bralania.god.common;

 public static class ShieldWordUtil
	{
		private const string START = "*";
		
		private static string[] wordList;

		public static void ProcessConfig()
		{
			var txt = God.GetConfigText("ShieldWordConfig");
			var model = LitJson.JsonMapper.ToObject<ShieldWordModel>(txt);
			wordList = model.WordArray;
		}


		public static bool ContainShieldWord(string content)
		{
			if (!string.IsNullOrEmpty(content))
			{
				// Splitting on the words gives exactly one piece only when none occurs. For
				// example, "abXcd" with word "X" splits into "ab" and "cd", so the length is 2 and
				// the text counts as containing a word.
				string[] temp = content.Split(wordList, StringSplitOptions.None);
				if (temp.Length == 1)
				{
					return false;
				}
				return true;
			}
			return false;
		}

		public static bool CheckContainShieldWord(string content, bool showTip = true)
		{
			if (ContainShieldWord(content))
			{
				if (showTip)
				{
					ShowTip();
				}
				return true;
			}
			return false;
		}

		public static string ShieldWord(string content)
		{
			string temp = content.Clone().ToString();
			if (ContainShieldWord(temp))
			{
				// Each occurrence becomes a single "*" whatever its length, so "aXYb" with word
				// "XY" gives "a*b". The words are applied in array order, so an earlier
				// replacement can break a later, overlapping word.
				foreach (string item in wordList)
				{
					temp = temp.Replace(item, START);
				}
			}
			return temp;
		}

		/// <summary>
		/// Masks the characters from startSubIndex up to, but not including, endIndex with one "*"
		/// each, and does so at every place that substring appears. For "abcdef" with 1 and 3, "bc"
		/// becomes "**" and the result is "a**def".
		/// </summary>
		private static string ReplaceSingleWord(string temp, int startSubIndex, int endIndex)
		{
			string remove = temp.Substring(startSubIndex, endIndex - startSubIndex);
			string newStr = String.Empty;
			foreach(char c in remove)
			{
				newStr += START;
			}
			return temp.Replace(remove, newStr);
		}
		
		public static void ShowTip()
		{
			MainEventsEx.GetMainEvents(God.Context).onRequestTipBoxOpen.Trigger(wordList, TipBoxArgs.Create("文字中含有敏感字", 1.5f));
		}

		public static void Test()
		{
			// Logs the detection result for several sample strings, then runs the masking on the
			// same samples.
			Debug.Log("测试屏蔽字:"+ContainShieldWord("测李克强试习近平")); 
			Debug.Log("测试屏蔽字:"+ContainShieldWord("测试习近平测李克强试习近平"));
			Debug.Log("测试屏蔽字:"+ContainShieldWord("测李克强测试习近平试习近平"));
			Debug.Log("测试屏蔽字:"+ContainShieldWord("测李克强试习近测试习近平平"));
			Debug.Log("测试屏蔽字:"+ContainShieldWord("测试习李克强测试习近平近平"));
			
			ShieldWord("测李克强试习近平");
			ShieldWord("测试习近平测李克强试习近平");
			ShieldWord("测李克强测试习近平试习近平");
			ShieldWord("测李克强试习近测试习近平平");
			ShieldWord("测试习李克强测试习近平近平");
		}
		
	}
