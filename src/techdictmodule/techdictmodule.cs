using System;
using PABCSystem;
using System.Collections.Generic;
using PABCSystem_implementation______;

namespace techdictmodule
{
  /// <summary>
  /// One dictionary entry. InitFields turns null text fields into "", but spheres stays null until
  /// it is assigned.
  /// </summary>
  public class article
  {
    internal string define;
    internal string use;
    internal string[] spheres;
    internal string synonims;
    public void InitFields()
    {
      if (string.IsNullOrEmpty(this.define))
        this.define = "";
      if (string.IsNullOrEmpty(this.use))
        this.use = "";
      if (string.IsNullOrEmpty(this.synonims))
        this.synonims = "";
    }
    public article() => this.InitFields();
    /// <summary>
    /// The spheres array is copied, so editing the copy's fields never reaches the stored entry.
    /// Strings need no copy.
    /// </summary>
    internal article GetCopy()
    {
      article article = new article();
      article.spheres = PABCSystem.PABCSystem.Copy<string>(this.spheres);
      article.define = this.define;
      article.synonims = this.synonims;
      article.use = this.use;
      return article;
    }
  }

  /// <summary>
  /// Term dictionary keyed by the exact term text. spheres is the list of fields of use the
  /// dictionary offers.
  /// </summary>
  public class TechDict
  {
    internal Dictionary<string, article> d;
    internal string[] spheres;
    internal string name;
    public DictChangeHandler dictchangeHandlers;
    public SphRemovedHandler sphremovedHandlers;
    public SphRenamedHandler sphrenamedHandlers;
    public void InitFields()
    {
      if (string.IsNullOrEmpty(this.name))
        this.name = "";
    }
    public TechDict()
    {
      this.InitFields();
      this.d = new Dictionary<string, article>();
      int index = 0;
      if (this.spheres != null)
        index = this.spheres.Length;
      // A new dictionary starts with spheres as an empty array rather than null.
      Array.Resize<string>(ref this.spheres, 0);
      for (; index < 0; ++index)
      {
        if (this.spheres[index] == null || this.spheres[index] == "")
          this.spheres[index] = "";
      }
    }
    public void load(string path)
    {
      Text text = default(Text);
      PABCSystem.PABCSystem.TextFileInit(ref text);
      string s = "";
      string[] strArray = new string[0];
      for (int index = 0; index < 0; ++index)
        strArray[index] = "";
      // Clears the previous field list, so a file with an empty field section does not keep the
      // old fields.
      this.spheres = strArray;
      PABCSystem.PABCSystem.Assign(text, path);
      text.Reset();
      // The file is closed even when a line throws, so it can be saved to again.
      try
      {
        // The first line holds the name, grdiv, then the field names joined by wrddiv. Every later
        // line is one entry: term, definition, usage, fields and synonyms, separated by grdiv.
        PABCSystem.PABCSystem.Readln(text, ref s);
        string[] collection = s.Split(techdictmodule.grdiv);
        this.name = collection[0];
        // Splitting an empty string would give one empty field name, so an empty section is skipped.
        if (collection[1] != "")
          this.spheres = collection[1].Split(techdictmodule.wrddiv);
        this.d = new Dictionary<string, article>();
        while (!PABCSystem.PABCSystem.Eof(text))
        {
          s = text.ReadString();
          collection = s.Split(techdictmodule.grdiv);
          article article = new article();
          article.define = collection[1];
          article.use = collection[2];
          // An entry without fields is saved with an empty fields part, which the header's guard skips too.
          article.spheres = new string[0];
          if (collection[3] != "")
            article.spheres = collection[3].Split(techdictmodule.wrddiv);
          article.synonims = collection[4];
          // A term repeated in the file keeps its last line. A line with fewer than five fields
          // throws IndexOutOfRangeException.
          this.d[collection[0]] = article;
        }
      }
      finally
      {
        text.Close();
      }
    }
    public string dictname
    {
      get => this.name;
      set => this.setname(value);
    }
    public event DictChangeHandler dictchange
    {
      add => this.dictchangeHandlers = (DictChangeHandler) Delegate.Combine(this.dictchangeHandlers, value);
      remove => this.dictchangeHandlers = (DictChangeHandler) Delegate.Remove(this.dictchangeHandlers, value);
    }
    internal void setname(string dictname1)
    {
      this.name = dictname1;
      if (this.dictchangeHandlers == null)
        return;
      this.dictchangeHandlers();
    }
    /// <summary>
    /// Handlers fire only when a term was actually removed.
    /// </summary>
    public void dellword(string wrd)
    {
      if (!this.d.ContainsKey(wrd))
        return;
      this.d.Remove(wrd);
      if (this.dictchangeHandlers == null)
        return;
      this.dictchangeHandlers();
    }
    public bool indict(string wrd) => this.d.ContainsKey(wrd);
    public void AddWord(string wrd, article art)
    {
      // Service symbols are stripped from the term and every field, so stored text cannot break
      // the delimited file format. The caller's article is left untouched because a copy is
      // stored.
      wrd = techdictmodule.dellServiseSymb(wrd);
      // An existing term is overwritten.
      this.d[wrd] = art.GetCopy();
      this.d[wrd].define = techdictmodule.dellServiseSymb(this.d[wrd].define);
      this.d[wrd].use = techdictmodule.dellServiseSymb(this.d[wrd].use);
      this.d[wrd].synonims = techdictmodule.dellServiseSymb(this.d[wrd].synonims);
      int index = 0;
      int num = this.d[wrd].spheres.Length - 1;
      if (index <= num)
      {
        while (true)
        {
          this.d[wrd].spheres[index] = techdictmodule.dellServiseSymb(this.d[wrd].spheres[index]);
          if (index < num)
            ++index;
          else
            break;
        }
      }
      if (this.dictchangeHandlers == null)
        return;
      this.dictchangeHandlers();
    }
    /// <summary>
    /// Returns a copy, so callers cannot change the field list without the events firing.
    /// </summary>
    public string[] getspheres() => PABCSystem.PABCSystem.Copy<string>(this.spheres);
    public article find(string wrd)
    {
      // Throws KeyNotFoundException for an unknown term, so check indict first. The replacement
      // works on the copy, and the stored text keeps its perenos marks.
      article copy = this.d[wrd].GetCopy();
      copy.use = copy.use.Replace(techdictmodule.perenos.ToString(), "\n\r");
      copy.define = copy.define.Replace(techdictmodule.perenos.ToString(), "\n\r");
      return copy;
    }
    public event SphRemovedHandler sphremoved
    {
      add => this.sphremovedHandlers = (SphRemovedHandler) Delegate.Combine(this.sphremovedHandlers, value);
      remove => this.sphremovedHandlers = (SphRemovedHandler) Delegate.Remove(this.sphremovedHandlers, value);
    }
    public event SphRenamedHandler sphrenamed
    {
      add => this.sphrenamedHandlers = (SphRenamedHandler) Delegate.Combine(this.sphrenamedHandlers, value);
      remove => this.sphrenamedHandlers = (SphRenamedHandler) Delegate.Remove(this.sphrenamedHandlers, value);
    }
    /// <summary>
    /// entrytype 1 keeps keys where position returns 1, and entrytype 3 keeps keys where it returns
    /// nonzero. Any other value gives an empty list. With nosph only entries without fields
    /// qualify, and userspheres is ignored. ignorreg lowers both sides for the comparison, but the
    /// original key is returned.
    /// </summary>
    public List<string> findwords(
      string subword,
      int entrytype,
      string[] userspheres,
      bool nosph = false,
      bool ignorreg = false)
    {
      List<string> stringList = new List<string>();
      string comparedkey = "";
      if (ignorreg)
        subword = subword.ToLower();
      foreach (string key in this.d.Keys)
      {
        if (ignorreg)
          comparedkey = key.ToLower();
        else
          comparedkey = key;
        switch (entrytype)
        {
          case 1:
            if (techdictmodule.position(subword, comparedkey) == 1)
            {
              if (nosph)
              {
                if (this.d[key].spheres.Length == 0)
                  stringList.Add(key);
              }
              else if (techdictmodule.issubset(userspheres, this.d[key].spheres))
                stringList.Add(key);
              break;
            }
            break;
          case 3:
            if (techdictmodule.position(subword, comparedkey) != 0)
            {
              if (nosph)
              {
                if (this.d[key].spheres.Length == 0)
                  stringList.Add(key);
              }
              else if (techdictmodule.issubset(userspheres, this.d[key].spheres))
                stringList.Add(key);
              break;
            }
            break;
        }
      }
      return stringList;
    }
    public void save(string path)
    {
      Text text = default(Text);
      PABCSystem.PABCSystem.TextFileInit(ref text);
      string a1 = "";
      string b = "";
      PABCSystem.PABCSystem.Assign(text, path);
      text.Rewrite();
      int index1 = 0;
      int num1 = PABCSystem.PABCSystem.Length(this.spheres) - 1;
      if (index1 <= num1)
      {
        while (true)
        {
          PABCSystem.PABCSystem.cj(ref b, this.spheres[index1]);
          if (index1 != PABCSystem.PABCSystem.Length(this.spheres) - 1)
            PABCSystem.PABCSystem.cj(ref b, techdictmodule.wrddiv.ToString());
          if (index1 < num1)
            ++index1;
          else
            break;
        }
      }
      // Example: name "N" with fields a and b gives N, grdiv, a, wrddiv, b. No separator follows
      // the last field.
      text.Write(new object[1]{ this.name + techdictmodule.grdiv.ToString() + b });
      foreach (string key in this.d.Keys)
      {
        // The line break is written before each entry, so the file has no trailing break and holds
        // one line per entry after the header.
        text.Writeln(new object[0]);
        a1 = "";
        b = "";
        PABCSystem.PABCSystem.cj(ref a1, key + techdictmodule.grdiv.ToString() + this.d[key].define + techdictmodule.grdiv.ToString() + this.d[key].use + techdictmodule.grdiv.ToString());
        int index2 = 0;
        int num2 = PABCSystem.PABCSystem.Length(this.d[key].spheres) - 1;
        if (index2 <= num2)
        {
          while (true)
          {
            PABCSystem.PABCSystem.cj(ref b, this.d[key].spheres[index2]);
            if (index2 != PABCSystem.PABCSystem.Length(this.d[key].spheres) - 1)
              PABCSystem.PABCSystem.cj(ref b, techdictmodule.wrddiv.ToString());
            if (index2 < num2)
              ++index2;
            else
              break;
          }
        }
        PABCSystem.PABCSystem.cj(ref a1, b + techdictmodule.grdiv.ToString());
        PABCSystem.PABCSystem.cj(ref a1, this.d[key].synonims);
        text.Write(new object[1]{ a1 });
      }
      text.Close();
    }
    public bool addsphere(string sphere)
    {
      // Delimiters are removed before the duplicate check, so it compares the name as it will be
      // stored. Returns false on a duplicate.
      sphere = sphere.Replace(techdictmodule.grdiv.ToString(), "");
      sphere = sphere.Replace(techdictmodule.wrddiv.ToString(), "");
      sphere = sphere.Replace(techdictmodule.perenos.ToString(), "");
      if (PABCSystem_implementation______.PABCSystem_implementation______.@in<string>(sphere, this.spheres))
        return false;
      int index = 0;
      if (this.spheres != null)
        index = this.spheres.Length;
      int newSize;
      Array.Resize<string>(ref this.spheres, newSize = this.spheres.Length + 1);
      for (; index < newSize; ++index)
      {
        if (this.spheres[index] == null || this.spheres[index] == "")
          this.spheres[index] = "";
      }
      this.spheres[this.spheres.Length - 1] = sphere;
      if (this.dictchangeHandlers != null)
        this.dictchangeHandlers();
      return true;
    }
    public bool editsph(string oldsph, string newsph)
    {
      newsph = newsph.Replace(techdictmodule.grdiv.ToString(), "");
      newsph = newsph.Replace(techdictmodule.wrddiv.ToString(), "");
      newsph = newsph.Replace(techdictmodule.perenos.ToString(), "");
      // Fails when the new name already exists, which includes renaming to the same name, or when
      // oldsph is absent.
      if (PABCSystem_implementation______.PABCSystem_implementation______.@in<string>(newsph, this.spheres) || !PABCSystem_implementation______.PABCSystem_implementation______.@in<string>(oldsph, this.spheres))
        return false;
      int index1 = 0;
      int num1 = this.spheres.Length - 1;
      if (index1 <= num1)
      {
        while (true)
        {
          if (this.spheres[index1] == oldsph)
          {
            this.spheres[index1] = newsph;
            break;
          }
          if (index1 < num1)
            ++index1;
          else
            break;
        }
      }
      // Only the first occurrence in each entry is renamed. Assigning into an entry's array does
      // not change the dictionary, so enumerating Keys stays valid.
      foreach (string key in this.d.Keys)
      {
        int index2 = 0;
        int num2 = this.d[key].spheres.Length - 1;
        if (index2 <= num2)
        {
          while (true)
          {
            if (this.d[key].spheres[index2] == oldsph)
            {
              this.d[key].spheres[index2] = newsph;
              break;
            }
            if (index2 < num2)
              ++index2;
            else
              break;
          }
        }
      }
      // Order: dictchange fires first, then sphrenamed with the old and new names.
      if (this.dictchangeHandlers != null)
        this.dictchangeHandlers();
      if (this.sphrenamedHandlers != null)
        this.sphrenamedHandlers(oldsph, newsph);
      return true;
    }
    public void dellsphere(string sphere)
    {
      if (!PABCSystem_implementation______.PABCSystem_implementation______.@in<string>(sphere, this.spheres))
        return;
      // Removes the first occurrence from the dictionary's list and from every entry that has it.
      // An absent name changes nothing and fires no event.
      this.spheres = techdictmodule.dellFirstEntry(sphere, this.spheres);
      foreach (string key in this.d.Keys)
      {
        if (PABCSystem_implementation______.PABCSystem_implementation______.@in<string>(sphere, this.d[key].spheres))
          this.d[key].spheres = techdictmodule.dellFirstEntry(sphere, this.d[key].spheres);
      }
      if (this.dictchangeHandlers != null)
        this.dictchangeHandlers();
      if (this.sphremovedHandlers == null)
        return;
      this.sphremovedHandlers(sphere);
    }
  }

