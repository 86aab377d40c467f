/*
 * Main window of a multi-tab dictionary program. Each tab is a CustomTab holding one TechDict, and
 * the File and Edit menu handlers act on whichever tab is selected. Creating or loading a tab
 * enables the Edit, Save and Save As items, and closing the last tab with a right double-click
 * disables them again, so the handlers that cast SelectedTab count on a tab being present. Saving
 * reads and writes each tab's path and saved fields. Closing a tab or the window checks saved
 * before unsaved work is dropped.
 */
namespace MainForm
{
    using System;
    using System.Windows.Forms;
    using EditAddWordForm;
    using GetText;
    using HelpModule;
    using MainWindowPanels;
    using PABCSystem;
    using techdictmodule;

    public class Form1 : Form
    {
        /// <summary>
        /// Edit, Save and Save As start disabled because their handlers cast the selected tab and
        /// no tab exists yet. AddWord sits under Edit, so it can't be reached until Edit is
        /// enabled.
        /// </summary>
        public Form1()
        {
            InitFields();
            InitializeComponent();
            Edit.Enabled = false;
            SaveMenuItem.Enabled = false;
            SaveAsMenuItem.Enabled = false;
        }


        public void InitFields()
        {
        }

        internal void CreateMenuItem_Click(object sender, EventArgs e)
        {
            // A new tab keeps saved at false and path empty, so its first Save asks for a file.
            CustomTab tab = new CustomTab(false, "");
            tabControl1.Controls.Add(tab);
            tabControl1.SelectedTab = tab;
            Edit.Enabled = true;
            SaveMenuItem.Enabled = true;
            SaveAsMenuItem.Enabled = true;
            AddWord.Enabled = true;
        }

        internal void LoadMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Multiselect = false;
            dialog.Filter = "Словарь(*.dict)|*.dict";
            // Cancelling the dialog adds no tab and leaves the menu state as it was.
            if (dialog.ShowDialog().Equals(DialogResult.OK))
            {
                CustomTab tab = new CustomTab(true, dialog.FileName);
                tabControl1.Controls.Add(tab);
                tabControl1.SelectedTab = tab;
                Edit.Enabled = true;
                SaveMenuItem.Enabled = true;
                SaveAsMenuItem.Enabled = true;
            }
        }

        internal void SaveMenuItem_Click(object sender, EventArgs e)
        {
            // There are three cases, decided by tab state. An unchanged tab writes nothing. A tab
            // with a path is written back to that path. A tab with no path asks for a file, and if
            // the user cancels, saved stays false and path stays empty, so the next Save asks
            // again.
            CustomTab tab = (CustomTab)tabControl1.SelectedTab;
            if (tab.saved)
            {
            }
            else if (tab.path != "")
            {
                tab.d.save(tab.path);
                tab.saved = true;
            }
            else
            {
                SaveFileDialog dialog = new SaveFileDialog();
                dialog.Filter = "Словарь(*.dict)|*.dict";
                if (dialog.ShowDialog().Equals(DialogResult.OK))
                {
                    tab.d.save(dialog.FileName);
                    tab.saved = true;
                    tab.path = dialog.FileName;
                }
            }
        }

        /// <summary>
        /// Always asks for a file and writes it, even when nothing has changed. Later saves go to
        /// the chosen file.
        /// </summary>
        internal void SaveAsMenuItem_Click(object sender, EventArgs e)
        {
            CustomTab tab = (CustomTab)tabControl1.SelectedTab;
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "Словарь(*.dict)|*.dict";
            if (dialog.ShowDialog().Equals(DialogResult.OK))
            {
                tab.d.save(dialog.FileName);
                tab.saved = true;
                tab.path = dialog.FileName;
            }
        }

        internal void FileMenuItem_Click(object sender, EventArgs e)
        {
        }

        internal void Info_Click(object sender, EventArgs e)
        {
        }

