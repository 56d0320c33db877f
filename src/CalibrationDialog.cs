/*
 * Shows a tool window that lists video input devices, opens the chosen one through a DirectShow
 * filter graph and plays its preview inside a panel, with four arrow buttons centred over the
 * preview. ShowPreview enumerates devices once and fills the combo box. Picking a device runs
 * OpenSource, which chains CreateGraph, BuildGraph and SetupVideoWindow and then starts the graph.
 * The COM objects live in fields shared by those steps, and ReleaseGraph releases them together,
 * either on failure or when the form really closes. A user close only hides the window, and graph
 * notifications arrive as a private window message handled in WndProc.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Windows.Forms;
using System.Drawing;
using CncMachine.DirectShow;
using System.Drawing.Drawing2D;

/// <summary>Selector para escolher uma fonte de vídeo.</summary>
public sealed class CalibrationDialog:Form {
  /// <summary>
  /// SetupVideoWindow registers this message number with the graph and WndProc filters on it, so
  /// both must keep using the same value.
  /// </summary>
  const int WM_GRAPHNOTIFY = 0x8001;

  /// <summary>Evento disparado quando a janela é fechada.</summary>
  public EventHandler HideRequested;

  IContainer components;
  ComboBox sourceList;
  Button sourceButton;
  Panel previewPanel;

  /// <summary>
  /// Filled once by device enumeration. ShowPreview enumerates again only while this is null or
  /// empty.
  /// </summary>
  List<DeviceInfo2> sources;
  /// <summary>
  /// Non-null only while a graph is open for this device. It also keeps the combo box disabled so
  /// the source cannot be switched.
  /// </summary>
  DeviceInfo2 selectedSource;
  IBaseFilter sourceFilter;
  IGraphBuilder graphBuilder;
  ICaptureGraphBuilder2 captureBuilder;
  ISampleGrabber sampleGrabber;
  ContainerState videoInfo;

  ArrowButton leftArrow;
  ArrowButton rightArrow;
  ArrowButton upArrow;
  ArrowButton downArrow;

  /// <summary>Construtor.</summary>
  public CalibrationDialog() {
    InitializeComponent();
    // The arrows are created after InitializeComponent, so they are added after the preview panel.
    // BringToFront keeps each arrow above the panel in the z-order.
    leftArrow = new ArrowButton(ArrowButton.Axis.Horizontal);
    this.Controls.Add(leftArrow);
    leftArrow.Parent = this;
    leftArrow.BringToFront();
    rightArrow = new ArrowButton(ArrowButton.Axis.Horizontal);
    this.Controls.Add(rightArrow);
    rightArrow.Parent = this;
    rightArrow.BringToFront();
    upArrow = new ArrowButton(ArrowButton.Axis.Vertical);
    this.Controls.Add(upArrow);
    upArrow.Parent = this;
    upArrow.BringToFront();
    downArrow = new ArrowButton(ArrowButton.Axis.Vertical);
    this.Controls.Add(downArrow);
    downArrow.Parent = this;
    downArrow.BringToFront();


    // Saved form settings are applied last, so they override the designer layout above.
    if(AppContext.UseFormBinder()) {
      FormBinder binder = new FormBinder();
      binder.Load(AppContext.GetFormSettings());
      binder.Apply(this);
    }
  }

  //-------------------------------------------------------------------
  //Métodos de apoio

  /// <inheritdoc/>
  protected override void Dispose(bool isDisposing) {
    // Only the designer container is disposed here. The DirectShow objects are released by
    // ReleaseGraph from FormClosed.
    if(isDisposing)
      if(components != null)
        components.Dispose();
    base.Dispose(isDisposing);
  }

  /// <summary>
  /// Besides layout, the event wiring here connects the dialog logic: selection, format, button
  /// click, panel resize, close handling, and ResizeEnd to PositionArrows.
  /// </summary>
  private void InitializeComponent() {
    this.sourceList = new System.Windows.Forms.ComboBox();
    this.sourceButton = new System.Windows.Forms.Button();
    this.previewPanel = new System.Windows.Forms.Panel();
    this.SuspendLayout();
    // 
    // sourceList
    // 
    this.sourceList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
    this.sourceList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
    this.sourceList.FormattingEnabled = true;
    this.sourceList.Location = new System.Drawing.Point(78, 263);
    this.sourceList.Name = "tmx";
    this.sourceList.Size = new System.Drawing.Size(173, 21);
    this.sourceList.TabIndex = 25;
    this.sourceList.SelectedIndexChanged += new System.EventHandler(this.sourceList_SelectedIndexChanged);
    this.sourceList.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.sourceList_Format);
    // 
    // sourceButton
    // 
    this.sourceButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
    this.sourceButton.Enabled = false;
    this.sourceButton.Location = new System.Drawing.Point(12, 261);
    this.sourceButton.Name = "tmy";
    this.sourceButton.Size = new System.Drawing.Size(60, 23);
    this.sourceButton.TabIndex = 26;
    this.sourceButton.Text = "Source...";
    this.sourceButton.UseVisualStyleBackColor = true;
    this.sourceButton.Click += new System.EventHandler(this.sourceButton_Click);
    // 
    // previewPanel
    // 
    this.previewPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
          | System.Windows.Forms.AnchorStyles.Left)
          | System.Windows.Forms.AnchorStyles.Right)));
    this.previewPanel.BackColor = System.Drawing.Color.Blue;
    this.previewPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
    this.previewPanel.Location = new System.Drawing.Point(12, 12);
    this.previewPanel.Name = "tmz";
    this.previewPanel.Size = new System.Drawing.Size(320, 240);
    this.previewPanel.TabIndex = 27;
    this.previewPanel.Resize += new System.EventHandler(this.previewPanel_Resize);
    // 
    // CalibrationDialog
    // 
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
    this.ClientSize = new System.Drawing.Size(344, 296);
    this.Controls.Add(this.previewPanel);
    this.Controls.Add(this.sourceButton);
    this.Controls.Add(this.sourceList);
    this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
    this.MaximizeBox = false;
    this.MinimizeBox = false;
    this.MinimumSize = new System.Drawing.Size(250, 250);
    this.Name = "frmCm500OpenSource";
    this.ShowIcon = false;
    this.ShowInTaskbar = false;
    this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
    this.Text = "Open Source";
    this.TopMost = true;
    this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CalibrationDialog_FormClosed);
    this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CalibrationDialog_FormClosing);
    this.ResizeEnd += new System.EventHandler(this.PositionArrows);
    this.ResumeLayout(false);

  }

  /// <summary>Apresenta o componente na tela.</summary>
  /// <param name="windowParent">Referência para a janela pai.</param>
  public DialogResult ShowFor(Form windowParent) { return ShowPreview(windowParent); }

  public DialogResult ShowPreview(Form windowParent) {
    // Returns Abort when the DirectX check fails or no device is found, and OK otherwise.
    PositionArrows(null, EventArgs.Empty);
    //Verificar DirectX
    if(!PropertyPageHelper.HasOleFrameLibrary()) {
      MessageDialog.Show(this, "There is no DirectX installed in this system.\nPlease check if you have the latest version of DirectX installed.",
        "CNC Control", MessageBoxButtons.OK, MessageBoxIcon.Error, true);
      return DialogResult.Abort;
    }
    //Lista de disponíveis
    if(sources == null || sources.Count == 0) {
      // Enumeration happens only on the first successful call, because later calls find sources
      // already filled.
      if(!DeviceEnumerator.TryEnumerateDevices(DeviceCategories.VideoInputDevice, out sources)) {
        MessageDialog.Show(this, "There is no video sources connected to this system.", "CNC Control", MessageBoxButtons.OK, MessageBoxIcon.Error, true);
        return DialogResult.Abort;
      }
      sourceList.Items.Clear();
      // Index 0 is the placeholder text entry and devices follow it. With one camera, Count is 2,
      // so index 1 is selected and that camera opens at once through SelectedIndexChanged. With
      // three cameras, Count is 4 and the placeholder stays selected.
      sourceList.Items.Add(StringTable.GetString(1491374244));
      foreach(DeviceInfo2 itemLista in sources)
        sourceList.Items.Add(itemLista);
      //Busca a câmera padrão
      if(sourceList.SelectedIndex == -1)
        if(sourceList.Items.Count == 2)
          sourceList.SelectedIndex = 1;
        else
          sourceList.SelectedIndex = 0;
    }

    // Once a source is open, the list stays locked.
    sourceList.Enabled = (selectedSource == null);

    // Show is called with an owner only when the window is hidden, so repeated calls just return
    // OK.
    if(!Visible)
      Show(windowParent);
    return DialogResult.OK;
  }

  void sourceList_Format(object sender, ListControlConvertEventArgs e) {
    // Items are either DeviceInfo2 objects or the placeholder string, and each gets its display
    // text here.
    DeviceInfo2 camera = e.ListItem as DeviceInfo2;
    if(camera != null)
      e.Value = camera.Name;
    else
      e.Value = StringTable.GetString(1491374244);
  }

  //Selecionou nova fonte
  void sourceList_SelectedIndexChanged(object sender, EventArgs e) {
    // Selection changes are ignored while a source is open. On failure, the partial graph is
    // released and selectedSource cleared, so another device can be tried.
    if(selectedSource == null) {
      selectedSource = sourceList.SelectedItem as DeviceInfo2;
      if(selectedSource != null)
        if(!OpenSource(selectedSource.Moniker)) {
          MessageDialog.Show(this, "Unable to open the device source.", "CNC Control", MessageBoxButtons.OK, MessageBoxIcon.Error, true);
          ReleaseGraph();
          selectedSource = null;
        }
    }
    sourceList.Enabled = (selectedSource == null);
    // The settings button needs both the capture builder and the source filter from a completed
    // CreateGraph.
    sourceButton.Enabled = (selectedSource != null && captureBuilder != null && sourceFilter != null);
    PositionArrows(null, EventArgs.Empty);
  }

  //Chama a janela para configuração da entrada
  void sourceButton_Click(object sender, EventArgs e) {
    DeviceInfo2 itemSelec = sourceList.SelectedItem as DeviceInfo2;
    if(itemSelec != null && captureBuilder != null && sourceFilter != null)
      PropertyPageHelper.ShowFilterPages(captureBuilder, sourceFilter, this.Handle);
  }

  void CalibrationDialog_FormClosing(object sender, FormClosingEventArgs e) {
    // A user close is cancelled and the window hidden, so FormClosed does not run and the preview
    // keeps running. Other close reasons go on to FormClosed and ReleaseGraph. HideRequested is
    // raised in both cases.
    if(e.CloseReason == CloseReason.UserClosing) {
      //Apenas oculta
      this.Hide();
      e.Cancel = true;
    }
    if(HideRequested != null) HideRequested(this, EventArgs.Empty);
  }

  void CalibrationDialog_FormClosed(object sender, FormClosedEventArgs e) {
    ReleaseGraph();
  }

  void previewPanel_Resize(object sender, EventArgs e) {
    ResizeVideoWindow();
  }

  /// <summary>
  /// Each step shows its own message and returns false. The caller then calls ReleaseGraph to drop
  /// whatever fields were already set.
  /// </summary>
  bool OpenSource(System.Runtime.InteropServices.ComTypes.IMoniker moniker) {
    try {
      if(!CreateGraph(moniker))
        return false;
      if(!BuildGraph())
        return false;
      if(!SetupVideoWindow())
        return false;
      int hr = ((IMediaControl)graphBuilder).Run();
      if(hr < 0)
        Marshal.ThrowExceptionForHR(hr);
      return true;
    } catch(Exception ex) {
      MessageDialog.Show(this, "Unable to preview device source.\n" + ex.Message, "CNC Control", MessageBoxButtons.OK, MessageBoxIcon.Error, true);
      return false;
    }

  }

  /// <summary>
  /// comObj is cleared right after each successful cast, so the finally block releases only an
  /// object whose cast failed. Objects already stored in fields are left for ReleaseGraph.
  /// </summary>
  bool CreateGraph(System.Runtime.InteropServices.ComTypes.IMoniker moniker) {
    Guid iid = typeof(IBaseFilter).GUID;
    Type filterGraphType = null;
    object comObj = null;
    try {
      moniker.BindToObject(null, null, ref iid, out comObj);
      sourceFilter = (IBaseFilter)comObj; comObj = null;
      filterGraphType = ComClassRegistry.GetTypeFromCLSID(ClassIds.FilterGraph);
      if(filterGraphType == null)
        throw new InvalidOperationException("Unable to obtain the Filter Graph object class.");
      comObj = Activator.CreateInstance(filterGraphType);
      graphBuilder = (IGraphBuilder)comObj; comObj = null;
      Guid clsid = ClassIds.CaptureGraphBuilder2;
      Guid riid = typeof(ICaptureGraphBuilder2).GUID;
      comObj = DxHelp.CreateDsInstance(ref clsid, ref riid);
      captureBuilder = (ICaptureGraphBuilder2)comObj; comObj = null;
      filterGraphType = ComClassRegistry.GetTypeFromCLSID(ClassIds.SampleGrabber);
      if(filterGraphType == null)
        throw new InvalidOperationException("Unable to obtain the Sample Grabber object class.");
      comObj = Activator.CreateInstance(filterGraphType);
      sampleGrabber = (ISampleGrabber)comObj; comObj = null;
      return true;
    } catch(Exception ex) {
      MessageDialog.Show(this, "Unable to preview device source.\n" + ex.Message, "CNC Control", MessageBoxButtons.OK, MessageBoxIcon.Error, true);
      return false;
    } finally {
      if(comObj != null)
        Marshal.ReleaseComObject(comObj); comObj = null;
    }
  }

  bool BuildGraph() {
    int hr = 0;
    try {
      // The capture builder must be attached to the graph, and the source filter added, before
      // RenderStream can connect it.
      hr = captureBuilder.SetFiltergraph(graphBuilder);
      if(hr < 0)
        Marshal.ThrowExceptionForHR(hr);
      hr = graphBuilder.AddFilter(sourceFilter, "Source Filter");
      if(hr < 0)
        Marshal.ThrowExceptionForHR(hr);
      AMMediaType mt = new AMMediaType();
      mt.majorType = FilterGuids.Video;
      mt.subType = MEDIASUBTYPE.RGB24;
      mt.formatType = FORMATTYPE.VideoInfo;
      hr = sampleGrabber.SetMediaType(mt);
      if(hr < 0)
        Marshal.ThrowExceptionForHR(hr);
      Guid cat = PropertyPageGuids.Preview;
      Guid med = FilterGuids.Video;
      // The Preview pin category with null intermediate and sink filters lets the capture builder
      // pick and connect a default renderer.
      hr = captureBuilder.RenderStream(ref cat, ref med, sourceFilter, null, null);
      if(hr < 0)
        Marshal.ThrowExceptionForHR(hr);
      videoInfo = (ContainerState)Marshal.PtrToStructure(mt.formatPtr, typeof(ContainerState));
      Marshal.FreeCoTaskMem(mt.formatPtr); mt.formatPtr = IntPtr.Zero;
      return true;
    } catch(Exception ex) {
      MessageDialog.Show(this, "Unable to preview device source.\n" + ex.Message, "CNC Control", MessageBoxButtons.OK, MessageBoxIcon.Error, true);
      return false;
    }

  }

  bool SetupVideoWindow() {
    int hr = 0;

    try {
      // The graph video window becomes a child of the preview panel. It is sized before being made
      // visible, so it appears at panel size.
      hr = ((IVideoWindow)graphBuilder).put_Owner(previewPanel.Handle);
      if(hr < 0)
        Marshal.ThrowExceptionForHR(hr);

      hr = ((IVideoWindow)graphBuilder).put_WindowStyle(WindowStyle.Child | WindowStyle.ClipChildren);
      if(hr < 0)
        Marshal.ThrowExceptionForHR(hr);

      ResizeVideoWindow();

      hr = ((IVideoWindow)graphBuilder).put_Visible(OABool.True);
      if(hr < 0)
        Marshal.ThrowExceptionForHR(hr);

      // Graph events are posted to this form as WM_GRAPHNOTIFY and drained in HandleGraphEvents.
      hr = ((IMediaEventEx)graphBuilder).SetNotifyWindow(this.Handle, WM_GRAPHNOTIFY, IntPtr.Zero);
      if(hr < 0)
        Marshal.ThrowExceptionForHR(hr);

      return true;
    } catch(Exception ex) {
      MessageDialog.Show(this, "Unable to preview device source.\n" + ex.Message, "CNC Control", MessageBoxButtons.OK, MessageBoxIcon.Error, true);
      return false;
    }
  }

  /// <summary>
  /// Each step checks for null or the interface first, so this runs with any subset of fields set,
  /// for example after CreateGraph stopped halfway. The graph is stopped and detached from the
  /// window and notifications before the objects are released.
  /// </summary>
  void ReleaseGraph() {
    try {
      if(graphBuilder is IMediaControl)
        ((IMediaControl)graphBuilder).Stop();
      if(graphBuilder is IMediaEventEx)
        ((IMediaEventEx)graphBuilder).SetNotifyWindow(IntPtr.Zero, WM_GRAPHNOTIFY, IntPtr.Zero);
      if(graphBuilder is IVideoWindow) {
        ((IVideoWindow)graphBuilder).put_Visible(OABool.False);
        ((IVideoWindow)graphBuilder).put_Owner(IntPtr.Zero);
      }
      if(sampleGrabber != null) {
        Marshal.ReleaseComObject(sampleGrabber); sampleGrabber = null;
      }
      if(captureBuilder != null) {
        Marshal.ReleaseComObject(captureBuilder); captureBuilder = null;
      }
      if(graphBuilder != null) {
        Marshal.ReleaseComObject(graphBuilder); graphBuilder = null;
      }
      if(sourceFilter != null) {
        Marshal.ReleaseComObject(sourceFilter); sourceFilter = null;
      }
    } catch(Exception) {
    }
  }

  void ResizeVideoWindow() {
    if(graphBuilder is IVideoWindow) {
      // ClientRectangle starts at 0,0, so Right and Bottom equal the client width and height, and
      // the video fills the panel.
      Rectangle r = previewPanel.ClientRectangle;
      ((IVideoWindow)graphBuilder).SetWindowPosition(0, 0, r.Right, r.Bottom);
    }
  }

  /// <inheritdoc/>
  protected override void WndProc(ref Message m) {
    // The graph message is consumed here and not passed to the base handler.
    if(m.Msg == WM_GRAPHNOTIFY) {
      if(graphBuilder is IMediaEventEx)
        HandleGraphEvents();
    } else
      base.WndProc(ref m);
  }

  void HandleGraphEvents() {
    int p1, p2;
    DsEvCode evCode;
    int hr = 0;
    do {
      // A zero timeout drains only the queued events without waiting. The loop ends when GetEvent
      // fails on an empty queue or FreeEventParams returns nonzero.
      hr = ((IMediaEventEx)graphBuilder).GetEvent(out evCode, out p1, out p2, 0);
      if(hr < 0) break;  //No more events available
      hr = ((IMediaEventEx)graphBuilder).FreeEventParams(evCode, p1, p2);
    } while(hr == 0);
  }

  void PositionArrows(object sender, EventArgs e) {
    // For the designer panel at (12,12) with size 320x240, the centre is (172,132). The right
    // arrow goes to x 175, the down arrow to y 135, and the left and up arrows sit arrow size plus
    // 3 before the centre. Both of those offsets use leftArrow's size.
    int left = previewPanel.Left + previewPanel.Width / 2;
    int top = previewPanel.Top + previewPanel.Height / 2;
    int intervalo = 3;
    leftArrow.Top = top;
    leftArrow.Left = left - leftArrow.GetArrowSize() - intervalo;
    rightArrow.Top = top;
    rightArrow.Left = left + intervalo;
    upArrow.Left = left;
    upArrow.Top = top - leftArrow.GetArrowSize() - intervalo;
    downArrow.Left = left;
    downArrow.Top = top + intervalo;
  }


}