  public delegate void DictChangeHandler();
  public delegate void SphRemovedHandler(string sphere);
  public delegate void SphRenamedHandler(string oldsph, string newsph);

  /// <summary>
  /// The file format's service characters and the string helpers that TechDict and the forms use.
  /// grdiv separates the parts of a line, wrddiv the field names inside a part, and perenos marks a
  /// line break inside a definition or usage.
  /// </summary>
  public static class techdictmodule
  {
    public const char grdiv = '\x1D';
    public const char wrddiv = '\x1F';
    public const char perenos = '\x1E';
    public static bool IsStringCorrect(string s) => s.IndexOfAny(new[] { grdiv, wrddiv, perenos }) == -1;
    /// <summary>
    /// Removes the service characters, turns each line break ("\r\n", find's "\n\r", or the "\n" that
    /// a text box gives under Mono) into perenos and drops any stray CR, so that an entry stays one
    /// line of the file.
    /// </summary>
    public static string dellServiseSymb(string s)
    {
      s = s.Replace(grdiv.ToString(), "").Replace(wrddiv.ToString(), "").Replace(perenos.ToString(), "");
      s = System.Text.RegularExpressions.Regex.Replace(s, "\r\n|\n\r|\n", perenos.ToString());
      return s.Replace("\r", "");
    }
    /// <summary>The 1-based place of sub in s, 0 when absent and 1 for an empty sub.</summary>
    public static int position(string sub, string s) => s.IndexOf(sub, StringComparison.Ordinal) + 1;
    public static bool issubset(string[] sub, string[] set) => Array.TrueForAll(sub, name => Array.IndexOf(set, name) >= 0);
    public static string[] dellFirstEntry(string name, string[] array)
    {
      List<string> rest = new List<string>(array);
      rest.Remove(name);
      return rest.ToArray();
    }
  }
}