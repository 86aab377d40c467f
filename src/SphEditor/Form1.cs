using System;
using PABCSystem;
using GetText;
using techdictmodule;
using PABCSystem_implementation______;

namespace SphEditor
{
  /// <summary>
  /// Dialog that edits the field list of the TechDict passed in. Changes apply to it at once.
  /// </summary>
  public class Form1 : System.Windows.Forms.Form
  {
    internal TechDict d;
    internal System.Windows.Forms.ListBox SphList;
    internal System.Windows.Forms.Button BackBtn;
    internal System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    internal System.Windows.Forms.Button AddBtn;
    internal System.Windows.Forms.Button RenameBtn;
    internal System.Windows.Forms.Button delbtn;
    public void InitFields()
    {
    }
    internal void BackBtn_Click(object sender, EventArgs e) => this.Close();
    internal void AddBtn_Click(object sender, EventArgs e)
    {
      GetText.Form1 form1 = new GetText.Form1("Введите имя новой сферы", "");
      if (!form1.ShowDialog().Equals(System.Windows.Forms.DialogResult.OK))
        return;
      // Rejects names that are empty after trimming spaces or that fail IsStringCorrect. The |
      // operator evaluates both checks.
      if (form1.usertext.Trim(PABCSystem.PABCSystem.Arr<char>(' ')).Length == 0 | !techdictmodule.techdictmodule.IsStringCorrect(form1.usertext))
        System.Windows.Forms.MessageBox.Show("Имя сферы использования не может быть пустым(в т.ч содержать одни пробелы)или включать служебные ASCII символы", "Ошибочка", System.Windows.Forms.MessageBoxButtons.OK);
      else if (PABCSystem_implementation______.PABCSystem_implementation______.@in<string>(form1.usertext, this.d.getspheres()))
      {
        System.Windows.Forms.MessageBox.Show("Такая сфера уже есть в словаре", "Ошибочка", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.ServiceNotification, false);
      }
      else
      {
        // addsphere repeats the duplicate check after removing delimiters, and its result is not
        // used here. Rebinding to a fresh copy from getspheres refreshes the list.
        this.d.addsphere(form1.usertext);
        this.SphList.DataSource = this.d.getspheres();
      }
    }
    internal void RenameBtn_Click(object sender, EventArgs e)
    {
      if (this.SphList.Items.Count == 0 | this.SphList.SelectedIndex == -1)
        return;
      // The selected item's text is the current name and is passed to editsph as oldsph.
      GetText.Form1 form1 = new GetText.Form1("Введите новое имя сферы", this.SphList.Items[this.SphList.SelectedIndex].ToString());
      if (!form1.ShowDialog().Equals(System.Windows.Forms.DialogResult.OK))
        return;
      if (form1.usertext.Trim(PABCSystem.PABCSystem.Arr<char>(' ')).Length == 0 | !techdictmodule.techdictmodule.IsStringCorrect(form1.usertext))
      {
        System.Windows.Forms.MessageBox.Show("Имя сферы использования не может быть пустым(в т.ч содержать одни пробелы)или включать служебные ASCII символы", "Ошибочка", System.Windows.Forms.MessageBoxButtons.OK);
      }
      else
      {
        // This also rejects an unchanged name, so confirming without edits only shows the message.
        if (PABCSystem_implementation______.PABCSystem_implementation______.@in<string>(form1.usertext, this.d.getspheres()))
        {
          System.Windows.Forms.MessageBox.Show("Такая сфера уже есть в словаре", "Ошибочка", System.Windows.Forms.MessageBoxButtons.OK);
          return;
        }
        this.d.editsph(this.SphList.Items[this.SphList.SelectedIndex].ToString(), form1.usertext);
        this.SphList.DataSource = this.d.getspheres();
      }
    }
    internal void delbtn_Click(object sender, EventArgs e)
    {
      if (this.SphList.Items.Count == 0 || this.SphList.SelectedIndex == -1)
        return;
      // Deletes without confirmation and removes the field from every entry.
      this.d.dellsphere(this.SphList.Items[this.SphList.SelectedIndex].ToString());
      this.SphList.DataSource = this.d.getspheres();
    }
    internal void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof (Form1));
      this.SphList = new System.Windows.Forms.ListBox();
      this.BackBtn = new System.Windows.Forms.Button();
      this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
      this.AddBtn = new System.Windows.Forms.Button();
      this.RenameBtn = new System.Windows.Forms.Button();
      this.delbtn = new System.Windows.Forms.Button();
      this.tableLayoutPanel1.SuspendLayout();
      this.SuspendLayout();
      this.SphList.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right))));
      this.SphList.BackColor = System.Drawing.Color.White;
      this.SphList.FormattingEnabled = true;
      this.SphList.Location = new System.Drawing.Point(1, 1);
      this.SphList.Name = "SphList";
      this.SphList.Size = new System.Drawing.Size(418, 394);
      this.SphList.TabIndex = 0;
      this.BackBtn.Anchor = ((System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
      this.BackBtn.Location = new System.Drawing.Point(333, 406);
      this.BackBtn.Name = "BackBtn";
      this.BackBtn.Size = new System.Drawing.Size(75, 23);
      this.BackBtn.TabIndex = 1;
      this.BackBtn.Text = "Назад";
      this.BackBtn.UseVisualStyleBackColor = true;
      this.BackBtn.Click += new System.EventHandler(this.BackBtn_Click);
      this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
      this.tableLayoutPanel1.ColumnCount = 3;
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 42.02128f));
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 57.97872f));
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70f));
      this.tableLayoutPanel1.Controls.Add(this.AddBtn, 0, 0);
      this.tableLayoutPanel1.Controls.Add(this.RenameBtn, 1, 0);
      this.tableLayoutPanel1.Controls.Add(this.delbtn, 2, 0);
      this.tableLayoutPanel1.Location = new System.Drawing.Point(1, 401);
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      this.tableLayoutPanel1.RowCount = 1;
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50f));
      this.tableLayoutPanel1.Size = new System.Drawing.Size(259, 28);
      this.tableLayoutPanel1.TabIndex = 2;
      this.AddBtn.Location = new System.Drawing.Point(3, 3);
      this.AddBtn.Name = "AddBtn";
      this.AddBtn.Size = new System.Drawing.Size(73, 22);
      this.AddBtn.TabIndex = 0;
      this.AddBtn.Text = "Добавить";
      this.AddBtn.UseVisualStyleBackColor = true;
      this.AddBtn.Click += new System.EventHandler(this.AddBtn_Click);
      this.RenameBtn.Location = new System.Drawing.Point(82, 3);
      this.RenameBtn.Name = "RenameBtn";
      this.RenameBtn.Size = new System.Drawing.Size(103, 22);
      this.RenameBtn.TabIndex = 1;
      this.RenameBtn.Text = "Переименовать";
      this.RenameBtn.UseVisualStyleBackColor = true;
      this.RenameBtn.Click += new System.EventHandler(this.RenameBtn_Click);
      this.delbtn.Location = new System.Drawing.Point(191, 3);
      this.delbtn.Name = "delbtn";
      this.delbtn.Size = new System.Drawing.Size(65, 22);
      this.delbtn.TabIndex = 2;
      this.delbtn.Text = "Удалить";
      this.delbtn.UseVisualStyleBackColor = true;
      this.delbtn.Click += new System.EventHandler(this.delbtn_Click);
      this.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
      this.ClientSize = new System.Drawing.Size(420, 441);
      this.Controls.Add(this.tableLayoutPanel1);
      this.Controls.Add(this.BackBtn);
      this.Controls.Add(this.SphList);
      this.Icon = (System.Drawing.Icon) componentResourceManager.GetObject("$this.Icon");
      this.MinimumSize = new System.Drawing.Size(400, 400);
      this.Name = "Form1";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Редактор сфер использования";
      this.tableLayoutPanel1.ResumeLayout(false);
      this.ResumeLayout(false);
    }
    public Form1(TechDict d)
    {
      this.InitFields();
      // d must be set before the DataSource below, which reads its fields once InitializeComponent
      // has created SphList.
      this.d = d;
      this.InitializeComponent();
      this.SphList.DataSource = d.getspheres();
    }
    protected internal Form1() => this.InitFields();
  }
}
