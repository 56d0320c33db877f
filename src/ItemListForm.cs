/*
 * Shows a list of drawable entities in a tool window, where the user can reorder them, remove
 * them, switch line weight on or off, preview them and save them. LoadItems adds one row per
 * entity and keeps the entity in the row's Tag. BuildArchive later walks the rows in their current
 * order to build a Document for preview or saving. A selection change gathers the reactor ids of
 * the selected entities under a lock, and a timer hands them to the main view for highlighting.
 * Each bulk edit of the rows detaches the selection handler and wraps the work in
 * BeginUpdate/EndUpdate.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

public sealed class ItemListForm : Form {

    private IContainer components;

    private GroupBox groupBox;

    private Button okButton;

    private ResultListView resultListView;

    private ColumnHeader reactorsColumn;

    private ColumnHeader tagColumn;

    private ColumnHeader layerColumn;

    private ColumnHeader colorColumn;

    private Timer selectionTimer;

    private ToolStrip toolStrip;

    private ToolStripButton moveUpButton;

    private ToolStripButton moveDownButton;

    private ToolStripSeparator separator1;

    private ToolStripButton toggleButton;

    private ToolStripButton deleteButton;

    private ToolStripButton previewButton;

    private ToolStripSeparator separator2;

    private ColumnHeader flagsColumn;

    private ToolStripSeparator separator3;

    private ToolStripButton saveButton;

    private SaveFileDialog saveFileDialog;

    private ColumnHeader lineWeightColumn;

    private ToolStripButton lineWeightButton;

    /// <summary>
    /// Base name for the preview stream and the default save file name. It is reset to empty by
    /// LoadItems and stays empty when that call gets a null list.
    /// </summary>
    private string fileName = string.Empty;

    /// <summary>
    /// Set by the selection handler and cleared by the timer tick, so many quick selection changes
    /// become a single highlight call per tick.
    /// </summary>
    private bool selectionChanged;

    /// <summary>
    /// Reactor ids of every selected entity, concatenated in selection order. A duplicate id is
    /// kept as many times as it occurs.
    /// </summary>
    private List<int> selectedReactors = new List<int>();

    /// <summary>
    /// Guards selectedReactors and selectionChanged between the selection handler and the timer
    /// tick.
    /// </summary>
    private object selectionLock = new object();

    /// <summary>
    /// The four comparisons are created on first use and then reused by all instances.
    /// </summary>
    private static Comparison<int> ascendingComparison;

    private static Comparison<int> descendingComparison;

    private static Comparison<int> deleteComparison;

    private static Comparison<int> lineWeightComparison;

    /// <summary>
    /// Translation binding runs after InitializeComponent because it needs the controls to exist.
    /// </summary>
    public ItemListForm() {
        this.InitializeComponent();
        if (AppContext.IsTranslationEnabled()) {
            FormBinder binder = new FormBinder();
            binder.SetSource(AppContext.GetTranslationSource());
            binder.Bind(this);
        }
    }

    protected override void Dispose(bool disposing) {
        if (disposing && this.components != null) {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Lays out the toolstrip above the details list, one column per entity field. Column 3 holds
    /// the color, which LineWeightButton_Click relies on. The selection timer is enabled here and
    /// keeps its default interval, so ticks start as soon as the form is built.
    /// </summary>
    private void InitializeComponent() {
        this.components = new Container();
        ComponentResourceManager cmp = new ComponentResourceManager(typeof(ItemListForm));
        this.groupBox = new GroupBox();
        this.toolStrip = new ToolStrip();
        this.moveUpButton = new ToolStripButton();
        this.moveDownButton = new ToolStripButton();
        this.separator1 = new ToolStripSeparator();
        this.toggleButton = new ToolStripButton();
        this.deleteButton = new ToolStripButton();
        this.lineWeightButton = new ToolStripButton();
        this.separator2 = new ToolStripSeparator();
        this.previewButton = new ToolStripButton();
        this.separator3 = new ToolStripSeparator();
        this.saveButton = new ToolStripButton();
        this.resultListView = new ResultListView();
        this.flagsColumn = new ColumnHeader();
        this.lineWeightColumn = new ColumnHeader();
        this.layerColumn = new ColumnHeader();
        this.colorColumn = new ColumnHeader();
        this.reactorsColumn = new ColumnHeader();
        this.tagColumn = new ColumnHeader();
        this.okButton = new Button();
        this.selectionTimer = new Timer(this.components);
        this.saveFileDialog = new SaveFileDialog();
        this.groupBox.SuspendLayout();
        this.toolStrip.SuspendLayout();
        this.SuspendLayout();

        this.groupBox.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
        this.groupBox.Controls.Add(this.toolStrip);
        this.groupBox.Controls.Add(this.resultListView);
        this.groupBox.Location = new Point(12, 12);
        this.groupBox.Name = StringTable.Get(1491414360);
        this.groupBox.Size = new Size(589, 445);
        this.groupBox.TabIndex = 0;
        this.groupBox.TabStop = false;

        this.toolStrip.GripStyle = ToolStripGripStyle.Hidden;
        this.toolStrip.ImageScalingSize = new Size(20, 20);
        this.toolStrip.Items.AddRange(new ToolStripItem[] {
            this.moveUpButton,
            this.moveDownButton,
            this.separator1,
            this.toggleButton,
            this.deleteButton,
            this.lineWeightButton,
            this.separator2,
            this.previewButton,
            this.separator3,
            this.saveButton
        });
        this.toolStrip.Location = new Point(3, 16);
        this.toolStrip.Name = StringTable.Get(1491421619);
        this.toolStrip.RenderMode = ToolStripRenderMode.System;
        this.toolStrip.ShowItemToolTips = false;
        this.toolStrip.Size = new Size(583, 25);
        this.toolStrip.TabIndex = 0;
        this.toolStrip.Text = StringTable.Get(1491455767);

        this.moveUpButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.moveUpButton.Image = (Image)cmp.GetObject(StringTable.Get(1491455750));
        this.moveUpButton.ImageScaling = ToolStripItemImageScaling.None;
        this.moveUpButton.ImageTransparentColor = Color.Magenta;
        this.moveUpButton.Name = StringTable.Get(1491455796);
        this.moveUpButton.Size = new Size(23, 22);
        this.moveUpButton.ToolTipText = StringTable.Get(1491455800);
        this.moveUpButton.Click += new EventHandler(this.MoveUpButton_Click);
        this.moveDownButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.moveDownButton.Image = (Image)cmp.GetObject(StringTable.Get(1491455791));
        this.moveDownButton.ImageScaling = ToolStripItemImageScaling.None;
        this.moveDownButton.ImageTransparentColor = Color.Magenta;
        this.moveDownButton.Name = StringTable.Get(1491455835);
        this.moveDownButton.Size = new Size(23, 22);
        this.moveDownButton.ToolTipText = StringTable.Get(1491455821);
        this.moveDownButton.Click += new EventHandler(this.MoveDownButton_Click);
        this.separator1.Name = StringTable.Get(1491455858);
        this.separator1.Size = new Size(6, 25);
        this.toggleButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.toggleButton.Image = (Image)cmp.GetObject(StringTable.Get(1491455848));
        this.toggleButton.ImageScaling = ToolStripItemImageScaling.None;
        this.toggleButton.ImageTransparentColor = Color.Magenta;
        this.toggleButton.Name = StringTable.Get(1491455105);
        this.toggleButton.Size = new Size(23, 22);
        this.toggleButton.ToolTipText = StringTable.Get(1491407581);
        this.toggleButton.Click += new EventHandler(this.ToggleButton_Click);
        this.deleteButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.deleteButton.Image = (Image)cmp.GetObject(StringTable.Get(1491455152));
        this.deleteButton.ImageScaling = ToolStripItemImageScaling.None;
        this.deleteButton.ImageTransparentColor = Color.Magenta;
        this.deleteButton.Name = StringTable.Get(1491455146);
        this.deleteButton.Size = new Size(23, 22);
        this.deleteButton.ToolTipText = StringTable.Get(1491455194);
        this.deleteButton.Click += new EventHandler(this.DeleteButton_Click);
        this.lineWeightButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.lineWeightButton.Image = (Image)cmp.GetObject(StringTable.Get(1491455181));
        this.lineWeightButton.ImageScaling = ToolStripItemImageScaling.None;
        this.lineWeightButton.ImageTransparentColor = Color.Magenta;
        this.lineWeightButton.Name = StringTable.Get(1491455206);
        this.lineWeightButton.Size = new Size(23, 22);
        this.lineWeightButton.ToolTipText = StringTable.Get(1491454997);
        this.lineWeightButton.Click += new EventHandler(this.LineWeightButton_Click);
        this.separator2.Name = StringTable.Get(1491454983);
        this.separator2.Size = new Size(6, 25);
        this.previewButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.previewButton.Image = (Image)cmp.GetObject(StringTable.Get(1491455037));
        this.previewButton.ImageScaling = ToolStripItemImageScaling.None;
        this.previewButton.ImageTransparentColor = Color.Magenta;
        this.previewButton.Name = StringTable.Get(1491455062);
        this.previewButton.Size = new Size(23, 22);
        this.previewButton.ToolTipText = StringTable.Get(1491455045);
        this.previewButton.Click += new EventHandler(this.PreviewButton_Click);
        this.separator3.Name = StringTable.Get(1491455095);
        this.separator3.Size = new Size(6, 25);
        this.saveButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.saveButton.Image = (Image)cmp.GetObject(StringTable.Get(1491455085));
        this.saveButton.ImageScaling = ToolStripItemImageScaling.None;
        this.saveButton.ImageTransparentColor = Color.Magenta;
        this.saveButton.Name = StringTable.Get(1491455385);
        this.saveButton.Size = new Size(23, 22);
        this.saveButton.ToolTipText = StringTable.Get(1491455371);
        this.saveButton.Click += new EventHandler(this.SaveButton_Click);

        this.resultListView.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
        this.resultListView.Columns.AddRange(new ColumnHeader[] {
            this.flagsColumn,
            this.lineWeightColumn,
            this.layerColumn,
            this.colorColumn,
            this.reactorsColumn,
            this.tagColumn
        });
        this.resultListView.FullRowSelect = true;
        this.resultListView.GridLines = true;
        this.resultListView.HideSelection = false;
        this.resultListView.LabelWrap = false;
        this.resultListView.Location = new Point(6, 43);
        this.resultListView.Name = StringTable.Get(1491455408);
        this.resultListView.Size = new Size(577, 396);
        this.resultListView.TabIndex = 1;
        this.resultListView.UseCompatibleStateImageBehavior = false;
        this.resultListView.View = View.Details;
        this.resultListView.SelectedIndexChanged += new EventHandler(this.ResultListView_SelectedIndexChanged);

        this.flagsColumn.Text = StringTable.Get(1491455396);
        this.flagsColumn.Width = 40;
        this.lineWeightColumn.Text = StringTable.Get(1491455402);
        this.lineWeightColumn.Width = 40;
        this.layerColumn.Text = StringTable.Get(1491455454);
        this.layerColumn.Width = 70;
        this.colorColumn.Text = StringTable.Get(1491410998);
        this.colorColumn.Width = 70;
        this.reactorsColumn.Text = StringTable.Get(1491455426);
        this.reactorsColumn.Width = 80;
        this.tagColumn.Text = StringTable.Get(1491412650);
        this.tagColumn.Width = 180;

        this.okButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
        this.okButton.DialogResult = DialogResult.OK;
        this.okButton.Location = new Point(526, 463);
        this.okButton.Name = StringTable.Get(1491455472);
        this.okButton.Size = new Size(75, 23);
        this.okButton.TabIndex = 1;
        this.okButton.Text = StringTable.Get(1491455457);
        this.okButton.UseVisualStyleBackColor = true;
        this.okButton.Click += new EventHandler(this.OkButton_Click);
        this.selectionTimer.Enabled = true;
        this.selectionTimer.Tick += new EventHandler(this.SelectionTimer_Tick);

        this.saveFileDialog.InitialDirectory = StringTable.Get(1491455253);

        base.AcceptButton = this.okButton;
        base.AutoScaleMode = AutoScaleMode.None;
        base.ClientSize = new Size(613, 498);
        base.Controls.Add(this.okButton);
        base.Controls.Add(this.groupBox);
        base.FormBorderStyle = FormBorderStyle.SizableToolWindow;
        base.MaximizeBox = false;
        base.MinimizeBox = false;
        base.MinimumSize = new Size(250, 250);
        base.Name = StringTable.Get(1491455258);
        base.ShowIcon = false;
        base.ShowInTaskbar = false;
        base.StartPosition = FormStartPosition.CenterParent;
        this.Text = StringTable.Get(1491455240);
        base.FormClosing += new FormClosingEventHandler(this.ItemListForm_FormClosing);
        this.groupBox.ResumeLayout(false);
        this.groupBox.PerformLayout();
        this.toolStrip.ResumeLayout(false);
        this.toolStrip.PerformLayout();
        this.ResumeLayout(false);
    }

    /// <summary>
    /// The title is localized and stripped of spaces and dots at both ends. The form is shown,
    /// owned by own, only if it is hidden, so a visible window is just refilled.
    /// </summary>
    public void ShowItemsFor(Form own, string fln, List<DrawableEntity> lps) {
        this.Text = ResourceText.LocalizeOrDefault(AppSettings.Instance().LanguageIdx, StringTable.Get(1491455258), null).Trim(new char[] { ' ', '.' });
        this.okButton.Text = AppContext.GetTranslator().Translate(AppSettings.Instance().LanguageIdx, StringTable.Get(1491455472), this.okButton.Text);
        this.LoadItems(fln, lps);
        if (!base.Visible) {
            base.Show(own);
        }
    }

    /// <summary>
    /// The selection handler is detached during the clear, so emptying the list does not push a new
    /// highlight to the main view.
    /// </summary>
    public void ClearItems() {
        this.resultListView.SelectedIndexChanged -= new EventHandler(this.ResultListView_SelectedIndexChanged);
        this.resultListView.BeginUpdate();
        this.resultListView.Items.Clear();
        this.resultListView.EndUpdate();
        this.resultListView.SelectedIndexChanged += new EventHandler(this.ResultListView_SelectedIndexChanged);
    }

    /// <summary>
    /// A null list leaves the view empty and fileName empty. Items already in the view are always
    /// cleared first.
    /// </summary>
    public void LoadItems(string fln, List<DrawableEntity> lpw) {
        this.fileName = string.Empty;
        this.resultListView.SelectedIndexChanged -= new EventHandler(this.ResultListView_SelectedIndexChanged);
        this.resultListView.BeginUpdate();
        this.resultListView.Items.Clear();
        if (lpw != null) {
            this.fileName = fln;
            foreach (DrawableEntity entity in lpw) {
                this.AddItem(entity);
            }
        }
        this.resultListView.EndUpdate();
        this.resultListView.SelectedIndexChanged += new EventHandler(this.ResultListView_SelectedIndexChanged);
    }

    /// <summary>
    /// Builds the row colors. Line-weight-enabled entities get dark red on light pink.
    /// UseItemStyleForSubItems is false so that each subitem keeps its own colors.
    /// </summary>
    private void AddItem(DrawableEntity entity) {
        ListViewItem ValeurPP = this.resultListView.Items.Add(new ListViewItem());
        ValeurPP.Text = entity.Flags.ToString();
        ValeurPP.Tag = entity;
        if (entity.IsLineWeightEnabled) {
            ValeurPP.ForeColor = Color.DarkRed;
            ValeurPP.BackColor = Color.LightPink;
        }
        ValeurPP.UseItemStyleForSubItems = false;
        ListViewItem.ListViewSubItem Item4 = ValeurPP.SubItems.Add(entity.LineWeight.ToString());
        Item4.ForeColor = ValeurPP.ForeColor;
        Item4.BackColor = ValeurPP.BackColor;
        Item4 = ValeurPP.SubItems.Add(entity.Layer);
        Item4.ForeColor = ValeurPP.ForeColor;
        Item4.BackColor = ValeurPP.BackColor;
        Item4 = ValeurPP.SubItems.Add(entity.ColorIndex.ToString());
        // The color cell shows the entity color itself, with a contrasting text color, instead of
        // the row colors.
        Item4.BackColor = entity.Color;
        Item4.ForeColor = ColorUtil.ContrastColor(Item4.BackColor);
        // With reactors [42, 7] the cell reads "42" followed by the count 2 between the two table
        // strings. With no reactors only the count part remains.
        string text = string.Empty;
        if (entity.Reactors.Count > 0) {
            int firstReactor = entity.Reactors[0];
            text = firstReactor.ToString();
        }
        text = text + StringTable.Get(1491421969) + entity.Reactors.Count.ToString() + StringTable.Get(1491421976);
        Item4 = ValeurPP.SubItems.Add(text);
        Item4.ForeColor = ValeurPP.ForeColor;
        Item4.BackColor = ValeurPP.BackColor;
        Item4 = ValeurPP.SubItems.Add(entity.Tag);
        Item4.ForeColor = ValeurPP.ForeColor;
        Item4.BackColor = ValeurPP.BackColor;
    }

    /// <summary>
    /// Rows are read in display order, so moves made with the toolbar decide the entity order in
    /// the Document. Read-only entities and rows whose Tag is not a DrawableEntity are left out.
    /// </summary>
    public Document BuildArchive() {
        Document result;
        Document document = new Document();
        foreach (ListViewItem listViewItem in this.resultListView.Items) {
            DrawableEntity entity = listViewItem.Tag as DrawableEntity;
            if (entity != null && !entity.IsReadOnly) {
                document.Entities.Add(entity);
            }
        }
        result = document;
        return result;
    }

    /// <summary>
    /// A user close hides the window and cancels the close, so the same instance can be shown again
    /// by ShowItemsFor. Other close reasons close the form.
    /// </summary>
    private void ItemListForm_FormClosing(object sender, FormClosingEventArgs e) {
        if (e.CloseReason == CloseReason.UserClosing) {
            this.Hide();
            e.Cancel = true;
        }
    }

    private void OkButton_Click(object sender, EventArgs e) {
        base.Close();
    }

    /// <summary>
    /// Rebuilds the reactor list from scratch on every selection change. It only flags the change;
    /// the timer tick does the highlighting.
    /// </summary>
    private void ResultListView_SelectedIndexChanged(object sender, EventArgs e) {
        object lockObject = this.selectionLock;
        lock (lockObject) {
            this.selectedReactors.Clear();
            foreach (object selected in this.resultListView.SelectedIndices) {
                int index = (int)selected;
                DrawableEntity entity = this.resultListView.Items[index].Tag as DrawableEntity;
                if (entity != null) {
                    this.selectedReactors.AddRange(entity.Reactors);
                }
            }
            this.selectionChanged = true;
        }
    }

    /// <summary>
    /// The flag is checked before taking the lock, and the highlight call runs while the lock is
    /// held, so the list cannot change during the call.
    /// </summary>
    private void SelectionTimer_Tick(object sender, EventArgs e) {
        if (this.selectionChanged) {
            object lockObject = this.selectionLock;
            lock (lockObject) {
                this.selectionChanged = false;
                AppContext.GetMainView().HighlightEntities(this.selectedReactors);
            }
        }
    }

    /// <summary>
    /// Moves each selected row one place and keeps it selected. The handler is off during the
    /// moves, so per-row selection events do not fire.
    /// </summary>
    private void MoveSelection(bool up) {
        this.resultListView.SelectedIndexChanged -= new EventHandler(this.ResultListView_SelectedIndexChanged);
        this.resultListView.BeginUpdate();
        List<int> indices = new List<int>();
        foreach (object selected in this.resultListView.SelectedIndices) {
            int index = (int)selected;
            indices.Add(index);
            this.resultListView.Items[index].Selected = false;
        }
        // Moving up handles the topmost row first and moving down handles the bottom row first.
        // For example, with rows 2 and 3 selected and moving up, row 2 swaps with 1 and then row 3
        // swaps with the row now at 2, so the pair ends up at 1 and 2.
        if (up) {
            List<int> ascending = indices;
            if (ascendingComparison == null) {
                ascendingComparison = new Comparison<int>(ItemListForm.CompareAscending);
            }
            ascending.Sort(ascendingComparison);
        } else {
            List<int> descending = indices;
            if (descendingComparison == null) {
                descendingComparison = new Comparison<int>(ItemListForm.CompareDescending);
            }
            descending.Sort(descendingComparison);
        }
        for (int i = 0; i < indices.Count; i++) {
            int index = indices[i];
            if (up) {
                // Indices are in ascending order here, so once a selected row is already at the
                // top the loop stops and no later row is moved.
                if (index <= 0) {
                    break;
                }
                ListViewItem previousItem = this.resultListView.Items[index - 1];
                ListViewItem currentItem = this.resultListView.Items[index];
                // Placeholders are written first so that each moved item is taken out of the list
                // before it is put back at its new index.
                this.resultListView.Items[index - 1] = new ListViewItem();
                this.resultListView.Items[index] = new ListViewItem();
                this.resultListView.Items[index - 1] = currentItem;
                this.resultListView.Items[index] = previousItem;
                this.resultListView.Items[index - 1].Selected = true;
                this.resultListView.Items[index - 1].EnsureVisible();
            } else {
                // Indices are in descending order here, so a selected last row stops the loop
                // before any other row moves.
                if (index >= this.resultListView.Items.Count - 1) {
                    break;
                }
                ListViewItem nextItem = this.resultListView.Items[index + 1];
                ListViewItem currentItem = this.resultListView.Items[index];
                this.resultListView.Items[index + 1] = new ListViewItem();
                this.resultListView.Items[index] = new ListViewItem();
                this.resultListView.Items[index + 1] = currentItem;
                this.resultListView.Items[index] = nextItem;
                this.resultListView.Items[index + 1].Selected = true;
                this.resultListView.Items[index + 1].EnsureVisible();
            }
        }
        this.resultListView.EndUpdate();
        this.resultListView.SelectedIndexChanged += new EventHandler(this.ResultListView_SelectedIndexChanged);
    }

    private void MoveUpButton_Click(object sender, EventArgs e) {
        this.MoveSelection(true);
    }

    private void MoveDownButton_Click(object sender, EventArgs e) {
        this.MoveSelection(false);
    }

    private void ToggleButton_Click(object sender, EventArgs e) {
        foreach (object selected in this.resultListView.SelectedIndices) {
            int index = (int)selected;
            Layer layer = this.resultListView.Items[index].Tag as Layer;
            if (layer != null) {
                layer.Toggle();
            }
        }
    }

    /// <summary>
    /// Removes the selected rows and marks their entities read-only, which keeps them out of
    /// BuildArchive.
    /// </summary>
    private void DeleteButton_Click(object sender, EventArgs e) {
        this.resultListView.SelectedIndexChanged -= new EventHandler(this.ResultListView_SelectedIndexChanged);
        this.resultListView.BeginUpdate();
        List<int> indices = new List<int>();
        foreach (object selected in this.resultListView.SelectedIndices) {
            int index = (int)selected;
            indices.Add(index);
            this.resultListView.Items[index].Selected = false;
        }
        List<int> sortedIndices = indices;
        if (deleteComparison == null) {
            deleteComparison = new Comparison<int>(ItemListForm.CompareDescendingForDelete);
        }
        // Removal goes from the highest index down so that the lower indices stay valid. With rows
        // 1 and 3 selected, row 3 is removed and then row 1; removing 1 first would shift old row
        // 3 to 2.
        sortedIndices.Sort(deleteComparison);
        foreach (int index in indices) {
            DrawableEntity entity = this.resultListView.Items[index].Tag as DrawableEntity;
            if (entity != null) {
                entity.IsReadOnly = true;
            }
            this.resultListView.Items.RemoveAt(index);
        }
        this.resultListView.EndUpdate();
        this.resultListView.SelectedIndexChanged += new EventHandler(this.ResultListView_SelectedIndexChanged);
    }

    /// <summary>
    /// Flips IsLineWeightEnabled on each selected entity and recolors the row to match.
    /// </summary>
    private void LineWeightButton_Click(object sender, EventArgs e) {
        this.resultListView.SelectedIndexChanged -= new EventHandler(this.ResultListView_SelectedIndexChanged);
        this.resultListView.BeginUpdate();
        List<int> indices = new List<int>();
        foreach (object selected in this.resultListView.SelectedIndices) {
            int index = (int)selected;
            indices.Add(index);
            this.resultListView.Items[index].Selected = false;
        }
        List<int> sortedIndices = indices;
        if (lineWeightComparison == null) {
            lineWeightComparison = new Comparison<int>(ItemListForm.CompareDescendingForLineWeight);
        }
        sortedIndices.Sort(lineWeightComparison);
        foreach (int index in indices) {
            DrawableEntity entity = this.resultListView.Items[index].Tag as DrawableEntity;
            if (entity != null) {
                entity.IsLineWeightEnabled = !entity.IsLineWeightEnabled;
                for (int i = 0; i < this.resultListView.Items[index].SubItems.Count; i++) {
                    // Column 3 is the color cell, which keeps the entity's own colors whether line
                    // weight is on or off.
                    if (i != 3) {
                        if (entity.IsLineWeightEnabled) {
                            this.resultListView.Items[index].SubItems[i].ForeColor = Color.DarkRed;
                            this.resultListView.Items[index].SubItems[i].BackColor = Color.LightPink;
                        } else {
                            this.resultListView.Items[index].SubItems[i].ForeColor = SystemColors.WindowText;
                            this.resultListView.Items[index].SubItems[i].BackColor = SystemColors.Window;
                        }
                    }
                }
            }
        }
        this.resultListView.EndUpdate();
        this.resultListView.SelectedIndexChanged += new EventHandler(this.ResultListView_SelectedIndexChanged);
    }

    /// <summary>
    /// The selected indices are recorded first, so the same rows can be selected again after the
    /// main view opens the preview.
    /// </summary>
    private void PreviewButton_Click(object sender, EventArgs e) {
        List<int> list = new List<int>();
        foreach (object selected in this.resultListView.SelectedIndices) {
            int item = (int)selected;
            list.Add(item);
        }
        Document document = this.BuildArchive();
        using (MemoryStream memoryStream = new MemoryStream()) {
            using (ConditionalCloseStream closeStream = new ConditionalCloseStream(memoryStream)) {
                closeStream.SetCloseBase(false);
                document.Save(closeStream);
                // Rewinds to the start so that the main view reads the whole saved document.
                closeStream.Position = 0L;
                AppContext.GetMainView().OpenStream(Path.GetFileNameWithoutExtension(this.fileName) + StringTable.Get(1491455289), closeStream, true, EncodingMode.Binary);
                closeStream.SetCloseBase(true);
                closeStream.Close();
            }
            memoryStream.Close();
        }
        this.resultListView.SelectedIndexChanged -= new EventHandler(this.ResultListView_SelectedIndexChanged);
        this.resultListView.BeginUpdate();
        foreach (int item2 in list) {
            this.resultListView.Items[item2].Selected = true;
        }
        this.resultListView.EndUpdate();
        this.resultListView.SelectedIndexChanged += new EventHandler(this.ResultListView_SelectedIndexChanged);
        // The handler was detached while the selection was restored, so it is called directly once
        // to rebuild the reactor list and queue a highlight.
        this.ResultListView_SelectedIndexChanged(null, EventArgs.Empty);
    }

    /// <summary>
    /// Nothing happens unless the main view's ConfirmSave returns true. The dialog starts in the
    /// folder of the last opened file when that folder still exists, and otherwise keeps its
    /// current directory.
    /// </summary>
    private void SaveButton_Click(object sender, EventArgs e) {
        if (!AppContext.GetMainView().ConfirmSave()) {
            return;
        }
        this.saveFileDialog.FileName = Path.GetFileNameWithoutExtension(this.fileName) + StringTable.Get(1491455289);
        this.saveFileDialog.DefaultExt = StringTable.Get(1491455289);
        if (!string.IsNullOrEmpty(AppSettings.Instance().LastFileOpen) && Directory.Exists(Path.GetDirectoryName(AppSettings.Instance().LastFileOpen))) {
            this.saveFileDialog.InitialDirectory = Path.GetDirectoryName(AppSettings.Instance().LastFileOpen);
        }
        this.saveFileDialog.Filter = StringTable.Get(1491455278);
        DialogResult dialogResult = this.saveFileDialog.ShowDialog(this);
        if (dialogResult == DialogResult.OK) {
            Document document = this.BuildArchive();
            document.Save(this.saveFileDialog.FileName);
        }
    }

    /// <summary>
    /// The arguments are list indices, which are never negative, so the subtraction cannot
    /// overflow.
    /// </summary>
    private static int CompareAscending(int x, int y) {
        return x - y;
    }

    private static int CompareDescending(int x, int y) {
        return y - x;
    }

    private static int CompareDescendingForDelete(int x, int y) {
        return y - x;
    }

    private static int CompareDescendingForLineWeight(int x, int y) {
        return y - x;
    }
}
