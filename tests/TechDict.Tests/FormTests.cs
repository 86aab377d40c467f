/*
 * Drives the real forms without user input. Each test builds a main window or dialog, sets
 * controls directly and calls handlers by hand, then reads the controls and the dictionary. NewTab
 * gives a shown main window holding a new tab with known fields and terms. Search types a query,
 * picks both search combo indices and returns the listed results. Tests that check unsaved marking
 * set saved to true first, since a new tab starts unsaved.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MainWindowPanels;
using techdictmodule;
using Xunit;

namespace Tests
{
  public class FormTests
  {
    /// <summary>
    /// A tab as the main window's Создать makes it, with two fields and three terms. The window is
    /// shown so that the panels' visibility can be read; it is never closed, which would ask.
    /// </summary>
    static CustomTab NewTab()
    {
      MainForm.Form1 main = new MainForm.Form1();
      main.Show();
      main.CreateMenuItem_Click(null, null);
      CustomTab tab = (CustomTab)main.tabControl1.SelectedTab;
      tab.d.addsphere("сеть");
      tab.d.addsphere("БД");
      tab.d.AddWord("сервер", new article { define = "строка 1\r\nстрока 2", use = "пример", synonims = "хост", spheres = new[] { "сеть", "БД" } });
      tab.d.AddWord("сеть", DictTests.Art("", "сеть"));
      tab.d.AddWord("Сервис", DictTests.Art(""));
      return tab;
    }

    /// <summary>
    /// Index 0 of enttype is starts-with and 1 is contains; sphtype 0 is any field, 1 is no field
    /// and 2 is the selectedsph list, as the expected results below show.
    /// </summary>
    static string[] Search(FindPanel find, string text, int enttype, int sphtype)
    {
      find.FindTextBox.Text = text;
      find.enttype.SelectedIndex = enttype;
      find.sphtype.SelectedIndex = sphtype;
      find.findbtnhandler(null, null);
      return find.Findres.Items.Cast<string>().ToArray();
    }

    [Fact]
    public void CreateOpensUnsavedTabWithSearchPanel()
    {
      MainForm.Form1 main = new MainForm.Form1();
      // The Edit menu stays disabled until a tab exists.
      Assert.False(main.Edit.Enabled);
      main.CreateMenuItem_Click(null, null);
      CustomTab tab = (CustomTab)main.tabControl1.SelectedTab;
      Assert.Equal("Безымянный", tab.Text);
      Assert.True(main.Edit.Enabled);
      // ShowArt is the tab's first control and FindPanel its second, the order that ShowArt's
      // handlers rely on.
      Assert.IsType<ShowArt>(tab.Controls[0]);
      Assert.IsType<FindPanel>(tab.Controls[1]);
      Assert.False(tab.saved);
      tab.SetDictName("Очень длинное имя словаря");
      // Worked example: the 25-character name is cut to its first 14 characters on the tab,
      // keeping the trailing space, while the tooltip holds the full name.
      Assert.Equal("Очень длинное ", tab.Text);
      Assert.Equal("Очень длинное имя словаря", tab.ToolTipText);
    }

    [Fact]
    public void SearchFiltersByModeCaseAndFields()
    {
      FindPanel find = (FindPanel)NewTab().Controls[1];
      // Case-sensitive starts-with leaves out "Сервис" because of its capital letter.
      Assert.Equal(new[] { "сервер", "сеть" }, Search(find, "се", 0, 0));
      Assert.Equal(new[] { "сервер" }, Search(find, "вер", 1, 0));
      find.noreg.Checked = true;
      // With case ignored "Сервис" now matches, while "сеть" does not start with "сер".
      Assert.Equal(new[] { "сервер", "Сервис" }, Search(find, "сер", 0, 0));
      Assert.Equal(new[] { "Сервис" }, Search(find, "", 0, 1));
      find.selectedsph = new List<string> { "сеть", "БД" };
      // The term "сеть" carries only one of the two picked fields and is not listed.
      Assert.Equal(new[] { "сервер" }, Search(find, "", 0, 2));
      // Renaming or removing a picked field keeps the selection in step with the dictionary.
      find.d.editsph("сеть", "сети");
      find.d.dellsphere("БД");
      Assert.Equal(new[] { "сети" }, find.selectedsph);
    }

    [Fact]
    public void SaveAsMakesSaveWriteTheChosenFile()
    {
      CustomTab tab = NewTab();
      MainForm.Form1 main = (MainForm.Form1)tab.FindForm();
      // A new file, so that the dialog does not ask to overwrite it.
      string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName());
      // Fills the file dialog once it is open and accepts it.
      Timer timer = new Timer { Interval = 200 };
      // SaveAsMenuItem_Click blocks in the modal dialog, so the timer ticks inside the dialog's
      // message loop; each tick does nothing until a modal form is open.
      timer.Tick += (sender, e) =>
      {
        Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Modal);
        if (dialog == null)
          return;
        timer.Stop();
        // The path is typed into the dialog's focused control and its accept button is pressed,
        // which ends the modal loop.
        dialog.ActiveControl.Text = path;
        ((Button)dialog.AcceptButton).PerformClick();
      };
      timer.Start();
      main.SaveAsMenuItem_Click(null, null);
      Assert.True(tab.saved);
      Assert.Equal(path, tab.path);
      tab.d.AddWord("шлюз", DictTests.Art(""));
      // Save now writes to the chosen file without a dialog, which the reload checks.
      main.SaveMenuItem_Click(null, null);
      TechDict loaded = new TechDict();
      loaded.load(path);
      System.IO.File.Delete(path);
      Assert.True(loaded.indict("шлюз"));
    }

    [Fact]
    public void FieldListDialogReturnsCheckedFields()
    {
      GetSphListModule.Form1 form = new GetSphListModule.Form1(new List<string> { "сеть", "БД", "ОС" }, new List<string> { "БД" });
      Assert.Equal(new[] { "БД" }, form.SphList.CheckedItems.Cast<string>());
      // Checks "ОС" at index 2; Res keeps list order, so "БД" comes first.
      form.SphList.SetItemChecked(2, true);
      form.OKBtn_Click(null, null);
      Assert.Equal(DialogResult.OK, form.DialogResult);
      Assert.Equal(new[] { "БД", "ОС" }, form.Res);
    }

    [Fact]
    public void ClickedResultShowsArticleAndBackReturns()
    {
      CustomTab tab = NewTab();
      FindPanel find = (FindPanel)tab.Controls[1];
      ShowArt art = (ShowArt)tab.Controls[0];
      Search(find, "серв", 0, 0);
      // A left click two pixels below the first row's top hits "сервер", the only result for
      // "серв".
      find.listclick(null, new MouseEventArgs(MouseButtons.Left, 1, 5, find.Findres.GetItemRectangle(0).Top + 2, 0));
      Assert.False(find.Visible);
      Assert.True(art.Visible);
      Assert.Equal("сервер", art.WordLabel.Text);
      foreach (string part in new[] { "сеть, БД", "пример", "хост" })
        Assert.Contains(part, art.ArtBox.Text);
      // The definition keeps its two lines.
      Assert.Contains("строка 1", art.ArtBox.Lines);
      Assert.Contains("строка 2", art.ArtBox.Lines);
      art.backbtnhandler(null, null);
      Assert.True(find.Visible);
      Assert.False(art.Visible);
    }

    [Fact]
    public void DeleteRemovesTermFromDictionaryAndResults()
    {
      CustomTab tab = NewTab();
      // Set to saved so that the final assertion shows that deleting marks the tab unsaved.
      tab.saved = true;
      FindPanel find = (FindPanel)tab.Controls[1];
      ShowArt art = (ShowArt)tab.Controls[0];
      Search(find, "се", 0, 0);
      // Hidden by hand so that delbtnhandler can be seen to show the search panel again.
      find.Hide();
      art.showword("сервер");
      art.delbtnhandler(null, null);
      Assert.False(tab.d.indict("сервер"));
      // The earlier "се" results were "сервер" and "сеть"; only the deleted term goes.
      Assert.Equal(new[] { "сеть" }, find.Findres.Items.Cast<string>());
      Assert.True(find.Visible);
      Assert.False(tab.saved);
    }

    [Fact]
    public void AddWordDialogStoresTheArticle()
    {
      CustomTab tab = NewTab();
      tab.saved = true;
      EditAddWordForm.Form1 form = new EditAddWordForm.Form1(tab.d, false, "");
      Assert.Equal(new[] { "сеть", "БД" }, form.SphList.Items.Cast<string>());
      form.WordBox.Text = "шлюз";
      // A bare "\n" is stored as "\n\r".
      form.DefineBox.Text = "первая\nвторая";
      form.UseBox.Text = "пример";
      form.SphList.SetItemChecked(1, true);
      form.OKBtn_Click(null, null);
      article art = tab.d.find("шлюз");
      Assert.Equal("первая\n\rвторая", art.define);
      Assert.Equal("пример", art.use);
      Assert.Equal(new[] { "БД" }, art.spheres);
      Assert.False(tab.saved);
    }

    [Fact]
    public void EditModeChangesTheStoredArticle()
    {
      CustomTab tab = NewTab();
      EditAddWordForm.Form1 form = new EditAddWordForm.Form1(tab.d, true, "сервер");
      Assert.True(form.WordBox.ReadOnly);
      Assert.Equal("пример", form.UseBox.Text);
      Assert.Equal(new[] { "сеть", "БД" }, form.SphList.CheckedItems.Cast<string>());
      form.DefineBox.Text = "новое";
      // Only the definition and the fields change; the synonyms survive because their box was
      // prefilled from the article.
      form.SphList.SetItemChecked(0, false);
      form.OKBtn_Click(null, null);
      article art = tab.d.find("сервер");
      Assert.Equal("новое", art.define);
      Assert.Equal("хост", art.synonims);
      Assert.Equal(new[] { "БД" }, art.spheres);
    }

    [Fact]
    public void FieldsEditorRenamesAndDeletesInEveryEntry()
    {
      CustomTab tab = NewTab();
      SphEditor.Form1 form = new SphEditor.Form1(tab.d);
      // Renaming returns true, and adding a name that now exists returns false.
      Assert.True(tab.d.editsph("сеть", "сети"));
      Assert.False(tab.d.addsphere("сети"));
      // The list is rebound to the renamed fields before index 1, "БД", is deleted through the
      // editor.
      form.SphList.DataSource = tab.d.getspheres();
      form.SphList.SelectedIndex = 1;
      form.delbtn_Click(null, null);
      Assert.Equal(new[] { "сети" }, form.SphList.Items.Cast<string>());
      // Deleting a field also removes it from every term that carried it.
      Assert.Equal(new[] { "сети" }, tab.d.find("сервер").spheres);
    }

    [Fact]
    public void NamePromptReturnsTypedTextOnOk()
    {
      GetText.Form1 form = new GetText.Form1("Введите имя словаря", "");
      form.textBox1.Text = "Сети";
      form.OKBtn_Click(null, null);
      Assert.Equal(DialogResult.OK, form.DialogResult);
      Assert.Equal("Сети", form.usertext);
    }

    [Fact]
    public void HelpWindowHoldsTheHelp()
    {
      HelpModule.Form1 form = new HelpModule.Form1();
      Assert.Contains("Добавить слово", form.HelpText.Text);
      Assert.True(form.HelpText.ReadOnly);
    }
  }
}
