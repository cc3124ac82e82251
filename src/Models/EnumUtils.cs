/*
 * Maps enum members to and from the text of their DescriptionAttribute, falling back to the member
 * name when no description exists.
 */
using System;

namespace FFMpegWrapper.Models
{
	public sealed class EnumUtils
	{
		public static string GetDescription(Enum value)
		{
			var fi = value.GetType().GetField(value.ToString());

			var attributes = (System.ComponentModel.DescriptionAttribute[])fi.GetCustomAttributes(typeof(System.ComponentModel.DescriptionAttribute), false);

			if (attributes.Length > 0)
				return attributes[0].Description;
			else
				return value.ToString();
		}
		
		public static object Parse(Type enumType,string value){
			return EnumUtils.Parse(enumType, value, false);
		}
		
		/// <summary>
		/// Tries every member's description first, lowercasing both sides when ignoreCase is set;
		/// if none matches, Enum.Parse handles the text as a member name and throws
		/// ArgumentException when it is unknown.
		/// </summary>
		public static object Parse(Type enumType, string value, bool ignoreCase) {
			if (ignoreCase)
				value = value.ToLower();
			foreach(Enum en in Enum.GetValues(enumType)) {
				string val=EnumUtils.GetDescription(en);
				if(ignoreCase)
					val = val.ToLower();
				if(val==value)
					return en;
			}
			return Enum.Parse(enumType,value,ignoreCase);
		}
	}
}
