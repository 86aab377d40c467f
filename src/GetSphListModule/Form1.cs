/*
 * Lets the user check fields of use in a modal list and returns them through Res. The constructor
 * lists the given fields and pre-checks those also in selected. OK replaces Res with the checked
 * items in list order; Back cancels and leaves Res as it was.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace GetSphListModule
{
  /// <summary>
  /// Modal choice of fields of use. The caller reads Res after ShowDialog returns OK.
  /// </summary>
  public class Form1 : System.Windows.Forms.Form
  {
    internal System.Windows.Forms.CheckedListBox SphList;
    internal System.Windows.Forms.Button OKBtn;
    internal System.Windows.Forms.Button BackBtn;
    /// <summary>
    /// Empty after construction, so reading it after Back gives no fields rather than null.
    /// </summary>
    public List<string> Res;
    public void InitFields()
    {
      if (this.Res == null)
        this.Res = new List<string>();
    }
    internal void BackBtn_Click(object sender, EventArgs e)
    {
      this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.Close();
    }
    internal void OKBtn_Click(object sender, EventArgs e)
    {
      this.Res = this.SphList.CheckedItems.Cast<string>().ToList();
      this.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.Close();
    }
    internal void InitializeComponent()
    {
      this.SphList = new System.Windows.Forms.CheckedListBox();
      this.OKBtn = new System.Windows.Forms.Button();
      this.BackBtn = new System.Windows.Forms.Button();
      this.SuspendLayout();
      this.SphList.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right))));
      this.SphList.CheckOnClick = true;
      this.SphList.Location = new System.Drawing.Point(1, 1);
      this.SphList.Name = "SphList";
      this.SphList.Size = new System.Drawing.Size(298, 304);
      this.SphList.TabIndex = 0;
      this.OKBtn.Anchor = ((System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
      this.OKBtn.Location = new System.Drawing.Point(12, 315);
      this.OKBtn.Name = "OKBtn";
      this.OKBtn.Size = new System.Drawing.Size(97, 23);
      this.OKBtn.TabIndex = 1;
      this.OKBtn.Text = "Подтвердить";
      this.OKBtn.UseVisualStyleBackColor = true;
      this.OKBtn.Click += new System.EventHandler(this.OKBtn_Click);
      this.BackBtn.Anchor = ((System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
      this.BackBtn.Location = new System.Drawing.Point(213, 315);
      this.BackBtn.Name = "BackBtn";
      this.BackBtn.Size = new System.Drawing.Size(75, 23);
      this.BackBtn.TabIndex = 2;
      this.BackBtn.Text = "Назад";
      this.BackBtn.UseVisualStyleBackColor = true;
      this.BackBtn.Click += new System.EventHandler(this.BackBtn_Click);
      this.ClientSize = new System.Drawing.Size(300, 350);
      this.Controls.Add(this.SphList);
      this.Controls.Add(this.OKBtn);
      this.Controls.Add(this.BackBtn);
      this.MinimumSize = new System.Drawing.Size(250, 250);
      this.Name = "Form1";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Выбор сфер применения";
      this.ResumeLayout(false);
    }
    /// <summary>
    /// Lists every field of the dictionary, with the ones already selected checked.
    /// </summary>
    public Form1(List<string> spheres, List<string> selected)
    {
      this.InitFields();
      // The list control must exist before the loop adds items to it.
      this.InitializeComponent();
      foreach (string sphere in spheres)
        this.SphList.Items.Add(sphere, selected.Contains(sphere));
    }
    protected internal Form1() => this.InitFields();
  }
}
