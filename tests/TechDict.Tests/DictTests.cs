/*
 * Checks TechDict directly: a save and load round trip, search on an empty query and in each mode,
 * and how service characters are refused by the check and removed on storing.
 */
using System.IO;
using System.Linq;
using techdictmodule;
using Xunit;

// Forms are built on one thread at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
  public class DictTests
  {
    /// <summary>
    /// Builds an article with only a definition and fields, leaving the other texts empty.
    /// </summary>
    internal static article Art(string define, params string[] spheres) =>
      new article { define = define, use = "", synonims = "", spheres = spheres };

    [Fact]
    public void SaveAndLoadKeepNameFieldsAndEntries()
    {
      TechDict d = new TechDict();
      d.dictname = "Сети";
      d.addsphere("сеть");
      d.addsphere("БД");
      d.AddWord("маршрутизатор", new article { define = "строка 1\r\nстрока 2", use = "пример", synonims = "роутер", spheres = new[] { "сеть", "БД" } });
      d.AddWord("коммутатор", Art("ящик"));
      string path = Path.GetTempFileName();
      d.save(path);

      TechDict loaded = new TechDict();
      loaded.load(path);
      // Loading closes the file, so the same file can be saved to again, also after a short line.
      loaded.save(path);
      // A last line holding only a term makes load throw IndexOutOfRangeException, and the save
      // after it still succeeds.
      File.AppendAllText(path, "\nтолько термин");
      Assert.Throws<System.IndexOutOfRangeException>(() => new TechDict().load(path));
      loaded.save(path);
      File.Delete(path);
      Assert.Equal("Сети", loaded.dictname);
      Assert.Equal(new[] { "сеть", "БД" }, loaded.getspheres());
      article art = loaded.find("маршрутизатор");
      // The saved "\r\n" comes back as "\n\r", the form in which the dictionary keeps line breaks.
      Assert.Equal("строка 1\n\rстрока 2", art.define);
      Assert.Equal("пример", art.use);
      Assert.Equal("роутер", art.synonims);
      Assert.Equal(new[] { "сеть", "БД" }, art.spheres);
      // An entry saved without fields still has none after loading.
      Assert.Empty(loaded.find("коммутатор").spheres);
      // With the last argument true, only the term without fields is found, even on an empty
      // query.
      Assert.Equal(new[] { "коммутатор" }, loaded.findwords("", 1, new string[0], true));
    }

    [Fact]
    public void EmptyQueryListsEveryTermAndUnknownModeNone()
    {
      TechDict d = new TechDict();
      d.AddWord("сервер", Art("", "сеть"));
      d.AddWord("сервис", Art(""));
      string[] none = new string[0];
      Assert.Equal(2, d.findwords("", 1, none).Count);
      // Mode 3 still lists both terms on an empty query, while mode 2 with text finds nothing.
      Assert.Equal(2, d.findwords("", 3, none).Count);
      Assert.Empty(d.findwords("сер", 2, none));
    }

    [Fact]
    public void ServiceCharactersAreRejectedAndStripped()
    {
      char[] service = { techdictmodule.techdictmodule.grdiv, techdictmodule.techdictmodule.wrddiv, techdictmodule.techdictmodule.perenos };
      Assert.Equal(3, service.Distinct().Count());
      Assert.True(techdictmodule.techdictmodule.IsStringCorrect("слово с пробелом"));
      foreach (char c in service)
        Assert.False(techdictmodule.techdictmodule.IsStringCorrect("a" + c));

      TechDict d = new TechDict();
      // Worked example: the term loses its service character and becomes "ab". In the definition
      // the service character goes, "\r\n", "\n\r" and a lone "\n" each become "\n\r", and the
      // trailing "\r" is dropped.
      d.AddWord("a" + service[0] + "b", Art("x" + service[1] + "\r\ny\n\rz\nw\r"));
      Assert.True(d.indict("ab"));
      Assert.Equal("x\n\ry\n\rz\n\rw", d.find("ab").define);
    }
  }
}
