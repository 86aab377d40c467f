// Stand-in for the PascalABC.NET runtime library (PABCSystem), which no registry here serves:
// only the members that src/ calls, each doing its real work.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace PABCSystem
{
  public static class PABCSystem
  {
    public static char Chr(int code) => (char) code;
    public static T[] Arr<T>(params T[] items) => items;
    public static bool @in<T>(T item, IEnumerable<T> sequence) => sequence.Contains(item);
    public static T[] Copy<T>(T[] array) => (T[]) array.Clone();
    public static int Length(Array array) => array.Length;
    public static void cj(ref string a, string b) => a += b;
    public static void TextFileInit(ref Text text) => text = new Text();
    public static void Assign(Text text, string path) => text.path = path;
    public static void Readln(Text text, ref string s) => s = text.ReadString();
    public static bool Eof(Text text) => text.reader.Peek() < 0;
  }

  /// <summary>A text file, read or written line by line in UTF-8.</summary>
  public class Text
  {
    internal string path;
    internal StreamReader reader;
    internal StreamWriter writer;
    public void Reset() => reader = new StreamReader(path, Encoding.UTF8);
    public void Rewrite() => writer = new StreamWriter(path, false, Encoding.UTF8);
    public string ReadString() => reader.ReadLine();
    public void Write(params object[] items)
    {
      foreach (object item in items)
        writer.Write(item);
    }
    public void Writeln(params object[] items)
    {
      Write(items);
      writer.WriteLine();
    }
    public void Close()
    {
      reader?.Dispose();
      writer?.Dispose();
    }
  }
}

namespace PABCSystem_implementation______
{
  public static class PABCSystem_implementation______
  {
    public static bool @in<T>(T item, T[] array) => Array.IndexOf(array, item) >= 0;

    /// <summary>The slice s[from:to:step]: characters count from 1 and to is not included.</summary>
    public static string SystemSlice(string s, int situation, int from, int to, int step)
    {
      StringBuilder slice = new StringBuilder();
      for (int i = from; step > 0 ? i < to : i > to; i += step)
        if (i >= 1 && i <= s.Length)
          slice.Append(s[i - 1]);
      return slice.ToString();
    }
  }
}
