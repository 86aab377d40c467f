/*
 * Edits one term of a TechDict through a dialog. The constructor keeps the dictionary and the
 * mode, builds the controls and fills the field list from getspheres. In edit mode it also copies
 * the stored article in and locks the term. OKBtn_Click validates the term and refuses a duplicate
 * only when adding. It then builds a fresh article from the boxes and checked fields and passes it
 * to AddWord; Back stores nothing.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using techdictmodule;

namespace EditAddWordForm
{
  /// <summary>
  /// Dialog that adds a term to the TechDict passed in, or in edit mode changes an existing term's
  /// article. The term itself cannot be changed in edit mode.
  /// </summary>
  public class Form1 : System.Windows.Forms.Form
  {
    internal TechDict d;
    /// <summary>
    /// Chooses between prefilling and locking the term, and skips the duplicate check so that
    /// AddWord receives an existing term.
    /// </summary>
    internal bool edit;
    internal System.Windows.Forms.Label WordLabel;
    internal System.Windows.Forms.TextBox WordBox;
    internal System.Windows.Forms.Label DefineLabel;
    internal System.Windows.Forms.TextBox DefineBox;
    internal System.Windows.Forms.Label UseLabel;
    internal System.Windows.Forms.TextBox UseBox;
    internal System.Windows.Forms.Label SynLabel;
    internal System.Windows.Forms.TextBox SynBox;
    internal System.Windows.Forms.Label SphLabel;
    internal System.Windows.Forms.CheckedListBox SphList;
    internal System.Windows.Forms.Button OKBtn;
    internal System.Windows.Forms.Button BackBtn;
    public void InitFields()
    {
    }
    internal void BackBtn_Click(object sender, EventArgs e) => this.Close();
    internal void OKBtn_Click(object sender, EventArgs e)
    {
      // The same rule as for dictionary and field names: not only spaces, no service characters.
      if (this.WordBox.Text.Trim(' ').Length == 0 | !techdictmodule.techdictmodule.IsStringCorrect(this.WordBox.Text))
      {
        // Trim(' ') strips only spaces, and the non-short-circuit | runs IsStringCorrect as well.
        System.Windows.Forms.MessageBox.Show("Слово не может быть пустым(в т.ч содержать одни пробелы)или включать служебные ASCII символы", "Ошибочка", System.Windows.Forms.MessageBoxButtons.OK);
        return;
      }
      // An existing term is changed only through its article, so adding it again is refused.
      if (!this.edit && this.d.indict(this.WordBox.Text))
      {
        System.Windows.Forms.MessageBox.Show("Такое слово уже есть в словаре", "Ошибочка", System.Windows.Forms.MessageBoxButtons.OK);
        return;
      }
      // A new article is filled from every box, so nothing the dialog does not show is carried
      // over. The tests expect AddWord on an existing term to replace its article.
      article article = new article();
      article.define = this.DefineBox.Text;
      article.use = this.UseBox.Text;
      article.synonims = this.SynBox.Text;
      article.spheres = this.SphList.CheckedItems.Cast<string>().ToArray();
      this.d.AddWord(this.WordBox.Text, article);
      this.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.Close();
    }
    internal void InitializeComponent()
    {
      this.WordLabel = new System.Windows.Forms.Label();
      this.WordBox = new System.Windows.Forms.TextBox();
      this.DefineLabel = new System.Windows.Forms.Label();
      this.DefineBox = new System.Windows.Forms.TextBox();
      this.UseLabel = new System.Windows.Forms.Label();
      this.UseBox = new System.Windows.Forms.TextBox();
      this.SynLabel = new System.Windows.Forms.Label();
      this.SynBox = new System.Windows.Forms.TextBox();
      this.SphLabel = new System.Windows.Forms.Label();
      this.SphList = new System.Windows.Forms.CheckedListBox();
      this.OKBtn = new System.Windows.Forms.Button();
      this.BackBtn = new System.Windows.Forms.Button();
      this.SuspendLayout();
      this.WordLabel.AutoSize = true;
      this.WordLabel.Location = new System.Drawing.Point(12, 9);
      this.WordLabel.Name = "WordLabel";
      this.WordLabel.Text = "Слово";
      this.WordBox.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.WordBox.Location = new System.Drawing.Point(12, 25);
      this.WordBox.MaxLength = 200;
      this.WordBox.Name = "WordBox";
      this.WordBox.Size = new System.Drawing.Size(460, 20);
      this.WordBox.TabIndex = 0;
      this.DefineLabel.AutoSize = true;
      this.DefineLabel.Location = new System.Drawing.Point(12, 53);
      this.DefineLabel.Name = "DefineLabel";
      this.DefineLabel.Text = "Определение";
      this.DefineBox.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.DefineBox.Location = new System.Drawing.Point(12, 69);
      this.DefineBox.Multiline = true;
      this.DefineBox.Name = "DefineBox";
      this.DefineBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.DefineBox.Size = new System.Drawing.Size(460, 90);
      this.DefineBox.TabIndex = 1;
      this.UseLabel.AutoSize = true;
      this.UseLabel.Location = new System.Drawing.Point(12, 167);
      this.UseLabel.Name = "UseLabel";
      this.UseLabel.Text = "Пример использования";
      this.UseBox.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.UseBox.Location = new System.Drawing.Point(12, 183);
      this.UseBox.Multiline = true;
      this.UseBox.Name = "UseBox";
      this.UseBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.UseBox.Size = new System.Drawing.Size(460, 60);
      this.UseBox.TabIndex = 2;
      this.SynLabel.AutoSize = true;
      this.SynLabel.Location = new System.Drawing.Point(12, 251);
      this.SynLabel.Name = "SynLabel";
      this.SynLabel.Text = "Синонимы";
      this.SynBox.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.SynBox.Location = new System.Drawing.Point(12, 267);
      this.SynBox.Name = "SynBox";
      this.SynBox.Size = new System.Drawing.Size(460, 20);
      this.SynBox.TabIndex = 3;
      this.SphLabel.AutoSize = true;
      this.SphLabel.Location = new System.Drawing.Point(12, 295);
      this.SphLabel.Name = "SphLabel";
      this.SphLabel.Text = "Сферы применения";
      this.SphList.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right))));
      this.SphList.CheckOnClick = true;
      this.SphList.Location = new System.Drawing.Point(12, 311);
      this.SphList.Name = "SphList";
      this.SphList.Size = new System.Drawing.Size(460, 109);
      this.SphList.TabIndex = 4;
      this.OKBtn.Anchor = ((System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
      this.OKBtn.Location = new System.Drawing.Point(12, 430);
      this.OKBtn.Name = "OKBtn";
      this.OKBtn.Size = new System.Drawing.Size(97, 23);
      this.OKBtn.TabIndex = 5;
      this.OKBtn.Text = "Подтвердить";
      this.OKBtn.UseVisualStyleBackColor = true;
      this.OKBtn.Click += new System.EventHandler(this.OKBtn_Click);
      this.BackBtn.Anchor = ((System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
      this.BackBtn.Location = new System.Drawing.Point(397, 430);
      this.BackBtn.Name = "BackBtn";
      this.BackBtn.Size = new System.Drawing.Size(75, 23);
      this.BackBtn.TabIndex = 6;
      this.BackBtn.Text = "Назад";
      this.BackBtn.UseVisualStyleBackColor = true;
      this.BackBtn.Click += new System.EventHandler(this.BackBtn_Click);
      this.ClientSize = new System.Drawing.Size(484, 465);
      this.Controls.Add(this.WordLabel);
      this.Controls.Add(this.WordBox);
      this.Controls.Add(this.DefineLabel);
      this.Controls.Add(this.DefineBox);
      this.Controls.Add(this.UseLabel);
      this.Controls.Add(this.UseBox);
      this.Controls.Add(this.SynLabel);
      this.Controls.Add(this.SynBox);
      this.Controls.Add(this.SphLabel);
      this.Controls.Add(this.SphList);
      this.Controls.Add(this.OKBtn);
      this.Controls.Add(this.BackBtn);
      this.MinimumSize = new System.Drawing.Size(400, 400);
      this.Name = "Form1";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    public Form1(TechDict d, bool edit, string word)
    {
      this.InitFields();
      this.d = d;
      this.edit = edit;
      this.InitializeComponent();
      this.SphList.Items.AddRange(d.getspheres());
      if (!edit)
      {
        this.Text = "Добавление слова";
        return;
      }
      // In edit mode the boxes and checks start from the stored article.
      this.Text = "Изменение слова";
      article article = d.find(word);
      this.WordBox.Text = word;
      this.WordBox.ReadOnly = true;
      // Stored breaks come as "\n\r"; turning them into Environment.NewLine makes the box show
      // separate lines.
      this.DefineBox.Text = article.define.Replace("\n\r", Environment.NewLine);
      this.UseBox.Text = article.use.Replace("\n\r", Environment.NewLine);
      this.SynBox.Text = article.synonims;
      for (int index = 0; index < this.SphList.Items.Count; ++index)
        this.SphList.SetItemChecked(index, article.spheres.Contains((string) this.SphList.Items[index]));
    }
    /// <summary>
    /// Builds no controls, so the handlers cannot run on an instance made this way.
    /// </summary>
    protected internal Form1() => this.InitFields();
  }
}
