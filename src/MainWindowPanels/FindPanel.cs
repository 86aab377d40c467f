/*
 * Search panel shown inside a dictionary tab. The user types a query and picks an entry-type
 * option, a sphere option and the ignore-case check box; the search button passes these to the
 * dictionary's findwords and binds the result to the sorted list. Clicking a result hides this
 * panel, has the shared ShowArt panel show that word, and reveals the parent's first control. The
 * custom sphere list is filled from a selection dialog and kept in step with the dictionary
 * through its sphremoved and sphrenamed events.
 */
namespace MainWindowPanels
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using GetSphListModule;
    using PABCSystem;
    using techdictmodule;

    public class FindPanel : Panel
    {
        internal ListBox Findres;
        /// <summary>
        /// Custom sphere list, used only when the sphere option is the third item. The selection
        /// dialog replaces it as a whole.
        /// </summary>
        internal List<string> selectedsph;
        internal ShowArt artPanel;
        internal TechDict d;
        internal int entrytype;
        internal bool nosph;
        internal bool ignorreg;

        protected internal FindPanel() => InitFields();

        public void InitFields()
        {
        }

        internal void sphremoved(string sph)
        {
            // Removes the first occurrence of a deleted sphere so later searches don't filter on
            // it.
            if (PABCSystem.@in<string>(sph, selectedsph)) selectedsph.Remove(sph);
        }

        internal void sphrenamed(string oldsph, string newsph)
        {
            // Only the first matching entry is renamed, in place, so the list order is kept.
            int index = selectedsph.IndexOf(oldsph);
            if (index > -1) selectedsph[index] = newsph;
        }

        internal void findbtnhandler(object sender, EventArgs e)
        {
            string[] sphere = null;
            // The selected spheres are passed only when the third sphere option is chosen and the
            // list is non-empty; & evaluates both sides. In every other case Array.Resize on the
            // null reference yields an empty array, and the loop, running from 0 to -1, makes no
            // passes. findwords therefore gets a zero-length array rather than null.
            if (selectedsph.Count > 0 & sphtype.SelectedIndex == 2)
                sphere = selectedsph.ToArray();
            else
            {
                var start = 0;
                if (ReferenceEquals(sphere, null))
                    start = 0;
                else
                    start = sphere.Length;
                var last = 0 - 1;
                Array.Resize(ref sphere, 0);
                for (int i = start; i <= last; ++i)
                {
                    if (ReferenceEquals(sphere[i], null) || ReferenceEquals(sphere[i], ""))
                        sphere[i] = "";
                }
            }
            // Sphere options 0 and 2 pass false as findwords' fourth argument, and option 1 passes
            // true. Entry option 0 maps to mode 1 and the other to mode 3, and the check box sets
            // the last argument. For example, the second entry option with the second sphere
            // option calls findwords(text, 3, empty array, true, noreg.Checked).
            switch (sphtype.SelectedIndex)
            {
                case 0:
                case 2:
                    if (enttype.SelectedIndex == 0)
                        Findres.DataSource = d.findwords(FindTextBox.Text, 1, sphere, false, noreg.Checked);
                    else
                        Findres.DataSource = d.findwords(FindTextBox.Text, 3, sphere, false, noreg.Checked);
                    break;
                case 1:
                    if (enttype.SelectedIndex == 0)
                        Findres.DataSource = d.findwords(FindTextBox.Text, 1, sphere, true, noreg.Checked);
                    else
                        Findres.DataSource = d.findwords(FindTextBox.Text, 3, sphere, true, noreg.Checked);
                    break;
            }
        }

        internal void sphlistbtnhandler(object sender, EventArgs e)
        {
            // The dialog receives every sphere of the dictionary plus the current selection. On OK
            // its Res list becomes the selection; on cancel the old selection stays.
            GetSphListModule.Form1 form = new GetSphListModule.Form1(d.getspheres().ToList(), selectedsph);
            if (form.ShowDialog().Equals(DialogResult.OK))
                selectedsph = form.Res;
            form.Dispose();
        }

        internal void listclick(object sender, MouseEventArgs e)
        {
            // IndexFromPoint returns -1 for clicks below the last item, and those clicks are
            // ignored.
            if (!(Findres.IndexFromPoint(e.Location) == -1))
            {
                Hide();
                artPanel.showword(Findres.Items[Findres.IndexFromPoint(e.Location)].ToString());
                // Parent.Controls[0] is the article panel because CustomTab adds it before this
                // panel. Reversing that order would show this panel's sibling in the wrong slot.
                Parent.Controls[0].Show();
            }
        }

        internal System.Windows.Forms.TextBox FindTextBox;
        internal System.Windows.Forms.CheckBox noreg;
        internal System.Windows.Forms.ComboBox enttype;
        internal System.Windows.Forms.ComboBox sphtype;
        internal System.Windows.Forms.Button FndBtn;
        internal FindPanel(TechDict d, ShowArt artPanel)
        {
            InitFields();
            selectedsph = new List<string>();
            // Subscribing here keeps selectedsph valid when spheres are removed or renamed
            // elsewhere.
            d.sphremoved += sphremoved;
            d.sphrenamed += sphrenamed;
            System.Drawing.Font font = new System.Drawing.Font("Times New Roman", 12);
            this.artPanel = artPanel;
            this.d = d;
            BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            Size = new System.Drawing.Size(704, 544);
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            FindTextBox = new System.Windows.Forms.TextBox();
            FindTextBox.Location = new System.Drawing.Point(10, 10);
            FindTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            // Width is 704 from the Size set above, so the query box gets 704 - 520 = 184 pixels,
            // the sphere button 704 - 590 = 114, and the result list 704 by 544 - 50 = 494.
            // Anchoring then lets each control follow the panel as it is resized.
            FindTextBox.Width = Width - 520;
            FindTextBox.Font = font;
            noreg = new System.Windows.Forms.CheckBox();
            noreg.Location = new System.Drawing.Point(220, 8);
            noreg.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            System.Windows.Forms.Label regLabel = new System.Windows.Forms.Label();
            regLabel.Text = "Игнор. регистр";
            regLabel.Location = new System.Drawing.Point(206, 27);
            regLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            Controls.Add(regLabel);
            enttype = new System.Windows.Forms.ComboBox();
            enttype.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList; 
            enttype.DataSource = PABCSystem.Arr(new string[] { "Начинается на", "Просто содержится" });
            enttype.Location = new System.Drawing.Point(310, 25);
            enttype.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            Controls.Add(enttype);
            System.Windows.Forms.Label entLabel = new System.Windows.Forms.Label();
            entLabel.Text = "Тип вхождения слова";
            entLabel.AutoSize = true;
            entLabel.Location = new System.Drawing.Point(310, 5);
            entLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            Controls.Add(entLabel);
            sphtype = new System.Windows.Forms.ComboBox();
            sphtype.DataSource = PABCSystem.Arr(new string[] { "Любые", "Нет сферы примен.", "Свой список" });
            sphtype.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            sphtype.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            sphtype.Location = new System.Drawing.Point(440, 25);
            Controls.Add(sphtype);
            System.Windows.Forms.Label sphLabel = new System.Windows.Forms.Label();
            sphLabel.Text = "Какие сферы применения";
            sphLabel.AutoSize = true;
            sphLabel.Location = new System.Drawing.Point(440, 5);
            sphLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            Controls.Add(sphLabel);
            FndBtn = new System.Windows.Forms.Button();
            FndBtn.Text = "Поиск";
            FndBtn.Location = new System.Drawing.Point(590, 27);
            FndBtn.Click += findbtnhandler;
            FndBtn.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            System.Windows.Forms.Button sphBtn = new System.Windows.Forms.Button();
            sphBtn.Text = "Выбрать сферы";
            sphBtn.Location = new System.Drawing.Point(580, 1);
            sphBtn.Width = Width - 590;
            sphBtn.Click += sphlistbtnhandler;
            sphBtn.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            Controls.Add(sphBtn);
            Findres = new System.Windows.Forms.ListBox();
            Findres.Font = font;
            Findres.Sorted = true;
            Findres.Location = new System.Drawing.Point(0, 50);
            Findres.Width = Width;
            Findres.Left = 0;
            Findres.Top = 50;
            Findres.Size = new System.Drawing.Size(Width, Height - 50);
            Findres.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            Findres.MouseClick += listclick;
            // FndBtn is added only here, together with the query box, check box and result list.
            // The labels, combo boxes and sphere button were added as they were built.
            Controls.AddRange(PABCSystem.Arr(new Control[] { FindTextBox, noreg, FndBtn, Findres }));
            // Mono lays the query box out wider than written, over the check box, so the query box
            // goes below the other controls.
            FindTextBox.SendToBack();
            // Mono binds a DataSource only once a BindingContext reaches the control, and a TabPage
            // does not pass one on, so the panel gets its own.
            BindingContext = new BindingContext();
        }

        static FindPanel()
        {
        }
    }
}
