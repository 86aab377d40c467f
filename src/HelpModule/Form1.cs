/*
 * Shows fixed help text, its lines joined with Environment.NewLine, in a read-only scrolling box
 * that grows with the window; Back only closes it.
 */
using System;
using System.Windows.Forms;

namespace HelpModule
{
  /// <summary>
  /// Window with the program's help, read-only.
  /// </summary>
  public class Form1 : System.Windows.Forms.Form
  {
    internal System.Windows.Forms.TextBox HelpText;
    internal System.Windows.Forms.Button BackBtn;
    public void InitFields()
    {
    }
    internal void BackBtn_Click(object sender, EventArgs e) => this.Close();
    internal void InitializeComponent()
    {
      this.HelpText = new System.Windows.Forms.TextBox();
      this.BackBtn = new System.Windows.Forms.Button();
      this.SuspendLayout();
      this.HelpText.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right))));
      this.HelpText.Location = new System.Drawing.Point(1, 1);
      this.HelpText.Multiline = true;
      this.HelpText.Name = "HelpText";
      this.HelpText.ReadOnly = true;
      this.HelpText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.HelpText.Size = new System.Drawing.Size(498, 394);
      this.HelpText.TabIndex = 1;
      this.HelpText.Text = string.Join(Environment.NewLine, new string[] {
        "Словарь технических терминов. Каждый открытый словарь (файл .dict) занимает свою вкладку.",
        "",
        "Файл → Загрузить: открыть словарь из файла .dict в новой вкладке.",
        "Файл → Создать: новый пустой словарь \"Безымянный\".",
        "Файл → Сохранить: записать словарь в его файл (для нового словаря программа спросит имя файла).",
        "Файл → Сохранить как: записать словарь в другой файл.",
        "Изменить → Добавить слово: новый термин с определением, примером использования, синонимами и сферами применения.",
        "Изменить → Области применения: добавить, переименовать или удалить сферы применения словаря.",
        "Изменить → Переименовать словарь: задать словарю новое имя.",
        "Инфо → Справка: это окно. Инфо → О программе: сведения о программе.",
        "",
        "Поиск: введите начало слова или его часть, выберите тип вхождения (\"Начинается на\" или \"Просто содержится\") и сферы применения (\"Любые\", \"Нет сферы примен.\" или \"Свой список\", который задаёт кнопка \"Выбрать сферы\"), затем нажмите \"Поиск\". \"Игнор. регистр\" не различает строчные и прописные буквы. Пустой запрос показывает все слова.",
        "",
        "Статья: щёлкните слово в списке результатов. Кнопка \"Изменить\" правит статью, \"Удалить\" удаляет слово, \"Назад\" возвращает к результатам.",
        "",
        "Закрыть вкладку: двойной щелчок правой кнопкой мыши по её заголовку." });
      this.BackBtn.Anchor = ((System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
      this.BackBtn.Location = new System.Drawing.Point(413, 406);
      this.BackBtn.Name = "BackBtn";
      this.BackBtn.Size = new System.Drawing.Size(75, 23);
      this.BackBtn.TabIndex = 0;
      this.BackBtn.Text = "Назад";
      this.BackBtn.UseVisualStyleBackColor = true;
      this.BackBtn.Click += new System.EventHandler(this.BackBtn_Click);
      this.ClientSize = new System.Drawing.Size(500, 441);
      this.Controls.Add(this.HelpText);
      this.Controls.Add(this.BackBtn);
      this.MinimumSize = new System.Drawing.Size(400, 300);
      this.Name = "Form1";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Справка";
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    public Form1()
    {
      this.InitFields();
      this.InitializeComponent();
    }
  }
}
