/*
 * Each tab page owns one TechDict, the file path it came from or was last saved to, and a saved
 * flag. The constructor either loads a file and marks the tab saved, or starts an unnamed empty
 * dictionary. It then wires the dictionary's dictchange event to clear saved and adds an article
 * panel and a search panel that share the dictionary.
 */
namespace MainWindowPanels
{
    using PABCSystem;
    using System.Windows.Forms;
    using techdictmodule;

    public class CustomTab : TabPage
    {
        public TechDict d;
        public bool load;
        public bool saved;
        /// <summary>
        /// Empty means the tab has no file yet, and Form1's Save then asks for one.
        /// </summary>
        public string path;

        protected internal CustomTab() => InitFields();

        public void InitFields()
        {
            if (string.IsNullOrEmpty(path))
                path = "";
        }

        public void dictchange()
        {
            saved = false;
        }

        public CustomTab(bool Load, string Path = "")
        {
            InitFields();
            d = new TechDict();
            load = Load;
            if (Load)
            {
                saved = true;
                d.load(Path);
                path = Path;
                // For names over 15 characters the caption comes from SystemSlice, while the tool
                // tip always carries the full name.
                if (d.dictname.Length > 15)
                    Text = PABCSystem_implementation______.PABCSystem_implementation______.SystemSlice(d.dictname, 0, 1, 15, 1);
                else
                {
                    Text = d.dictname;
                }

                ToolTipText = d.dictname;
            }
            else
            {
                path = "";
                d.dictname = "Безымянный";
                Text = d.dictname;
                ToolTipText = d.dictname;
            }

            d.dictchange += dictchange;
            Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            ShowArt artPanel = new ShowArt(d);
            FindPanel findPanel = new FindPanel(d, artPanel);
            Controls.Add(artPanel);
            // The article panel is added first, so it is Controls[0], which FindPanel shows by
            // that index. It starts hidden, so the search panel is what the tab displays.
            Controls[0].Hide();
            Controls.Add(findPanel);
        }

        public void SetDictName(string name)
        {
            if (name.Length > 15)
                Text = PABCSystem_implementation______.PABCSystem_implementation______.SystemSlice(name, 0, 1, 15, 1);
            else
                Text = name;

            ToolTipText = name;
            d.dictname = name;
        }

        static CustomTab()
        {
        }
    }
}
