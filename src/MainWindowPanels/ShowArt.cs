namespace MainWindowPanels
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using techdictmodule;

    /// <summary>
    /// Article page of one dictionary tab: the term's fields of use, definition, usage example and
    /// synonyms, read-only, with buttons to go back to the search, edit the term or delete it.
    /// </summary>
    public class ShowArt : Panel
    {
        internal TechDict d;
        internal string word;
        internal System.Windows.Forms.Label WordLabel;
        internal System.Windows.Forms.TextBox ArtBox;

        /// <summary>
        /// Shows the article of a term the dictionary holds. Empty parts are left out. find gives line
        /// breaks as "\n\r", which a text box does not take for one.
        /// </summary>
        internal void showword(string term)
        {
            word = term;
            article art = d.find(term);
            List<string> parts = new List<string>();
            if (art.spheres.Length > 0)
                parts.Add("Сферы применения: " + string.Join(", ", art.spheres));
            if (art.define != "")
                parts.Add("Определение:" + Environment.NewLine + art.define.Replace("\n\r", Environment.NewLine));
            if (art.use != "")
                parts.Add("Пример использования:" + Environment.NewLine + art.use.Replace("\n\r", Environment.NewLine));
            if (art.synonims != "")
                parts.Add("Синонимы: " + art.synonims);
            WordLabel.Text = term;
            ArtBox.Text = string.Join(Environment.NewLine + Environment.NewLine, parts);
        }

        /// <summary>
        /// Relies on the search panel being the parent's second control, which is the order
        /// CustomTab adds them in.
        /// </summary>
        internal void backbtnhandler(object sender, EventArgs e)
        {
            Hide();
            Parent.Controls[1].Show();
        }

        internal void editbtnhandler(object sender, EventArgs e)
        {
            EditAddWordForm.Form1 form = new EditAddWordForm.Form1(d, true, word);
            form.ShowDialog();
            showword(word);
        }

        /// <summary>
        /// Deletes without confirmation, like the fields editor, and drops the term from the
        /// search results before going back to them.
        /// </summary>
        internal void delbtnhandler(object sender, EventArgs e)
        {
            d.dellword(word);
            FindPanel findPanel = (FindPanel)Parent.Controls[1];
            findPanel.Findres.DataSource = ((List<string>)findPanel.Findres.DataSource).Where(term => term != word).ToList();
            backbtnhandler(sender, e);
        }

        internal ShowArt(TechDict d)
        {
            this.d = d;
            BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            Size = new System.Drawing.Size(704, 544);
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            WordLabel = new System.Windows.Forms.Label();
            WordLabel.Font = new System.Drawing.Font("Times New Roman", 14, System.Drawing.FontStyle.Bold);
            WordLabel.Location = new System.Drawing.Point(10, 10);
            WordLabel.Size = new System.Drawing.Size(Width - 280, 30);
            System.Windows.Forms.Button backBtn = new System.Windows.Forms.Button();
            backBtn.Text = "Назад";
            backBtn.Location = new System.Drawing.Point(Width - 260, 12);
            backBtn.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            backBtn.Click += backbtnhandler;
            System.Windows.Forms.Button editBtn = new System.Windows.Forms.Button();
            editBtn.Text = "Изменить";
            editBtn.Location = new System.Drawing.Point(Width - 175, 12);
            editBtn.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            editBtn.Click += editbtnhandler;
            System.Windows.Forms.Button delBtn = new System.Windows.Forms.Button();
            delBtn.Text = "Удалить";
            delBtn.Location = new System.Drawing.Point(Width - 90, 12);
            delBtn.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            delBtn.Click += delbtnhandler;
            ArtBox = new System.Windows.Forms.TextBox();
            ArtBox.Multiline = true;
            ArtBox.ReadOnly = true;
            ArtBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            ArtBox.Font = new System.Drawing.Font("Times New Roman", 12);
            ArtBox.Location = new System.Drawing.Point(0, 50);
            ArtBox.Size = new System.Drawing.Size(Width, Height - 50);
            ArtBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            Controls.AddRange(new Control[] { WordLabel, backBtn, editBtn, delBtn, ArtBox });
        }
    }
}