        internal void AboutProgram_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Словарь " + PABCSystem.Chr(10) + PABCSystem.Chr(13) + "Разработчик TorneTro : https://dictionary.example", "О программе");
        }

        internal void AddWord_Click(object sender, EventArgs e)
        {
            CustomTab tab = (CustomTab)tabControl1.SelectedTab;
            // The word dialog works directly on the tab's dictionary. It is disposed here because
            // a form shown with ShowDialog is hidden, not disposed, when it closes.
            EditAddWordForm.Form1 form = new EditAddWordForm.Form1(tab.d, false, "");
            form.ShowDialog();
            form.Dispose();
        }

        internal void Spheres_Click(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when no tab is open, and then nothing happens.
            if (tabControl1.SelectedIndex == -1)
            {
            }
            else
            {
                CustomTab tab = (CustomTab)(tabControl1.SelectedTab);
                SphEditor.Form1 form = new SphEditor.Form1(tab.d);
                form.ShowDialog();
            }
        }

        internal void RenameDict_Click(object sender, EventArgs e)
        {
            if (!(tabControl1.SelectedIndex == -1))
            {
                GetText.Form1 form = new GetText.Form1("Введите имя словаря", "");
                if (!form.ShowDialog().Equals(DialogResult.OK)) return;
                // The name must pass IsStringCorrect and contain something other than spaces. Only
                // the space character is trimmed, so "   " is rejected.
                if (techdictmodule.IsStringCorrect(form.usertext) && !(form.usertext.Trim(new[] { ' ' }).Length == 0))
                {
                    // The caption set here is overwritten by SetDictName, which also stores the
                    // name in the dictionary and the tool tip.
                    tabControl1.SelectedTab.Text = form.usertext;
                    CustomTab tab = (CustomTab)tabControl1.SelectedTab;
                    tab.SetDictName(form.usertext);
                }
                else
                {
                    MessageBox.Show("Имя словаря не может быть пустой строкой(содержыть только пробелы),или включать служебные ASCII символы", "Ошибочка....", MessageBoxButtons.OK);
                }
            }
        }

        internal void tabControl1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Only a right-button double-click acts, and only while at least one tab is open.
            if (tabControl1.TabCount == 0 | !e.Button.Equals(MouseButtons.Right))
            {
            }
            else
            {
                // Walks tab indexes 0 through last, looking for the header under the mouse. done
                // is taken before the increment so the last index is still checked; with three
                // tabs, last is 2, index 2 is tested, and then the loop breaks.
                var index = 0;
                var last = tabControl1.TabCount - 1;
                if (index <= last)
                {
                    do
                    {
                        if (tabControl1.GetTabRect(index).Contains(e.Location))
                        {
                            // Closing asks once, and asks a second time only when the tab has
                            // unsaved changes. Answering No either time leaves the tab open and
                            // returns.
                            if (MessageBox.Show("Вы точно хотите закрыть словарь?", "Закрытие вкладки", MessageBoxButtons.YesNo).Equals(DialogResult.No))
                                return;
                            CustomTab tab = (CustomTab)tabControl1.TabPages[index];
                            if (tab.saved)
                                tabControl1.TabPages.Remove(tab);
                            else
                            {
                                if (MessageBox.Show("Словарь не сохранён.Точно хотите закрыть?", "Закрытие вкладки", MessageBoxButtons.YesNo).Equals(DialogResult.Yes))
                                    tabControl1.TabPages.Remove(tab);
                                else
                                    return;
                            }
                            break;
                        }

                        bool done = index == last;
                        index = index + 1;
                        if (done)
                            break;
                    } while (true);
                }

                // Once the last tab is gone, the items whose handlers need a selected tab are
                // switched off again.
                if (tabControl1.TabCount == 0)
                {
                    Edit.Enabled = false;
                    SaveMenuItem.Enabled = false;
                    SaveAsMenuItem.Enabled = false;
                }
            }
        }

        internal void HelpBtn_Click(object sender, EventArgs e)
        {
            HelpModule.Form1 form = new HelpModule.Form1();
            form.ShowDialog();
        }

        internal void Form1_Load(object sender, EventArgs e)
        {
        }

        internal void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Answering No to the first question cancels the close outright.
            if (MessageBox.Show("Вы точно хотите закрыть программу?", "Закрытие программы", MessageBoxButtons.YesNo).Equals(DialogResult.No))
            {
                e.Cancel = true;
            }
            else
            {
                // Every tab is checked, and each unsaved one asks its own question. A Yes cancels
                // the close and selects that tab, and a later No does not undo the cancel. With
                // tabs A and B both unsaved and Yes to both, the window stays open on B.
                var index = 0;
                var last = tabControl1.TabCount - 1;
                if (index <= last)
                {
                    do
                    {
                        CustomTab tab = (CustomTab)tabControl1.TabPages[index];
                        if (!tab.saved)
                        {
                            if (MessageBox.Show("Есть словарь с несохранённными изменениями.Хотите перейти к нему вместо выхода?Иначе несохр. инф-ция будет потеряна", "Несохранён словарь", MessageBoxButtons.YesNo).Equals(DialogResult.Yes))
                            {
                                e.Cancel = true;
                                tabControl1.SelectedTab = tab;
                            }
                            else
                            {
                            }
                        }

                        bool done = index == last;
                        index = index + 1;
                        if (done)
                            break;
                    } while (true);
                }
            }
        }

        internal MenuStrip menuStrip1;
        internal ToolStripMenuItem FileMenuItem;
        internal ToolStripMenuItem LoadMenuItem;
        internal ToolStripMenuItem CreateMenuItem;
        internal ToolStripMenuItem SaveMenuItem;
        internal TabControl tabControl1;
        internal ToolStripMenuItem Edit;
        internal ToolStripMenuItem AddWord;
        internal ToolStripMenuItem Spheres;
        internal ToolStripMenuItem Info;
        internal ToolStripMenuItem HelpBtn;
        internal ToolStripMenuItem AboutProgram;
        internal ToolStripMenuItem RenameDict;
        internal ToolStripMenuItem SaveAsMenuItem;
        /// <summary>
        /// Builds the menus and the tab control. It also hooks each menu Click, the tab control's
        /// MouseDoubleClick and the form's FormClosing to the handlers above, so a handler runs
        /// only if it is attached here.
        /// </summary>
        internal void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            menuStrip1 = new System.Windows.Forms.MenuStrip();
            FileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            LoadMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            CreateMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            SaveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            SaveAsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            Edit = new System.Windows.Forms.ToolStripMenuItem();
            AddWord = new System.Windows.Forms.ToolStripMenuItem();
            Spheres = new System.Windows.Forms.ToolStripMenuItem();
            RenameDict = new System.Windows.Forms.ToolStripMenuItem();
            Info = new System.Windows.Forms.ToolStripMenuItem();
            HelpBtn = new System.Windows.Forms.ToolStripMenuItem();
            AboutProgram = new System.Windows.Forms.ToolStripMenuItem();
            tabControl1 = new System.Windows.Forms.TabControl();
            menuStrip1.SuspendLayout();
            SuspendLayout();
            menuStrip1.ImageScalingSize = new System.Drawing.Size(18, 18);
            menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { FileMenuItem, Edit, Info });
            menuStrip1.Location = new System.Drawing.Point(0, 0);
            menuStrip1.Name = "menuStrip1";
            menuStrip1.Size = new System.Drawing.Size(704, 24);
            menuStrip1.TabIndex = 0;
            menuStrip1.Text = "menuStrip1";
            FileMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { LoadMenuItem, CreateMenuItem, SaveMenuItem, SaveAsMenuItem });
            FileMenuItem.Name = "FileMenuItem";
            FileMenuItem.Size = new System.Drawing.Size(48, 20);
            FileMenuItem.Text = "Файл";
            LoadMenuItem.Name = "LoadMenuItem";
            LoadMenuItem.Size = new System.Drawing.Size(154, 22);
            LoadMenuItem.Text = "Загрузить";
            LoadMenuItem.Click += LoadMenuItem_Click;
            CreateMenuItem.Name = "CreateMenuItem";
            CreateMenuItem.Size = new System.Drawing.Size(154, 22);
            CreateMenuItem.Text = "Создать";
            CreateMenuItem.Click += CreateMenuItem_Click;
            SaveMenuItem.Name = "SaveMenuItem";
            SaveMenuItem.Size = new System.Drawing.Size(154, 22);
            SaveMenuItem.Text = "Сохранить";
            SaveMenuItem.Click += SaveMenuItem_Click;
            SaveAsMenuItem.Name = "SaveAsMenuItem";
            SaveAsMenuItem.Size = new System.Drawing.Size(154, 22);
            SaveAsMenuItem.Text = "Сохранить как";
            SaveAsMenuItem.Click += SaveAsMenuItem_Click;
            Edit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { AddWord, Spheres, RenameDict });
            Edit.Name = "Edit";
            Edit.Size = new System.Drawing.Size(73, 20);
            Edit.Text = "Изменить";
            AddWord.Name = "AddWord";
            AddWord.Size = new System.Drawing.Size(209, 22);
            AddWord.Text = "Добавить слово";
            AddWord.Click += AddWord_Click;
            Spheres.Name = "Spheres";
            Spheres.Size = new System.Drawing.Size(209, 22);
            Spheres.Text = "Области применения";
            Spheres.Click += Spheres_Click;
            RenameDict.Name = "RenameDict";
            RenameDict.Size = new System.Drawing.Size(209, 22);
            RenameDict.Text = "Переименовать словарь";
            RenameDict.Click += RenameDict_Click;
            Info.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { HelpBtn, AboutProgram });
            Info.Name = "Info";
            Info.Size = new System.Drawing.Size(51, 20);
            Info.Text = "Инфо";
            HelpBtn.Name = "HelpBtn";
            HelpBtn.Size = new System.Drawing.Size(149, 22);
            HelpBtn.Text = "Справка";
            HelpBtn.Click += HelpBtn_Click;
            AboutProgram.Name = "AboutProgram";
            AboutProgram.Size = new System.Drawing.Size(149, 22);
            AboutProgram.Text = "О программе";
            AboutProgram.Click += AboutProgram_Click;
            tabControl1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tabControl1.Location = new System.Drawing.Point(0, 28);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.ShowToolTips = true;
            tabControl1.Size = new System.Drawing.Size(704, 544);
            tabControl1.TabIndex = 1;
            tabControl1.MouseDoubleClick += tabControl1_MouseDoubleClick;
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            ClientSize = new System.Drawing.Size(704, 571);
            Controls.Add(tabControl1);
            Controls.Add(menuStrip1);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            MainMenuStrip = menuStrip1;
            MinimumSize = new System.Drawing.Size(720, 560);
            Name = "Form1";
            Text = "Словарь";
            FormClosing += Form1_FormClosing;
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        static Form1()
        {
        }
    }
}
