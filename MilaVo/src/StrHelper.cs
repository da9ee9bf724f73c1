/*
 * Static, stateless string helpers. They split file paths, truncate strings from the front or the
 * back with an optional suffix, and list an enum's names alongside their numeric values.
 */
using System;
using System.Collections.Generic;

namespace MilaVo
{
    public class StrHelper
    {
        ///  <summary> 
        ///  从一个现有文件路径获取：文件名  注（.XXX后缀形式也一起获取）
        ///  </summary> 
        ///  <param name="filePath">文件路径</param> 
        ///  <returns></returns> 
        public static string GetFileName(string filePath)
        {
            string oldStr = filePath;
            // Splits only on backslash: "C:\\a\\b.txt" gives "b.txt". When there is no backslash,
            // LastIndexOf returns -1, +1 makes it 0, and the whole string is returned. Forward
            // slashes are not treated as separators.
            string newStr = oldStr.Substring(oldStr.LastIndexOf('\\') + 1);
            return newStr;
        }

        ///  <summary> 
        ///  从一个现有文件路径获取：文件名的前面部分(不含后面.XXX的后缀形式的字符串)
        ///  </summary> 
        ///  <param name="filePath">文件路径</param> 
        ///  <returns></returns> 
        public static string GetNameNoSuffix(string  filePath)
        {
            string oldStr = filePath;
            string newStr = oldStr.Substring(oldStr.LastIndexOf('\\') + 1);
            // Only the last dot is removed: "b.tar.gz" gives "b.tar". A name with no dot is
            // unchanged, and ".cfg" gives "" because dotIndex is 0.
            int dotIndex = newStr.LastIndexOf('.');
            if (dotIndex >= 0)
                newStr = newStr.Substring(0, dotIndex);
            return newStr;
        }

        /// <summary>
        /// 从一个现有文件路径获取：文件所在文件夹目录路径
        /// </summary>
        /// <param name="filePath">文件路径</param>
        /// <returns></returns>
        public static string GetDirectory(string filePath)
        {
            // Unlike GetFileName, this splits on Path.DirectorySeparatorChar, which is '\\' on
            // Windows.
            string oldStr = filePath;
            // The trailing separator is kept: "C:\\a\\b.txt" gives "C:\\a\\". With no separator
            // the result is "".
            string newStr = oldStr.Substring(0, oldStr.LastIndexOf(System.IO.Path.DirectorySeparatorChar) + 1);
            return newStr;
        } 

        ///  <summary> 
        ///  字符串截取（从开始位置截取相应长度的字符串）
        /// （如果没有相应长度的字符串则返回完整字符串）
        ///  </summary> 
        ///  <param name="oldStr">要截取的旧字符串</param> 
        ///  <param name="maxLength">截取的长度</param> 
        ///  <param name="endWith">截取后的结尾用什么来填充（如..或 .  或  *等）</param> 
        ///  <returns></returns> 
        public static string StringTruncat(string oldStr, int maxLength, string endWith)
        {
            // Null or empty input returns just endWith, because concatenating null yields "". This
            // check runs before the maxLength test, so maxLength 0 does not throw for empty input.
            if (string.IsNullOrEmpty(oldStr))
                return oldStr + endWith;

            if (maxLength < 1)
                throw new Exception("返回的字符串长度必须大于[0] ");
            // "abcdef" with 3 and ".." gives "abc..", so the result can be longer than maxLength.
            // Strings that already fit are returned without the suffix.
            if (oldStr.Length > maxLength)
            {
                string newStr = oldStr.Substring(0, maxLength);
                if (string.IsNullOrEmpty(endWith))
                    return newStr;
                else
                    return newStr + endWith;
            }
            else
                return oldStr;
        }

        ///  <summary> 
        ///  字符串截取，：从末尾截取相应长度的字符串
        /// （如果没有相应长度的字符串则返回完整字符串）
        ///  </summary> 
        ///  <param name="oldStr">要截取的旧字符串</param> 
        ///  <param name="maxLength">截取的长度</param> 
        ///  <param name="endWith">截取后的结尾用什么来填充（如..或 .  或  *等）</param> 
        ///  <returns></returns> 
        public static string StringTruncatPre(string oldStr, int maxLength, string endWith)
        {
            if (string.IsNullOrEmpty(oldStr))
                return oldStr + endWith;

            if (maxLength < 1)
                throw new Exception("返回的字符串长度必须大于[0] ");
            if (oldStr.Length > maxLength)
            {
                // Keeps the last maxLength characters, and the suffix still goes on the end:
                // "abcdef" with 3 and ".." gives "def..".
                string newStr = oldStr.Substring(oldStr.Length - maxLength);
                if (string.IsNullOrEmpty(endWith))
                    return newStr;
                else
                    return newStr + endWith;
            }
            else
                return oldStr;
        }

        ///  <summary> 
        ///  获取指定枚举类型下所有枚举值和枚举文本的组合字符串
        ///  </summary> 
        ///  <param name="EnumType">枚举类型</param> 
        ///  <param name="formatString">格式字符串（{0}为枚举文本，{1}为枚举值）</param> 
        ///  <returns></returns> 
        public static List<string> StringFromEnum(Type EnumType, string formatString)
        {
            List<string> items = new List<string>();
            string[] names = Enum.GetNames(EnumType);
            foreach (string name in names)
            {
                // The "d" format yields the underlying integer value, so an enum { A = 1, B = 2 }
                // with "{0}={1}" gives ["A=1", "B=2"]. Names that share a value each produce their
                // own entry. A type that is not an enum throws ArgumentException at Enum.GetNames.
                items.Add(string.Format(formatString, name, Enum.Format(EnumType, Enum.Parse(EnumType, name), "d")));
            }
            return items;
        }
    }
}
